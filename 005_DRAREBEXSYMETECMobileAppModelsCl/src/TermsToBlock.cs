/*
 * Holds a list of forbidden words, created empty with each instance.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class TermsToBlock
    {
        public List<string> ForbiddenWords = new List<string>();
    }
}
