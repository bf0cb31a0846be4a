/*
 * Checkout form payload that carries contact and address fields plus a list of ColorSwatch
 * entries. It can be built empty, which leaves every property null, or filled from a ShippingInfo.
 */
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Models
{
    public class ColorSwatchForm
    {
        public ColorSwatchForm() { }

        /// <summary>
        /// Copies the shipping fields one to one, except that Zipcode maps to PostalCode. Brand is
        /// set to a fixed literal instead of being read from shipping, and Swatches stays null. A
        /// null shipping argument throws NullReferenceException on the first read.
        /// </summary>
        public ColorSwatchForm(ShippingInfo shipping)
        {
            EmailAddress = shipping.Email;
            FirstName = shipping.FirstName;
            LastName = shipping.LastName;
            Address1 = shipping.Address1;
            Address2 = shipping.Address2;
            City = shipping.City;
            State = shipping.State;
            Country = shipping.Country;
            PostalCode = shipping.Zipcode;
            Brand = "norbenex";
        }

        public string EmailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string PostalCode { get; set; }

        public string Brand { get; set; }

        public List<ColorSwatch> Swatches { get; set; }
    }
}
