using System;
using System.Collections.ObjectModel;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using System.Linq;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Primer.Xamarin.Components;
using ColorSwatchEnums = Primer.Xamarin.Components.ColorSwatchEnums;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components
{
    /// <summary>
    /// Base view model for a colour swatch. The swatch shows the colours in Items, a label (Text),
    /// an optional caption and an action icon, and runs Command on tap and ActionCommand on the
    /// action item.
    /// </summary>
    public class ColorSwatchViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// This is public and starts as an empty ViewColor, so it is never null unless a caller or
        /// a constructor assigns null.
        /// </summary>
        public ViewColor ViewColor = new ViewColor();
        private String _Text;
        private String _Caption;
        private String _IconName;
        private Boolean _HideLabel;
        private Boolean _HideActionItem ;
        private Boolean _ShowCaption;
        /// <summary>
        /// Every constructor hooks CollectionChanged on this instance. If Items is replaced through
        /// the setter, the new collection is not hooked, so later changes to it raise no "Items"
        /// notification.
        /// </summary>
        private ObservableCollection<Xamarin.Forms.Color> _Items = new ObservableCollection<Xamarin.Forms.Color>();
        private Command _Command;
        private Command _ActionCommand;
        private Boolean _Selected;
        private ColorSwatchEnums.Variant _Variant;
        private ColorSwatchEnums.Size _Size;
        private ColorSwatchEnums.Behavior _Behavior;
        #endregion
        #region Constructors
        public ColorSwatchViewModel()
        {
            Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Wraps the model colour in a ViewColor and shows its name as Text and its number as
        /// Caption.
        /// </summary>
        public ColorSwatchViewModel(DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color)
        {
            Items.CollectionChanged += Items_CollectionChanged;
            ViewColor = new ViewColor(color);
            Items.Add(ViewColor.Color);
            Text = ViewColor.ColorName;
            Caption = ViewColor.ColorNumber;
        }

        /// <summary>
        /// Unlike the model-colour constructor, this one leaves Caption unset.
        /// </summary>
        public ColorSwatchViewModel(ViewColor viewColor)
        {
            Items.CollectionChanged += Items_CollectionChanged;
            ViewColor = viewColor;
            Items.Add(viewColor.Color);
            Text = viewColor.ColorName;
        }
        #endregion

        #region Properties
        public String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }

        public String Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
                _Caption = value;
                OnPropertyChanged("Caption");
            }
        }

        public String IconName
        {
            get
            {
                return _IconName;
            }
            set
            {
                _IconName = value;
                OnPropertyChanged("IconName");
            }
        }

        public Boolean HideLabel
        {
            get
            {
                return _HideLabel;
            }
            set
            {
                _HideLabel = value;
                OnPropertyChanged("HideLabel");
            }
        }

        public Boolean HideActionItem
        {
            get
            {
                return _HideActionItem;
            }
            set
            {
                _HideActionItem = value;
                OnPropertyChanged("HideActionItem");
            }
        }

        public Boolean ShowCaption
        {
            get
            {
                return _ShowCaption;
            }
            set
            {
                _ShowCaption = value;
                OnPropertyChanged("ShowCaption");
            }
        }

        public ObservableCollection<Xamarin.Forms.Color> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                OnPropertyChanged("Items");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Re-raises "Items" on every add, remove or clear, so bindings on the whole collection
        /// also refresh on in-place changes.
        /// </summary>
        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("Items");
        }

        public void AddItem(Xamarin.Forms.Color color)
        {
            Items.Add(color);
        }

        public void RemoveItem(Xamarin.Forms.Color color)
        {
            Items.Remove(color);
        }

        public void ResetItems()
        {
            Items.Clear();
        }

        /// <summary>
        /// Clears first, so Items ends up holding exactly one colour. Observers see a reset
        /// notification followed by an add.
        /// </summary>
        public void ResetItemsWithColor(Xamarin.Forms.Color color)
        {
            ResetItems();
            AddItem(color);
        }

        /// <summary>
        /// Reverses the order of Items in place by moving each later colour to the front.
        /// </summary>
        public void ReorderItems()
        {
            for (int i = 1; i < Items.Count; i++) Items.Move(i, 0);
        }

        /// <summary>
        /// Subscribes a swatch to the global store's colour changes through a weak reference, so
        /// the store does not keep the swatch alive; the handler removes itself once the swatch
        /// has been collected.
        /// </summary>
        protected static void SubscribeWeakly<T>(T owner, Action<T, object, System.ComponentModel.PropertyChangedEventArgs> changed) where T : class
        {
            var userInfo = Globals.DataStore.UserInfo;
            WeakReference<T> weakOwner = new WeakReference<T>(owner);
            void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                T target;
                if (weakOwner.TryGetTarget(out target))
                    changed(target, sender, e);
                else
                    userInfo.MyColorsChanged -= Handler;
            }
            userInfo.MyColorsChanged += Handler;
        }
        #endregion

        #region ICommand Methods
        public Command Command
        {
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
                OnPropertyChanged("Command");
            }
        }

        public Command ActionCommand
        {
            get
            {
                return _ActionCommand;
            }
            set
            {
                _ActionCommand = value;
                OnPropertyChanged("ActionCommand");
            }
        }

        public Boolean Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public ColorSwatchEnums.Variant Variant
        {
            get
            {
                return _Variant;
            }
            set
            {
                _Variant = value;
                OnPropertyChanged("Variant");
            }
        }

        public ColorSwatchEnums.Size Size
        {
            get
            {
                return _Size;
            }
            set
            {
                _Size = value;
                OnPropertyChanged("Size");
            }
        }

        public ColorSwatchEnums.Behavior Behavior
        {
            get
            {
                return _Behavior;
            }
            set
            {
                _Behavior = value;
                OnPropertyChanged("Behavior");
            }
        }
        #endregion
    }
}
