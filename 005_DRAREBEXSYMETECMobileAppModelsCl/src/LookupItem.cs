/*
 * An ID paired with a Value string and a DcpValue string.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class LookupItem
    {
        public int ID { get; set; }
        public string Value { get; set; }
        public string DcpValue { get; set; }
    }
}
