/*
 * Shows a modal where the user picks a sample product and a quantity for one color, then adds that
 * choice to the cart. The constructor builds the picker entries from a price dictionary through
 * InitItems, which also fills the wet and adhesive label fields. Later handlers compare the
 * picker's selected string against those labels to tell the products apart. The add button maps
 * the label back to a ProductType, hands it to CartHelper and closes the modal. Analytics events
 * are sent on open, on product or quantity change, and on close.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using Xamarin.Forms;


namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals
{
    public partial class AddToCartModal : Primer.Xamarin.Components.Modal
    {
        #region Private members

        /// <summary>
        /// Color being offered; its ColorNumber drives the tester check and is sent with analytics
        /// events.
        /// </summary>
        private ViewColor _ViewColor;

        /// <summary>
        /// Picker label for the wet sample, built as title, " - ", money symbol and price; stays
        /// null when there is no "wet_sample" price.
        /// </summary>
        private string _WetProduct;

        private string _AdhesiveProduct;

        /// <summary>
        /// Set whenever the adhesive item is offered; chooses which help popup the info button
        /// opens.
        /// </summary>
        private bool _HasBothProducts;

        /// <summary>
        /// Origin tag passed to CartHelper and to the open and close analytics events.
        /// </summary>
        private string _FromPoint;

        private string _StartingFromPoint;

        #endregion

        #region Constructor

        public AddToCartModal(ViewColor viewColor, Dictionary<string, double> productPrices, string fromPoint, string startingFromPoint = null)
        {
            InitializeComponent();

            _ViewColor = viewColor;
            _FromPoint = fromPoint;
            _StartingFromPoint = startingFromPoint;
            // Must run after _ViewColor is assigned because InitItems reads its ColorNumber, and
            // before the picker setup below, which uses the labels it fills.
            List<string> Items = InitItems(productPrices);

            colorName.Text = _ViewColor.ColorName;
            colorNumber.Text = _ViewColor.ColorNumber;
            productDescription.Text = TranslateExtension.GetValue("SampleInfo_Wet_Short");
            productBackgroundColor.BackgroundColor = viewColor.Color;
            productImage.Source = AppConstants.CartWetTester;
            productPicker.Items = Items;
            // Defaults to the adhesive sample when it is offered, else the wet one. If prices were
            // null or lacked "wet_sample", the items are empty or lack the wet entry.
            productPicker.SelectedItem = !string.IsNullOrEmpty(_AdhesiveProduct) ? _AdhesiveProduct : _WetProduct;
            // Stored as a boxed int, which the add handler later unboxes with an (int) cast.
            qtyPicker.SelectedItem = 1;

            // Log analytics event
            DependencyService.Get<IAnalyticsManager>().SendEvent("cart_open_modal", new List<string>() { _ViewColor.ColorNumber, _FromPoint });
        }

        #endregion

        #region Events

        private void SelectField_SelectedIndexChanged_Product(object sender, EventArgs e)
        {
            // Any selection that is not the wet label is treated as the adhesive product.
            if (productPicker.SelectedItem.ToString() == _WetProduct)
            {
                productDescription.Text = TranslateExtension.GetValue("SampleInfo_Wet_Short");
                productImage.Source = AppConstants.CartWetTester.GetImage();
            }
            else
            {
                productDescription.Text = TranslateExtension.GetValue("SampleInfo_Adhesive_Short");
                productImage.Source = AppConstants.CartDryAdhesive.GetImage();
            }

            // Log analytics event
            DependencyService.Get<IAnalyticsManager>().SendEvent("cart_update_quantity", new List<string>() { productPicker.SelectedItem.ToString(), "FromAddToCartModal" });
        }

        private void SelectField_SelectedIndexChanged_Quantity(object sender, EventArgs e)
        {
            // Log analytics event
            DependencyService.Get<IAnalyticsManager>().SendEvent("cart_update_quantity", new List<string>() { qtyPicker.SelectedItem.ToString(), "FromAddToCartModal" });
        }

        private void addToCartBtn_Tapped(object sender, EventArgs e)
        {
            // The quantity must be an int in qtyPicker.SelectedItem, or the cast throws.
            CartHelper.AddUpdateColor(_ViewColor, productPicker.SelectedItem.ToString() == _WetProduct ? ProductType.WetTester : ProductType.AdhesiveTester, _FromPoint, (int)qtyPicker.SelectedItem, _StartingFromPoint);
            Close();
        }

        private void productPicker_InfoButtonTapped(object sender, EventArgs e)
        {
            if (_HasBothProducts)
            {
                ProductHelper.AdhesiveWetHelpTapped(_ViewColor.ColorNumber, "FromAddToCartModal");
            }
            else
            {
                ProductHelper.WetHelpTapped(_ViewColor.ColorNumber, "FromAddToCartModal");
            }
        }

        /// <summary>
        /// Only sends an analytics event here.
        /// </summary>
        private void Modal_CloseButtonTapped(object sender, EventArgs e)
        {
            // Log analytics event
            DependencyService.Get<IAnalyticsManager>().SendEvent("cart_close_modal", new List<string>() { _ViewColor.ColorNumber, _FromPoint});
        }

        #endregion

        #region Private methods

        private List<string> InitItems(Dictionary<string, double> productPrices)
        {
            List<string> Items = new List<string>();

            // Null prices give an empty list and leave both labels null.
            if (productPrices == null)
            {
                return Items;
            }
            if (productPrices.TryGetValue("wet_sample", out double priceWet))
            {
                _WetProduct = TranslateExtension.GetValue("Cart_ProductWet_Title") + " - " + TranslateExtension.GetValue("Cart_MoneySymbol") + priceWet;
            }
            // The adhesive item needs the color to be a tester and an "adhesive_sample" price. It
            // is added first, so it sits above the wet item. For example, a tester color with
            // prices {wet_sample: 5, adhesive_sample: 7} gives [adhesive label, wet label].
            if (Classes.Globals.DataStore.ProductData.IsColorTester(_ViewColor.ColorNumber) && productPrices.TryGetValue("adhesive_sample", out double priceAdhesive))
            {
                _AdhesiveProduct = TranslateExtension.GetValue("Cart_ProductAdhesive_Title") + " - " + TranslateExtension.GetValue("Cart_MoneySymbol") + priceAdhesive;
                Items.Add(_AdhesiveProduct);
                _HasBothProducts = true;
            }
            // Wet is added only when "wet_sample" had a price.
            if (_WetProduct != null)
            {
                Items.Add(_WetProduct);
            }
            return Items;
        }
        #endregion
    }
}
