/*
 * Plain data holder for one swatch line in a checkout form: name, number, size, quantity and R, G,
 * B are all kept as strings, with no parsing or range check here.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Models
{
    public class ColorSwatch
    {
        public string Name { get; set; }

        public string Number { get; set; }

        public string Size { get; set; }

        public string Quantity { get; set; }

        public string R { get; set; }

        public string G { get; set; }

        public string B { get; set; }
    }
}
