/*
 * Looks up product data by color number in the list held in ProductData. IsColorTester tolerates a
 * null list, while GetProductData and GetSAPId need the list to be set. Each lookup uses the first
 * entry whose ColorNumber matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Products{

        public List<ProductData> ProductData { get; set; }
        public Products(){}

        public bool IsColorTester(string colorNumber)
        {
            if(ProductData != null)
            {
                var data = ProductData.FirstOrDefault(c => c.ColorNumber == colorNumber);
                if(data == null || data == new ProductData())
                {
                    return false;
                }
                // Only the exact, case-sensitive product name ColorTester counts.
                if (data.ProductName == "ColorTester")
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        public ProductData GetProductData(string colorNumber)
        {
            // A null ProductData list throws here.
            var product = ProductData.FirstOrDefault(c => c.ColorNumber == colorNumber);
            if (product == null)
            {
                // A missing color gets an empty ProductData with null fields, never null.
                return new ProductData();
            }
            return product;
        }

        public string GetSAPId(string colorNumber)
        {
            var product = ProductData.FirstOrDefault(c => c.ColorNumber == colorNumber);
            if (product == null)
            {
                // Returns an empty string when nothing matches. A match without a SAPNumber
                // returns null.
                return string.Empty;
            }
            return product.SAPNumber;
        }
    }
    public class ProductData
    {
        public string SAPNumber { get; set; }
        public string BrandName { get; set; }
        public string ProductName { get; set; }
        public string ColorName { get; set; }
        public string ColorNumber { get; set; }
    }
}
