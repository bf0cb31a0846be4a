/*
 * Represents a user's profile, lists of colors, palettes and integer IDs, and quiz progress as a
 * bindable object that raises PropertyChanged from its notifying setters. Six observable
 * collections are watched through CollectionChanged handlers attached in the constructor, so
 * adding or removing items raises PropertyChanged for the owning property. MyColors, MyPalettes,
 * MyColorFamilies and MyColorSubFamilies also raise a dedicated event, and ProjectType has one of
 * its own. ClearUser resets most fields and re-attaches the collection handlers. The id value
 * doubles as the email address and is mapped to JSON as "id".
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class User : INotifyPropertyChanged
    {
        /// <summary>
        /// Field initializers, including those for the collections declared near the end of the
        /// class, run before this body, so each collection exists when its handler is attached
        /// here. The quiz state is set through its field, which raises no notification.
        /// </summary>
        public User()
        {
            id = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            CartID = string.Empty;
            LastSaved = new DateTime();
            LastRetrieved = new DateTime();
            // DateCreated is stamped in UTC, while LastSaved and LastRetrieved start at
            // DateTime.MinValue, earlier than any real time.
            DateCreated = DateTime.UtcNow;
            AllowAnalytics = true;
            ProjectType = string.Empty;
            _CurrentQuizState = QuizState.ColorFamilies;

            _MyColors.CollectionChanged += MyColors_CollectionChanged;
            _MyPalettes.CollectionChanged += MyPalettes_CollectionChanged;
            _LikedColors.CollectionChanged += LikedColors_CollectionChanged;
            _DislikedColors.CollectionChanged += DislikedColors_CollectionChanged;
            _MyColorFamilies.CollectionChanged += MyColorFamilies_CollectionChanged;
            _MyColorSubFamilies.CollectionChanged += MyColorSubFamilies_CollectionChanged;
        }

        /// <summary>
        /// Resets through the notifying setters where they exist, so listeners hear about id,
        /// EmailAddress, the names, AllowAnalytics and ProjectType, which also raises
        /// ProjectTypeChanged. The type, UserID and the two rating-modal dates keep their values.
        /// </summary>
        public void ClearUser()
        {
            id = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            AllowAnalytics = true;
            EmailOptIn = false;
            // Here DateCreated takes local time from DateTime.Now, while the constructor uses UTC.
            DateCreated = DateTime.Now;
            LastSaved = new DateTime();
            LastRetrieved = new DateTime();
            CartID = string.Empty;
            ProjectType = string.Empty;
            // Set through the field, so no CurrentQuizState notification is raised.
            _CurrentQuizState = QuizState.ColorFamilies;
            // Clearing raises a Reset CollectionChanged on each collection. Where the User handler
            // is attached, it turns that into PropertyChanged and, for the four lists with
            // dedicated events, that event as well.
            MyColors.Clear();
            MyPalettes.Clear();
            LikedColors.Clear();
            DislikedColors.Clear();
            MyColorFamilies.Clear();
            MyColorSubFamilies.Clear();

            // Removing and then adding each handler leaves it attached once to the collection
            // currently held, including one assigned through a property setter, which doesn't
            // subscribe it. Removing a handler that isn't attached does nothing.
            _MyColors.CollectionChanged -= MyColors_CollectionChanged;
            _MyPalettes.CollectionChanged -= MyPalettes_CollectionChanged;
            _LikedColors.CollectionChanged -= LikedColors_CollectionChanged;
            _DislikedColors.CollectionChanged -= DislikedColors_CollectionChanged;
            _MyColorFamilies.CollectionChanged -= MyColorFamilies_CollectionChanged;
            _MyColorSubFamilies.CollectionChanged -= MyColorSubFamilies_CollectionChanged;
            _MyColors.CollectionChanged += MyColors_CollectionChanged;
            _MyPalettes.CollectionChanged += MyPalettes_CollectionChanged;
            _LikedColors.CollectionChanged += LikedColors_CollectionChanged;
            _DislikedColors.CollectionChanged += DislikedColors_CollectionChanged;
            _MyColorFamilies.CollectionChanged += MyColorFamilies_CollectionChanged;
            _MyColorSubFamilies.CollectionChanged += MyColorSubFamilies_CollectionChanged;
        }

        private string _id;
        /// <summary>
        /// Newtonsoft.Json reads and writes this as "id". The setter also notifies EmailAddress,
        /// since that property only returns id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged("id");
                OnPropertyChanged("EmailAddress");
            }
        }

        public string EmailAddress => id;

        /// <summary>
        /// Mapped to "type" in JSON; it is a plain auto-property, so changes raise no notification.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string type { get; set; }

        public string UserID { get; set; }

        private string _FirstName;
        public string FirstName
        {
            get => _FirstName;
            set
            {
                _FirstName = value;
                OnPropertyChanged("FirstName");
            }
        }

        private string _LastName;
        public string LastName
        {
            get => _LastName;
            set
            {
                _LastName = value;
                OnPropertyChanged("LastName");
            }
        }

        private ObservableCollection<UserColor> _MyColors = new ObservableCollection<UserColor>();
        public ObservableCollection<UserColor> MyColors
        {
            get
            {
                return _MyColors;
            }
            // Replacing the collection raises PropertyChanged and MyColorsChanged, but the
            // CollectionChanged handler stays on the old collection. Item changes in the new one
            // raise nothing until ClearUser attaches the handler.
            set
            {
                _MyColors = value;
                OnPropertyChanged("MyColors");
                OnMyColorsChanged("MyColors");
            }
        }

        private ObservableCollection<UserPalette> _MyPalettes = new ObservableCollection<UserPalette>();
        public ObservableCollection<UserPalette> MyPalettes
        {
            get
            {
                return _MyPalettes;
            }
            // Works like the MyColors setter: both events fire, and the handler isn't moved to the
            // new collection.
            set
            {
                _MyPalettes = value;
                OnPropertyChanged("MyPalettes");
                OnMyPalettesChanged("MyPalettes");
            }
        }

        private bool _AllowAnalytics;
        public bool AllowAnalytics
        {
            get => _AllowAnalytics;
            set
            {
                _AllowAnalytics = value;
                OnPropertyChanged("AllowAnalytics");
            }
        }

        private string _ProjectType;
        public string ProjectType
        {
            get
            {
                return _ProjectType;
            }
            set
            {
                // Raises PropertyChanged and then ProjectTypeChanged, both carrying the name
                // "ProjectType".
                _ProjectType = value;
                OnPropertyChanged("ProjectType");
                OnProjectTypeChanged("ProjectType");
            }
        }

        /// <summary>
        /// The properties from here through CartID are plain auto-properties and raise no
        /// notification.
        /// </summary>
        public bool EmailOptIn { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime LastSaved { get; set; }

        public DateTime LastRetrieved { get; set; }

        public string CartID { get; set; }

        public QuizState CurrentQuizState
        {
            get
            {
                return _CurrentQuizState;
            }
            set
            {
                // Raises only PropertyChanged; no dedicated event exists for the quiz state.
                _CurrentQuizState = value;
                OnPropertyChanged("CurrentQuizState");
            }
        }

        public ObservableCollection<int> LikedColors
        {
            get
            {
                return _LikedColors;
            }
            // Replacement and item changes raise only PropertyChanged, with no dedicated event. As
            // with the other setters, replacement leaves the handler on the old collection;
            // DislikedColors works the same way.
            set 
            {
                _LikedColors = value;
                OnPropertyChanged("LikedColors");
            }
        }

        public ObservableCollection<int> DislikedColors
        {
            get
            {
                return _DislikedColors;
            }
            set
            {
                _DislikedColors = value;
                OnPropertyChanged("DislikedColors");
            }
        }

        public ObservableCollection<int> MyColorFamilies
        {
            get
            {
                return _MyColorFamilies;
            }
            set
            {
                // Raises PropertyChanged and MyColorFamiliesChanged, as item changes also do
                // through the handler; MyColorSubFamilies follows the same pattern.
                _MyColorFamilies = value;
                OnPropertyChanged("MyColorFamilies");
                OnMyColorFamiliesChanged("MyColorFamilies");
            }
        }

        public ObservableCollection<int> MyColorSubFamilies
        {
            get
            {
                return _MyColorSubFamilies;
            }
            set
            {
                _MyColorSubFamilies = value;
                OnPropertyChanged("MyColorSubFamilies");
                OnMyColorSubFamiliesChanged("MyColorSubFamilies");
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so comparing it with any real time finds it earlier; the
        /// native-rating date below starts the same way.
        /// </summary>
        private DateTime _DateToShowRatingModal = new DateTime();
        public DateTime DateToShowRatingModal
        {
            get => _DateToShowRatingModal;
            set
            {
                _DateToShowRatingModal = value;
                OnPropertyChanged("DateToShowRatingModal");
            }
        }

        private DateTime _DateToShowNativeRatingModal = new DateTime();
        public DateTime DateToShowNativeRatingModal
        {
            get => _DateToShowNativeRatingModal;
            set
            {
                _DateToShowNativeRatingModal = value;
                OnPropertyChanged("DateToShowNativeRatingModal");
            }
        }

        /// <summary>
        /// PropertyChanged carries every notification, and each dedicated event fires right after
        /// it for its own property, with the property name in the arguments.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangedEventHandler ProjectTypeChanged;
        public event PropertyChangedEventHandler MyColorsChanged;
        public event PropertyChangedEventHandler MyPalettesChanged;
        public event PropertyChangedEventHandler KioskEmailsChanged;
        public event PropertyChangedEventHandler MyColorFamiliesChanged;
        public event PropertyChangedEventHandler MyColorSubFamiliesChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The null-conditional call does nothing when no handler is subscribed; the other
            // raise helpers behave the same way.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnProjectTypeChanged([CallerMemberName] string propertyName = "")
        {
            ProjectTypeChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnMyColorsChanged([CallerMemberName] string propertyName = "")
        {
            MyColorsChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnMyPalettesChanged([CallerMemberName] string propertyName = "")
        {
            MyPalettesChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The LikedColors and DislikedColors handlers map item changes to PropertyChanged only;
        /// the other four handlers below also raise their dedicated event.
        /// </summary>
        private void LikedColors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("LikedColors");
        }

        private void DislikedColors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("DislikedColors");
        }

        private void MyColorFamilies_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("MyColorFamilies");
            OnMyColorFamiliesChanged("MyColorFamilies");
        }

        private void MyColorSubFamilies_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("MyColorSubFamilies");
            OnMyColorSubFamiliesChanged("MyColorSubFamilies");
        }

        private void OnMyColorFamiliesChanged([CallerMemberName] string propertyName = "")
        {
            MyColorFamiliesChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnMyColorSubFamiliesChanged([CallerMemberName] string propertyName = "")
        {
            MyColorSubFamiliesChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void MyColors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("MyColors");
            OnMyColorsChanged("MyColors");
        }

        private void MyPalettes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("MyPalettes");
            OnMyPalettesChanged("MyPalettes");
        }

        private QuizState _CurrentQuizState;
        private ObservableCollection<int> _LikedColors = new ObservableCollection<int>();
        private ObservableCollection<int> _DislikedColors = new ObservableCollection<int>();
        private ObservableCollection<int> _MyColorFamilies = new ObservableCollection<int>();
        private ObservableCollection<int> _MyColorSubFamilies = new ObservableCollection<int>();

        /// <summary>
        /// Each alias has the same number as the step it names, for example Colors and Swiping are
        /// both 1, so comparisons and stored values can't tell them apart. Converting such a value
        /// to text may yield either name.
        /// </summary>
        public enum QuizState
        {
            ColorFamilies = 0,
            Swiping = 1,
            PickTwo = 2,
            YourPalette = 3,
            Restart = 4,
            // names used by the app for the same steps
            ChooseColorFamilies = ColorFamilies,
            Colors = Swiping,
            SwipedColors = PickTwo,
            ShowingYourPalette = YourPalette,
            Unknown = Restart

        }
    }
}
