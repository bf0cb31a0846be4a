/*
 * Keeps a fixed country list that the static constructor builds once. Each accessor returns a new
 * list, so callers cannot add entries to the shared list or remove them from it. The Country
 * objects themselves are shared.
 */
using System.Collections.Generic;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public static class CountryArray
    {
        private static List<Country> countries;

        static CountryArray()
        {
            // A capacity of 1 fits the single entry added below. Adding more entries only makes
            // the list grow.
            countries = new List<Country>(1);
            countries.Add(new Country("US", "United States"));
          
        }
        
        /// <summary>
        /// Order follows the list, so Abbreviations()[i] and Names()[i] describe the same country.
        /// </summary>
        public static List<string> Abbreviations()
        {
            return countries.Select(s => s.Abbreviation).ToList();
        }

        public static List<string> Names()
        {
            return countries.Select(s => s.Name).ToList();
        }

        public static List<Country> Countries()
        {
            return countries.ToList();
        }
    }

    public class Country
    {
        public Country(string abbreviation, string name)
        {
           Name = name;
           Abbreviation = abbreviation;
        }
        public string Name { get; set; }
        public string Abbreviation { get; set; }
    }
}
