/*
 * Renders a row of tabs from Items and shows, in colorsView, the inner collection of ItemsContent
 * whose index matches the selected tab. Changing Items rebuilds the tab controls in gridView.
 * Changing SelectedTab, or tapping a tab, sets each view model's Selected flag by comparing Text
 * and then re-picks the list source. Changing ItemsContent only re-picks the list source. Items
 * and ItemsContent are matched purely by position, so both must list tabs in the same order.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tabs : ContentView
    {
        /// <summary>
        /// A change rebuilds the tab controls but does not refresh the colour list, so the shown
        /// list follows whichever Selected flags the new items already carry.
        /// </summary>
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
           propertyName: "Items",
           returnType: typeof(IEnumerable),
           declaringType: typeof(Tabs),
           defaultValue: new List<TabViewModel>(),
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: HandleItemsPropertyChanged);

        /// <summary>
        /// Holds one swatch collection per tab, in the same order as Items; the selected tab's
        /// position picks the one displayed.
        /// </summary>
        public static readonly BindableProperty ItemsContentProperty = BindableProperty.Create(
          propertyName: "ItemsContent",
          returnType: typeof(IEnumerable<IEnumerable<ColorSwatchViewModel>>),
          declaringType: typeof(Tabs),
          defaultValue: new List<IEnumerable<ColorSwatchViewModel>>(),
          defaultBindingMode: BindingMode.TwoWay,
          propertyChanged: HandleItemsContentPropertyChanged);

        /// <summary>
        /// Selection is resolved by Text, not by reference, so any TabViewModel with a matching
        /// Text selects that tab.
        /// </summary>
        public static readonly BindableProperty SelectedTabProperty = BindableProperty.Create(
          propertyName: "SelectedTab",
          returnType: typeof(TabViewModel),
          declaringType: typeof(Tabs),
          defaultValue: new TabViewModel(),
          defaultBindingMode: BindingMode.TwoWay,
          propertyChanged: HandleSelectedTabPropertyChanged);

        public Tabs()
        {
            InitializeComponent();
        }

        public IEnumerable<TabViewModel> Items
        {
            get { return (IEnumerable<TabViewModel>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public IEnumerable<IEnumerable<ColorSwatchViewModel>> ItemsContent
        {
            get { return (IEnumerable<IEnumerable<ColorSwatchViewModel>>)GetValue(ItemsContentProperty); }
            set { SetValue(ItemsContentProperty, value); }
        }

        public TabViewModel SelectedTab
        {
            get { return (TabViewModel)GetValue(SelectedTabProperty); }
            set { SetValue(SelectedTabProperty, value); }
        }

        static void HandleSelectedTabPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Tabs tabs) || newValue == null)
            {
                return;
            }

            var selectedTab = (TabViewModel)newValue;

            // Tabs that share the same Text all end up selected here.
            foreach (var tab in tabs.Items)
            {
                if (tab.Text == selectedTab.Text)
                {
                    tab.Selected = true;
                }
                else
                {
                    tab.Selected = false;
                }
            }

            SetupColorsCollection(tabs, tabs.ItemsContent);
        }

        static void HandleItemsContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Tabs tabs) || newValue == null)
            {
                return;
            }
            else
            {
                IEnumerable<IEnumerable<ColorSwatchViewModel>> items = (IEnumerable<IEnumerable<ColorSwatchViewModel>>)newValue;
                if (items != null)
                {
                    SetupColorsCollection(tabs, items);
                }
            }
        }

        static void SetupColorsCollection(Tabs tabs, IEnumerable<IEnumerable<ColorSwatchViewModel>> items)
        {
            // A null or empty ItemsContent leaves the current ItemsSource untouched rather than
            // clearing it.
            if (items != null && items.Count() > 0)
            {
                // IndexOf yields -1 when no tab is selected, for example while Items is still the
                // empty default; ElementAtOrDefault then returns null and the list is cleared.
                // With the second tab selected, tabPosition is 1 and the second inner collection
                // is shown.
                int tabPosition = tabs.Items.IndexOf(x => x.Selected);
                IEnumerable<ColorSwatchViewModel> collectionItems = items.ElementAtOrDefault(tabPosition);

                tabs.colorsView.ItemsSource = collectionItems;
            }
        }

        static void HandleItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Tabs tabs) || newValue == null)
            {
                return;
            }
            else
            {
                IEnumerable<TabViewModel> items = (IEnumerable<TabViewModel>)newValue;
                if (items != null)
                {
                    SetupTabs(tabs, items);
                }
            }
        }

        static void SetupTabs(Tabs tabs, IEnumerable<TabViewModel> items)
        {
            // Children are removed from last to first, so each removal does not shift the indices
            // still to be visited.
            for (int r = tabs.gridView.Children.Count() - 1; r >= 0; r--)
            {
                tabs.gridView.Children.Remove(tabs.gridView.Children.ElementAt(r));
            }

            for (int i = 0; i < items.Count(); i++)
            {
                TabViewModel tabViewModel = items.ElementAtOrDefault(i);

                // Adds one auto-width column per tab, which the tab fills at column i, row 0.
                tabs.gridView.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var tab = new Primer.Xamarin.Components.Tab { Size = Primer.Xamarin.Components.TabEnums.Size.Medium };
                // Selected and Text are bound to the view model, so setting item.Selected in
                // OnTabTap or the SelectedTab handler is what moves the highlight.
                tab.SetBinding(Primer.Xamarin.Components.Tab.SelectedProperty, new Binding("Selected", source: tabViewModel));
                tab.SetBinding(Primer.Xamarin.Components.Tab.TextProperty, new Binding("Text", source: tabViewModel));
                var tapGestureRecognizer = new TapGestureRecognizer();
                // The lambda captures this Tabs instance because SetupTabs is static and has no
                // instance of its own.
                tapGestureRecognizer.Tapped += (s, e) => { tabs.OnTabTap(s, e); };
                tab.GestureRecognizers.Add(tapGestureRecognizer);

                tabs.gridView.Children.Add(tab, i, 0);
            }
        }

        void OnTabTap(object sender, EventArgs e)
        {
            // A tap matches view models by Text, like the SelectedTab handler, and changes only
            // their Selected flags, leaving the SelectedTab property as it was.
            var tab = (Primer.Xamarin.Components.Tab)sender;

            foreach (var item in Items)
            {
                if (tab.Text == item.Text)
                {
                    item.Selected = true;
                }
                else
                {
                    item.Selected = false;
                }
            }
            SetupColorsCollection(this, ItemsContent);
        }
    }
}
