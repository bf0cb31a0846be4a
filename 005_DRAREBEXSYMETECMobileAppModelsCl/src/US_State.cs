/*
 * Holds a state's name and abbreviation; the constructor takes the abbreviation first, then the
 * name.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class US_State
    {
        public string Name { get; set; }
        public string Abbreviation { get; set; }

        public US_State(string abbreviation, string name)
        {
            Name = name;
            Abbreviation = abbreviation;
        }
    }
}
