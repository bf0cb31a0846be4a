/*
 * Keeps one fixed list of the fifty US states plus DC as code and name pairs, and exposes only
 * their two-letter codes. The static constructor fills the list before the first call to
 * Abbreviations, so callers need no set-up call.
 */
using System.Collections.Generic;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    /// <summary>
    /// The fixed list of US states (with DC), built once when the class is first used.
    /// </summary>
    public static class StateArray
    {
        /// <summary>
        /// Filled once by the static constructor and not changed afterwards by this class; it holds
        /// 51 entries.
        /// </summary>
        private static List<US_State> states;

        /// <summary>
        /// The order of the Add calls is the order Abbreviations returns, which is alphabetical by
        /// full name, not by code. For example, "AL" (Alabama) comes before "AK" (Alaska), and "DC"
        /// sits between "DE" and "FL".
        /// </summary>
        static StateArray()
        {
            states = new List<US_State>();
            states.Add(new US_State("AL", "Alabama"));
            states.Add(new US_State("AK", "Alaska"));
            states.Add(new US_State("AZ", "Arizona"));
            states.Add(new US_State("AR", "Arkansas"));
            states.Add(new US_State("CA", "California"));
            states.Add(new US_State("CO", "Colorado"));
            states.Add(new US_State("CT", "Connecticut"));
            states.Add(new US_State("DE", "Delaware"));
            states.Add(new US_State("DC", "District of Columbia"));
            states.Add(new US_State("FL", "Florida"));
            states.Add(new US_State("GA", "Georgia"));
            states.Add(new US_State("HI", "Hawaii"));
            states.Add(new US_State("ID", "Idaho"));
            states.Add(new US_State("IL", "Illinois"));
            states.Add(new US_State("IN", "Indiana"));
            states.Add(new US_State("IA", "Iowa"));
            states.Add(new US_State("KS", "Kansas"));
            states.Add(new US_State("KY", "Kentucky"));
            states.Add(new US_State("LA", "Louisiana"));
            states.Add(new US_State("ME", "Maine"));
            states.Add(new US_State("MD", "Maryland"));
            states.Add(new US_State("MA", "Massachusetts"));
            states.Add(new US_State("MI", "Michigan"));
            states.Add(new US_State("MN", "Minnesota"));
            states.Add(new US_State("MS", "Mississippi"));
            states.Add(new US_State("MO", "Missouri"));
            states.Add(new US_State("MT", "Montana"));
            states.Add(new US_State("NE", "Nebraska"));
            states.Add(new US_State("NV", "Nevada"));
            states.Add(new US_State("NH", "New Hampshire"));
            states.Add(new US_State("NJ", "New Jersey"));
            states.Add(new US_State("NM", "New Mexico"));
            states.Add(new US_State("NY", "New York"));
            states.Add(new US_State("NC", "North Carolina"));
            states.Add(new US_State("ND", "North Dakota"));
            states.Add(new US_State("OH", "Ohio"));
            states.Add(new US_State("OK", "Oklahoma"));
            states.Add(new US_State("OR", "Oregon"));
            states.Add(new US_State("PA", "Pennsylvania"));
            states.Add(new US_State("RI", "Rhode Island"));
            states.Add(new US_State("SC", "South Carolina"));
            states.Add(new US_State("SD", "South Dakota"));
            states.Add(new US_State("TN", "Tennessee"));
            states.Add(new US_State("TX", "Texas"));
            states.Add(new US_State("UT", "Utah"));
            states.Add(new US_State("VT", "Vermont"));
            states.Add(new US_State("VA", "Virginia"));
            states.Add(new US_State("WA", "Washington"));
            states.Add(new US_State("WV", "West Virginia"));
            states.Add(new US_State("WI", "Wisconsin"));
            states.Add(new US_State("WY", "Wyoming"));
        }

        /// <summary>
        /// Builds a new list on each call, so a caller that edits the result does not alter the
        /// stored states. The first code is "AL" and the last is "WY".
        /// </summary>
        public static List<string> Abbreviations()
        {
            return states.Select(s => s.Abbreviation).ToList();
        }
    }
}
