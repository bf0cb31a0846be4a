/*
 * Carries a user's private color record as serialized with Newtonsoft.Json, including its owner,
 * QR code identifier and creation, save and retrieval timestamps.
 */
using System;
using Newtonsoft.Json;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class PrivateColor
    {
        public PrivateColor()
        {

        }

        /// <summary>
        /// The JSON names are set explicitly, so the serialized keys are the lowercase id and type.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Guid id { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string type { get; set; }

        public string Number { get; set; }
        public string Name { get; set; }
        public string CollectionCode_ColorCode { get; set; }
        public Guid QrCodeGUID { get; set; }
        public Guid User { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime LastSaved { get; set; }
        public DateTime LastRetrieved { get; set; }
    }
}
