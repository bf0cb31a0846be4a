/*
 * Describes one photo: its ID, description, two image URLs, the RoomID it belongs to, display
 * order, an active flag and last update time.
 */
using System;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Photo
    {
        public int PhotoID { get; set; }
        public string Description { get; set; }
        public string DisplayImageUrl { get; set; }
        public string ImageForColorUrl { get; set; }
        public int RoomID { get; set; }
        public int DisplayOrder { get; set; }
        public bool Active { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
