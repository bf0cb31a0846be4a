/*
 * Pairs a color ID with its color card text inside a collection record.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class CollectionColor
    {
        public int ColorID { get; set; }
        public string ColorCard { get; set; }
    }
}
