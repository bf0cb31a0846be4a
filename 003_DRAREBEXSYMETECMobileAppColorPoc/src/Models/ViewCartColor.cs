/*
 * Represents one cart line: a color plus a quantity, a product type and a price looked up from a
 * product-price dictionary. It raises PropertyChanged so bound views refresh when the product
 * type, quantity or error flag changes. Setting Qty also writes the new quantity to the cart
 * through CartHelper. SilentQtySet only updates the local value and raises the notifications.
 */
using System;
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.ComponentModel;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class ViewCartColor : ViewColor, INotifyPropertyChanged
    {
        /// <summary>
        /// May be null, in which case Price reads as 0.
        /// </summary>
        private readonly Dictionary<string, Double> _ProductPrices;
        private int _Qty;
        private ProductType _ProductType;

        private bool _HasError;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "") =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #region Constructors

        public ViewCartColor(ViewColor color, Dictionary<string, Double> productPrices)
        {
            _ProductPrices = productPrices;
            ColorID = color.ColorID;
            ColorNumber = color.ColorNumber;
            ColorName = color.ColorName;
            R = color.R;
            G = color.G;
            B = color.B;
        }

        /// <summary>
        /// Copies the color, image and quantity but not the price dictionary or product type, so
        /// the copy prices at 0 and shows Free. Assigning Qty here goes through the setter and
        /// calls CartHelper.UpdatateQuantity with the default product type.
        /// </summary>
        public ViewCartColor(ViewCartColor color)
        {
            ColorID = color.ColorID;
            ColorName = color.ColorName;
            ColorNumber = color.ColorNumber;
            R = color.R;
            G = color.G;
            B = color.B;

            ImageSource = color.ImageSource;
            Qty = color.Qty;
        }

        #endregion

        #region Properties

        public string ImageSource { get; set; }

        public int Qty
        {
            get => _Qty;
            set
            {
                // Storing the value locally first means the cart call receives the already updated
                // Qty.
                SilentQtySet(value);
                CartHelper.UpdatateQuantity(ColorNumber, ProductType, Qty);
            }
        }

        /// <summary>
        /// Chooses the dictionary key by product type: adhesive_sample, wet_sample or color_swatch.
        /// A missing key, a null dictionary or any other type gives 0.
        /// </summary>
        public double Price
        {
            get
            {
                Double price = 0.0;
                if (_ProductPrices != null)
                {
                    if (_ProductType == ProductType.Adhesive)
                    {
                        _ProductPrices.TryGetValue("adhesive_sample", out price);
                    }
                    else if (_ProductType == ProductType.Wet)
                    {
                        _ProductPrices.TryGetValue("wet_sample", out price);
                    }
                    else if (_ProductType == ProductType.Chips)
                    {
                        _ProductPrices.TryGetValue("color_swatch", out price);
                    }
                }

                return price;
            }
        }

        public double TotalPrice => Price * Qty;

        /// <summary>
        /// A zero price shows Free; otherwise the total is rounded to two places, so Price 2.5 and
        /// Qty 3 give 7.50.
        /// </summary>
        public string PriceDisplayText => Price != 0 ? $"{Math.Round(TotalPrice, 2):0.00}" : "Free";

        public ProductType ProductType
        {
            get => _ProductType;
            set
            {
                // Price, totals, image and description all derive from the type, so each one gets
                // its own change notification.
                _ProductType = value;

                NotifyPropertyChanged(nameof(ProductType));
                NotifyPropertyChanged(nameof(Price));
                NotifyPropertyChanged(nameof(TotalPrice));
                NotifyPropertyChanged(nameof(PriceDisplayText));
                NotifyPropertyChanged(nameof(ProductImage));
                NotifyPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Chip samples and any other type have no image and return an empty string.
        /// </summary>
        public string ProductImage
        {
            get
            {
                if (_ProductType == ProductType.Adhesive)
                    return AppConstants.CartDryAdhesive.GetImage();
                if (_ProductType == ProductType.Wet)
                    return AppConstants.CartWetTester.GetImage();

                return string.Empty;
            }
        }

        public string Description => ProductHelper.GetProductString(_ProductType);

        public bool HasError
        {
            get => _HasError;
            set
            {
                _HasError = value;
                NotifyPropertyChanged(nameof(HasError));
            }
        }

        public void SilentQtySet(int quantity)
        {
            _Qty = quantity;
            NotifyPropertyChanged(nameof(Qty));
            NotifyPropertyChanged(nameof(Price));
            NotifyPropertyChanged(nameof(PriceDisplayText));
        }

        #endregion
    }
}
