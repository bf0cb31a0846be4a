/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ShopifyCart
    {
        public ShopifyCart()
        {

        }
    }
}
