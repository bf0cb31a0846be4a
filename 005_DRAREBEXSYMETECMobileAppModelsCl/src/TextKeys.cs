/*
 * Holds string-to-string text entries in a dictionary created empty per instance.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class TextKeys
    {
        public Dictionary<string, string> LanguageText = new Dictionary<string, string>();
    }
}
