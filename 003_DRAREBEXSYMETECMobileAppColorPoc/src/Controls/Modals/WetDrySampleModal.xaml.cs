/*
 * Popup modal that shows two caller-supplied price strings in its labels and has a handler that
 * closes the topmost popup.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using System;
using Primer.Xamarin.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WetDrySampleModal : Modal
    {
        public WetDrySampleModal(string adhesivePriceString, string wetPriceString)
        {
            InitializeComponent();
            
            // This runs after InitializeComponent, which creates the named XAML labels, so
            // assigning them any earlier would fail.
            adhesivePriceLine.Text = adhesivePriceString;
            wetPriceLine.Text = wetPriceString;
        }

        /// <summary>
        /// Removes the topmost popup from the Rg popup stack, with animation.
        /// </summary>
        void Button_Tapped(object sender, EventArgs e)
        {
            // pop
            PopupNavigation.Instance.PopAsync(true);
        }
    }
}
