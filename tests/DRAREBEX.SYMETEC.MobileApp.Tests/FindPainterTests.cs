using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.ViewModels;
using Device;
using Xamarin.Essentials;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class FindPainterTests
    {
        static string[] Listed(Phone phone) => ((FindPainterViewModel)phone.CurrentPage.BindingContext).Painters.Select(p => p.Name).ToArray();

        [Fact]
        public void FindPainter_DisclaimerOnce_PostcodeSearchesByDistanceOrExactPostcode_CallAndSmsThePainter()
        {
            var phone = StartTests.PhoneAtHome("Bedroom");

            // the disclaimer comes first
            phone.Do("tap Find a painter");
            Assert.Contains("Painters are independent businesses", phone.Screen);
            phone.Do("tap I agree");
            Assert.IsType<FindPainterPage>(phone.CurrentPage);

            // a postcode of the wrong length: the page's own message, no search
            phone.Do("type Postcode 0600");
            Assert.Contains("Enter a 5-digit postcode", phone.Screen);
            Assert.Empty(Listed(phone));

            // 06000 (19.4326, -99.1332) in the geocoding table: the painters within 25 km, nearest first:
            // 0.43, 3.25, 6.59, 6.86, 10.39 and 12.98 km; the Toluca painter (57.2 km) is left out
            phone.Do("type Postcode 06000");
            Assert.Equal(new[] { "Luis Hernandez Garcia", "Ana Martinez Lopez", "Sofia Gomez Cruz", "Jorge Ramirez Torres", "Elena Vargas Ruiz", "Miguel Flores Diaz" }, Listed(phone));
            Assert.Contains("Painters near 06000", phone.Screen);

            // the call and text actions (their icons) of the first painter
            phone.Do("tap \uE063");
            Assert.Equal("5551234001", PhoneDialer.Requests.Last());
            phone.Do("tap \uE001");
            Assert.Equal("5551234001", Assert.Single(Sms.Requests.Last().Recipients));

            // 50000 is not in the geocoding table: the painters with exactly that postcode
            phone.Do("type Postcode 50000");
            Assert.Equal(new[] { "Ricardo Mendoza Salas" }, Listed(phone));
            phone.Do("type Postcode 99999");
            Assert.Empty(Listed(phone));
            Assert.Contains("No painters found for this postcode", phone.Screen);
            Assert.Empty(phone.Errors);

            // after a restart the disclaimer is not asked again
            var again = new Phone(TextWriter.Null);
            again.Start();
            again.Do("tap Find a painter");
            Assert.IsType<FindPainterPage>(again.CurrentPage);
            Assert.DoesNotContain("Painters are independent businesses", again.Screen);
            Assert.Empty(again.Errors);
        }
    }
}
