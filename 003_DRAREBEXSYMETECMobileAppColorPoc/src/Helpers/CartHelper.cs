/*
 * Keeps the current order in DataStore in step with the user's actions to add a color, remove it
 * or change its quantity. Each entry is keyed by color number and product type, and changes are
 * reported to the analytics service resolved through DependencyService. AddUpdateColor is the
 * combined entry point: it sends a color not yet in the order to AddColor and routes the rest
 * through AddQuantity. The fromPoint string names the screen a call comes from. It decides whether
 * a confirmation or the first-cart prompt is shown and whether a removal is reported. Alerts use
 * translated strings looked up by key.
 */
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using System;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;
using Xamarin.Essentials;
using Primer.Xamarin.Helpers;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{

    public static class CartHelper
    {
        /// <summary>
        /// Example: qty 3 for a color not yet in the order calls AddColor and then AddQuantity with
        /// 2; for a color already present, all 3 go through AddQuantity. AddColor is async void and
        /// not awaited, but it adds the product before its first await, so the entry already exists
        /// when AddQuantity looks it up.
        /// </summary>
        public static void AddUpdateColor(ViewColor viewColor, ProductType productType, string fromPoint, int qty = 1, string startingFromPoint = null)
        {
            if (!DataStore.CurrentOrder.ContainsProductForColor(viewColor.ColorNumber, productType))
            {
                AddColor(viewColor, productType, fromPoint, startingFromPoint);
                if (qty > 1)
                    AddQuantity(viewColor.ColorNumber, productType, qty - 1, fromPoint);
                return;
            }
            AddQuantity(viewColor.ColorNumber, productType, qty, fromPoint);
        }

        /// <summary>
        /// Does nothing if the color and product pair is already in the order, so a repeated call
        /// neither adds a second entry nor sends a second event.
        /// </summary>
        public static async void AddColor(ViewColor viewColor, ProductType productType, string fromPoint, string startingFromPoint = null)
        {
            if (!DataStore.CurrentOrder.ContainsProductForColor(viewColor.ColorNumber, productType))
            {
                DataStore.CurrentOrder.AddProductForColor(viewColor.ColorNumber, viewColor.ColorName, productType);
                var productOptionString = ProductHelper.GetProductOptionString(viewColor.ColorNumber);

                // Event values are the color number, fromPoint, then startingFromPoint only when
                // coming from color detail with a non-empty value, then the product type and the
                // product option string.
                if (fromPoint == "FromColorDetail" && !string.IsNullOrEmpty(startingFromPoint))
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add", new List<string> { viewColor.ColorNumber, fromPoint, startingFromPoint, productType.ToString(), productOptionString});
                }
                else
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add", new List<string> { viewColor.ColorNumber, fromPoint, productType.ToString(), productOptionString });
                }

                // The first-cart prompt is skipped for any fromPoint containing "Palette" and once
                // the "HasShownFirstCartToast" preference is true; this method reads that flag.
                // Accepting switches to the cart tab, and each answer sends its own event.
                if (!fromPoint.Contains("Palette") && !Preferences.Get("HasShownFirstCartToast", false) && fromPoint != "FromCreatePalette")
                {
                    var shouldNavigateToCart = await ModalHelper.DisplayAlert(TranslateExtension.GetValue("Toast_FirstCart_Title"),
                                                                   string.Format(TranslateExtension.GetValue("Toast_FirstCart_Message"), viewColor.ColorName),
                                                                   TranslateExtension.GetValue("Toast_FirstCart_Cancel"),
                                                                   TranslateExtension.GetValue("Toast_FirstCart_Accept"));
                    if (shouldNavigateToCart)
                    {
                        await NavigationHelper.SwitchToCartTab(false);

                        DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add_view_cart");
                    }
                    else
                    {
                        DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add_continue_shopping");
                    }
                }
            }
        }

        public static async void RemoveColor(ViewColor viewColor, ProductType productType, string fromPoint)
        {
            if (DataStore.CurrentOrder.ContainsProductForColor(viewColor.ColorNumber, productType))
            {
                // From the cart, removal waits for the user to confirm; declining leaves the order
                // unchanged and sends no event.
                if (fromPoint == "FromCart")
                {
                    var response = await ModalHelper.DisplayAlert(TranslateExtension.GetValue("Cart_RemovePopupTitle"),
                                                       string.Format(TranslateExtension.GetValue("Cart_RemovePopupMessage"), viewColor.ColorName),
                                                       TranslateExtension.GetValue("Cart_RemovePopupOnCancel"),
                                                       TranslateExtension.GetValue("Cart_RemovePopupOnDelete"));
                    if (response)
                    {
                        DataStore.CurrentOrder.RemoveProductForColor(viewColor.ColorNumber, productType);
                        DependencyService.Get<IAnalyticsManager>().SendEvent("cart_remove", new List<string> { viewColor.ColorNumber, fromPoint, productType.ToString() });                        
                    }
                }
                else
                {
                    DataStore.CurrentOrder.RemoveProductForColor(viewColor.ColorNumber, productType);
                    // Removals from the palette screens still change the order but are not
                    // reported to analytics.
                    if (!fromPoint.Equals("FromMyPalettes") && !fromPoint.Equals("FromCreatePalette"))
                    {
                        DependencyService.Get<IAnalyticsManager>().SendEvent("cart_remove", new List<string> { viewColor.ColorNumber, fromPoint, productType.ToString() });
                    }                        
                }
            }
        }

        /// <summary>
        /// Only changes an entry already in the order. A null OrderColors list, a missing entry or
        /// an unchanged quantity makes the call a no-op. The event always names "FromCart" as its
        /// source.
        /// </summary>
        public static void UpdatateQuantity(string colorNumber, ProductType productType, int newQty)
        {
            int? existingQty = DataStore.CurrentOrder.OrderColors?.Where(c => c.ColorNumber == colorNumber && c.ProductType == productType)?.FirstOrDefault()?.Quantity;
            if (existingQty != null && newQty != existingQty)
            {
                DataStore.CurrentOrder.UpdateQuantityForProductForColor(colorNumber, productType, newQty);
                DependencyService.Get<IAnalyticsManager>().SendEvent("cart_update_quantity", new List<string> { newQty.ToString(), "FromCart", colorNumber });
            }
        }

        /// <summary>
        /// Adds numToAdd to the quantity of an existing entry and does nothing when the color and
        /// product pair is not in the order.
        /// </summary>
        public static void AddQuantity(string colorNumber, ProductType productType, int numToAdd, string fromPoint)
        {
            CartColor colorInCart = DataStore.CurrentOrder.GetProductForColor(colorNumber, productType);
            if (colorInCart != null)
            {
                var newQty = colorInCart.Quantity + numToAdd;
                // With e-commerce on, totals of 10 or more are set to 10 and an alert is shown
                // without being awaited; for example 8 + 5 becomes 10. Without e-commerce no cap
                // applies here. The event records numToAdd, not the capped total.
                if (DataStore.HasEcommerce && newQty >= 10)
                {
                    newQty = 10;
                    ModalHelper.DisplayAlert(TranslateExtension.GetValue("Cart_OverMaxQuantity_Title"),
                        TranslateExtension.GetValue("Cart_OverMaxQuantity_Message"), TranslateExtension.GetValue("Cart_OverMaxQuantity_Cancel"));
                }

                DataStore.CurrentOrder.UpdateQuantityForProductForColor(colorNumber, productType, newQty);
                DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add_quantity", new List<string> { numToAdd.ToString(), fromPoint, productType.ToString() });
            }
        }


    }
}
