/*
 * Models a cart. CartColor is one line, keyed by color number together with product type. Order
 * holds the lines plus order IDs, totals and status text. Each setter raises PropertyChanged with
 * its own property name, taken from the running method's name with the set_ prefix removed. Cart
 * changes go through the Add, Remove, Update and Reset methods. These raise both PropertyChanged
 * and OrderColorsChanged, named after the method itself.
 */
using MvvmHelpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class CartColor
    {
        /// <summary>
        /// Serialized under the key ColorGuid, so JSON written or read elsewhere must use that key
        /// and not ColorNumber.
        /// </summary>
        [JsonProperty(PropertyName = "ColorGuid")]
        public string ColorNumber { get; set; }
        public string ColorName { get; set; }
        public ProductType ProductType { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Every new line starts with a quantity of 1.
        /// </summary>
        public CartColor(string colorNumber, string colorName, ProductType productType)
        {
            ColorNumber = colorNumber;
            ColorName = colorName;
            ProductType = productType;
            Quantity = 1;
        }
    }

    public class Order : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangedEventHandler OrderColorsChanged;
        public event PropertyChangedEventHandler QuantityChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);
        protected virtual void OnOrderColorsChanged(PropertyChangedEventArgs e) => OrderColorsChanged?.Invoke(this, e);
        protected virtual void OnQuantityChanged(PropertyChangedEventArgs e) => QuantityChanged?.Invoke(this, e);
        /// <summary>
        /// Serialized under the key Colors.
        /// </summary>
        [JsonProperty(PropertyName = "Colors")]
        public ObservableCollection<CartColor> OrderColors { get; set; } = new ObservableCollection<CartColor>();
        /// <summary>
        /// Each new order gets a fresh Guid unless Order(Guid) supplies one.
        /// </summary>
        private Guid _OrderID = Guid.NewGuid();
        private DateTime _OrderDate = default(DateTime);
        private string _ShopifyID = string.Empty;
        private string _ShopifyOrderNumber = string.Empty;
        private string _OrderStatusUrl = string.Empty;
        private double _OrderSubtotal = 0;
        private double _OrderTotal = 0;

        public Order()
        {
            // The event name comes from the running method. For a constructor that is .ctor, which
            // has no set_ prefix to strip.
            OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            OnOrderColorsChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
        }
        /// <summary>
        /// Keeps the given ID and raises no events.
        /// </summary>
        public Order(Guid id)
        {
            _OrderID = id;
        }

        [JsonProperty(PropertyName = "id")]
        public Guid OrderID
        {
            get { return _OrderID; }
            set
            {
                _OrderID = value;
                // Raised as OrderID, because the setter's method name is set_OrderID and the
                // prefix is removed. The other setters work the same way.
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        public DateTime OrderDate
        {
            get { return _OrderDate; }
            set
            {
                _OrderDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        public string ShopifyID
        {
            get { return _ShopifyID; }
            set
            {
                _ShopifyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        public string ShopifyOrderNumber
        {
            get { return _ShopifyOrderNumber; }
            set
            {
                _ShopifyOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        public string OrderStatusUrl
        {
            get { return _OrderStatusUrl; }
            set
            {
                _OrderStatusUrl = value;
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        public double OrderSubtotal
        {
            get { return _OrderSubtotal; }
            set
            {
                _OrderSubtotal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }
        public double OrderTotal
        {
            get { return _OrderTotal; }
            set
            {
                _OrderTotal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        /// <summary>
        /// Returns the first line whose color number and product type both match, or null.
        /// </summary>
        public CartColor GetProductForColor(string colorNumber, ProductType productType)
        {
            return OrderColors.FirstOrDefault(c => c.ColorNumber == colorNumber && c.ProductType == productType);
        }

        public bool ContainsProductForColor(string colorNumber, ProductType productType)
        {
            return OrderColors.Any(c => c.ColorNumber == colorNumber && c.ProductType == productType);
        }

        public void RemoveProductForColor(string colorNumber, ProductType productType)
        {
            // The ?. turns a null OrderColors into a null result instead of an exception. If no
            // line matches, nothing changes and no events fire.
            CartColor product = OrderColors?.FirstOrDefault(c => c.ColorNumber == colorNumber && c.ProductType == productType);

            if (product != null)
            {
                OrderColors.Remove(product);
                // The event name here is RemoveProductForColor, since the method has no set_
                // prefix.
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
                OnOrderColorsChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }

        }

        public void AddProductForColor(string colorNumber, string colorName, ProductType productType)
        {
            // Adding a color and product type that is already in the cart does nothing, and its
            // quantity is not raised.
            CartColor product = OrderColors.FirstOrDefault(c => c.ColorNumber == colorNumber && c.ProductType == productType);

            if (product == null)
            {
                this.OrderColors.Add(new CartColor(colorNumber, colorName, productType));
                OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
                OnOrderColorsChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }

        }
        public void UpdateQuantityForProductForColor(string colorNumber, ProductType productType, int quantity)
        {
            CartColor product = OrderColors?.FirstOrDefault(c => c.ColorNumber == colorNumber && c.ProductType == productType);

            if (product != null)
            {
                // Zero or negative quantities are ignored, so this method cannot remove a line.
                // Removal goes through RemoveProductForColor.
                if (quantity > 0)
                {
                    // Changes the CartColor in place. CartColor raises no notice of its own, so
                    // the two events below are the only signal of the change.
                    product.Quantity = quantity;
                    OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
                    OnOrderColorsChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
                }
            }

        }

        public void ResetOrder()
        {
            // Fields are written directly, so no per-property events fire. The two events at the
            // end carry the name ResetOrder instead.
            OrderColors.Clear();
            _OrderID = Guid.NewGuid();
            // MinValue is the same value as the default(DateTime) that a new order starts with.
            _OrderDate = DateTime.MinValue;
            _ShopifyID = "";
            _ShopifyOrderNumber = "";
            _OrderStatusUrl = "";
            _OrderSubtotal = 0;
            _OrderTotal = 0;
            OnPropertyChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            OnOrderColorsChanged(new PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
        }
    }
}
