/*
 * Holds a painter's details: a first name, two family names, phone, occupation, full address with
 * state and zip code, nullable latitude and longitude, and certification and insurance flags.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Painter
    {
        public string FirstName { get; set; }
        public string FatherLastName { get; set; }
        public string MotherLastName { get; set; }
        public string PhoneNumber { get; set; }
        public string Occupation { get; set; }
        public string FullAddress { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public bool CertifiedPainter { get; set; }
        public bool PainterInsurance { get; set; }
    }
}
