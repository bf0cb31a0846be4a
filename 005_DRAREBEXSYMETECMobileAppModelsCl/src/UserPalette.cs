/*
 * Holds a named, dated list of UserColor entries with a generated string Id. It raises
 * PropertyChanged and ColorsChanged, both named "Colors", when the list is replaced or its items
 * change. Both constructors assign a new GUID and hook the collection's CollectionChanged handler.
 * The first three entries are exposed as the primary, secondary and tertiary colors.
 */
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class UserPalette
    {
        public UserPalette()
        {
            Id = Guid.NewGuid().ToString();
            _Colors.CollectionChanged += Colors_CollectionChanged;
        }

        /// <summary>
        /// Copies the sequence into a new collection, so later changes to userColors aren't seen,
        /// though the UserColor objects are shared. A null argument makes the ObservableCollection
        /// constructor throw ArgumentNullException. The field's initial empty collection is
        /// replaced before any handler is attached to it.
        /// </summary>
        public UserPalette(IEnumerable<UserColor> userColors)
        {
            _Colors = new ObservableCollection<UserColor>(userColors);
            _Colors.CollectionChanged += Colors_CollectionChanged;
            Id = Guid.NewGuid().ToString();
        }

        public string Id { get; set; }

        public string type { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// No constructor sets the dates, so they stay at DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

        public DateTime DateSaved { get; set; }

        /// <summary>
        /// ElementAtOrDefault returns null when the list is too short, so with two colors
        /// PrimaryColor and SecondaryColor return them and TertiaryColor returns null. These
        /// read-only properties raise no events of their own, so listeners re-read them on a
        /// "Colors" notification.
        /// </summary>
        public UserColor PrimaryColor
        {
            get
            {
                return _Colors.ElementAtOrDefault(0);
            }
        }

        public UserColor SecondaryColor
        {
            get
            {
                return _Colors.ElementAtOrDefault(1);
            }
        }

        public UserColor TertiaryColor
        {
            get
            {
                return _Colors.ElementAtOrDefault(2);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangedEventHandler ColorsChanged;

        public ObservableCollection<UserColor> Colors
        {
            get
            {
                return _Colors;
            }
            // Replacing the collection raises both events. The CollectionChanged handler moves
            // from the old collection to the new one.
            set
            {
                if (_Colors != null)
                    _Colors.CollectionChanged -= Colors_CollectionChanged;
                _Colors = value;
                if (_Colors != null)
                    _Colors.CollectionChanged += Colors_CollectionChanged;
                OnPropertyChanged("Colors");
                OnColorsChanged("Colors");
            }
        }

        private void OnColorsChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            ColorsChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Colors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("Colors");
            OnColorsChanged("Colors");
        }

        private ObservableCollection<UserColor> _Colors = new ObservableCollection<UserColor>();

        private void RotateColors()
        {

        }

    }
}
