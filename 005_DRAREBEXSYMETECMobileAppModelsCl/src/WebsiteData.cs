/*
 * Groups four data URLs, each paired with the time it was last saved, plus a Message and a Result.
 * URLs start empty, times start at DateTime.MinValue so any real save time compares later, and
 * Result starts as "OK".
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using System;
using System.Xml.Serialization;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class WebsiteData
    {
        public string ColorsLiteDataUrl = string.Empty;
        public DateTime ColorsLiteDataLastSaved = DateTime.MinValue;
        public string IntensityDataUrl = string.Empty;
        public DateTime IntensityDataLastSaved = DateTime.MinValue;
        public string SimilarDataUrl = string.Empty;
        public DateTime SimilarDataLastSaved = DateTime.MinValue;
        public string CombinationsDataUrl = string.Empty;
        public DateTime CombinationsDataLastSaved = DateTime.MinValue;
        public string Message = string.Empty;
        public string Result = "OK";

        public WebsiteData()
        {
        }
    }
}
