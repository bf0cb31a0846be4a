/*
 * Lists, for each data set, a location string and the time it was last saved. It also holds a
 * sync-on-next-load flag and result and message strings.
 */
using System;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class DcpFiles
    {
        public string ColorsDataUrl { get; set; }
        public DateTime ColorsDataLastSaved { get; set; }

        public string RelationsDataUrl { get; set; }
        public DateTime RelationsDataLastSaved { get; set; }

        public string PaintableRoomsDataUrl { get; set; }
        public DateTime PaintableRoomsDataLastSaved { get; set; }

        public string CollectionsDataUrl { get; set; }
        public DateTime CollectionsDataLastSaved { get; set; }

        public string DevicesDataUrl { get; set; }
        public DateTime DevicesDataLastSaved { get; set; }

        public string BlockedTermsDataUrl { get; set; }
        public DateTime BlockedTermsLastSaved { get; set; }

        public string ProductDataUrl { get; set; }
        public DateTime ProductDataLastSaved { get; set; }

        public bool SyncOnNextLoad { get; set; }

        public string Message { get; set; }
        public string Result { get; set; }
    }
}
