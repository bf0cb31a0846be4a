/*
 * Holds shipping contact and address fields as observable properties, so bound views see changes
 * through ObservableObject's property-changed notifications. Most setters go through SetProperty,
 * while IsAddress2Visible and the two composed strings are worked out on read instead. Country
 * starts as the name of the CountryArray entry abbreviated "US", and Clear restores blanks and
 * that default. A lazily created shared Instance is offered, though the public constructor still
 * allows separate copies.
 */
using MvvmHelpers;
using System;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ShippingInfo : ObservableObject
    {
        private string _FirstName;
        private string _LastName;
        private string _Email;
        private string _Address1;
        private string _Address2;
        private bool _IsAddress2Visible = false;
        private string _City;
        private string _State;
        private string _Zipcode;

        public string FirstName
        {
            get => _FirstName;
            set => SetProperty(ref _FirstName, value);
        }

        public string LastName
        {
            get => _LastName;
            set => SetProperty(ref _LastName, value);
        }

        public string Email
        {
            get => _Email;
            set => SetProperty(ref _Email, value);
        }

        public string Address1
        {
            get => _Address1;
            set => SetProperty(ref _Address1, value);
        }

        public string Address2
        {
            get => _Address2;
            set => SetProperty(ref _Address2, value);
        }

        /// <summary>
        /// Recomputed from Address2 on every read: true for any non-null value, including the empty
        /// string that Clear sets. A value given to the setter lasts only until the next read, and
        /// neither path raises a change notification.
        /// </summary>
        public bool IsAddress2Visible
        {
            get
            {
                _IsAddress2Visible = (Address2 != null);
                return _IsAddress2Visible;
            }
            set
            {
                _IsAddress2Visible = value;
            }
        }

        public string City
        {
            get => _City;
            set => SetProperty(ref _City, value);
        }

        public string State
        {
            get => _State;
            set => SetProperty(ref _State, value);
        }

        public string Zipcode
        {
            get => _Zipcode;
            set => SetProperty(ref _Zipcode, value);
        }

        /// <summary>
        /// Null when no entry has the abbreviation "US", through FirstOrDefault and the
        /// null-conditional ?.Name.
        /// </summary>
        private string _Country = CountryArray.Countries().FirstOrDefault(c => c.Abbreviation == "US")?.Name;
        public string Country
        {
            get => _Country;
            set => SetProperty(ref _Country, value);
        }

        /// <summary>
        /// Both composed strings are built on read and raise no notification of their own. Null
        /// parts become empty, so City "Austin", State "TX" and Zipcode "78701" give "Austin, TX
        /// 78701".
        /// </summary>
        public string FullName => $"{FirstName} {LastName}";

        public string CityStateZip => $"{City}, {State} {Zipcode}";

        public ShippingInfo()
        {

        }

        /// <summary>
        /// Every assignment goes through SetProperty, so only the fields whose value actually
        /// changes raise PropertyChanged.
        /// </summary>
        public void Clear()
        {
            FirstName = string.Empty;
            LastName = string.Empty;
            Email = string.Empty;
            Address1 = string.Empty;
            Address2 = string.Empty;
            City = string.Empty;
            State = string.Empty;
            Zipcode = string.Empty;
            Country = CountryArray.Countries().FirstOrDefault(c => c.Abbreviation == "US")?.Name;
        }

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode creates the shared instance once, on the first read of
        /// Instance, even when several threads ask at once.
        /// </summary>
        private static readonly Lazy<ShippingInfo> lazy =
        new Lazy<ShippingInfo>(() => new ShippingInfo());

        public static ShippingInfo Instance { get { return lazy.Value; } }
    }
}
