/*
 * Maps one color number to a list of related color strings.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorRelation
    {
        public string ColorNumber;
        public List<string> Colors = new List<string>();
    }
}
