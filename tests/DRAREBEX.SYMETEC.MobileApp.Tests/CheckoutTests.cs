/*
 * Checks the cart, the shipping form and placing an order by driving the phone and reading what
 * reaches a StandInServer. xUnit makes a new instance for each test, so each gets its own server,
 * its own temporary orders folder and a phone whose cart the constructor fills; Dispose stops the
 * server afterwards. The constructor's order matters: the endpoint variable is set and the
 * process-wide shipping details are cleared before the phone starts, and each cart add is followed
 * by a wait before the next tap.
 */
using System;
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using Plugin.Badge.Abstractions;
using Servers;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    /// <summary>
    /// Cart and checkout (J14, J15) through the phone, with the stand-in order intake started here.
    /// </summary>
    public class CheckoutTests : IDisposable
    {
        readonly StandInServer _Server = new StandInServer();
        /// <summary>
        /// A new GUID per instance ("N" gives 32 hex digits with no dashes) keeps one test's order
        /// files out of another's folder.
        /// </summary>
        readonly string _Folder = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid().ToString("N"));
        readonly Phone _Phone;

        /// <summary>
        /// The app past its first run, with 3 colour swatches of one colour and 2 wet samples of another
        /// in the cart (added as the colour detail adds them), the cart tab shown.
        /// </summary>
        public CheckoutTests()
        {
            // Start returns the server's address, which becomes ORDER_API_ENDPOINT before the
            // phone is started.
            Environment.SetEnvironmentVariable("ORDER_API_ENDPOINT", _Server.Start(_Folder));
            // ShippingInfo.Instance is shared by the whole process, so details typed in an earlier
            // test are cleared here.
            ShippingInfo.Instance.Clear();
            _Phone = StartTests.PhoneAtHome("Living room");
            // These are the first two catalogue colours. The order test shows them as Blush Petal
            // (DRAREBEX1001-1) and Rose Quartz (DRAREBEX1001-2).
            var colors = Globals.DataStore.AllColors.Take(2).Select(c => new ViewColor(c)).ToList();
            CartHelper.AddUpdateColor(colors[0], ProductType.Chips, "FromColorDetail", 3);
            _Phone.Do("wait");
            _Phone.Do("tap View cart");
            // The cart now holds 3 swatches of the first colour and 2 wet samples of the second: 5
            // items on 2 lines.
            CartHelper.AddUpdateColor(colors[1], ProductType.Wet, "FromColorDetail", 2);
            _Phone.Do("wait");
            _Phone.Do("tap Keep browsing");
        }

        public void Dispose() => _Server.Stop();

        /// <summary>Fills the shipping form but for the fields named, then taps Continue.</summary>
        void Ship(params string[] leftOut)
        {
            _Phone.Do("tap Order samples");
            foreach (var field in new[] { "name@example.com ana@example.com", "First name Ana", "Last name Ruiz", "Address Calle 5 12", "City Tlalpan", "State CA", "Postcode 90210" })
                if (!leftOut.Any(field.StartsWith))
                    _Phone.Do("type " + field);
            _Phone.Do("tap Continue");
        }

        [Fact]
        public void Cart_ListsBothColoursWithProductQuantityAndPrice_TotalAndBadge()
        {
            var cart = Assert.IsType<CartPage>(_Phone.CurrentPage);
            var screen = _Phone.Screen;

            // colour swatch 1.99 x 3, wet sample 5.99 x 2
            Assert.Contains("Cart - 5 items", screen);
            Assert.Contains("Product description: Colour swatch" + Environment.NewLine, screen);
            Assert.Contains("Product description: Wet sample" + Environment.NewLine, screen);
            Assert.Contains("<Choose a quantity> 3", screen);
            Assert.Contains("$5.97", screen);
            Assert.Contains("$11.98", screen);
            Assert.Contains("Total" + Environment.NewLine + "$17.95", screen);
            // The tab badge shows the item count, 5, not the number of lines, 2.
            Assert.Equal("5", TabBadge.GetBadgeText(cart));
        }

        [Fact]
        public void ShippingForm_WithAnEmptyRequiredField_ShowsItsMessageAndStays()
        {
            Ship("City");

            Assert.IsType<ShippingInfoPage>(_Phone.CurrentPage);
            Assert.Contains("City is required", _Phone.Screen);
            // Postcode and email were typed, so only the empty field's message may appear.
            Assert.DoesNotContain("Postcode is required", _Phone.Screen);
            Assert.DoesNotContain("Enter a valid email address", _Phone.Screen);
        }

        [Fact]
        public void Order_GoesThroughReviewToConfirmation_TheServerHoldsItAndTheCartIsEmptied()
        {
            Ship();
            Assert.IsType<ReviewOrderPage>(_Phone.CurrentPage);
            // The review shows city, state and postcode as "City, State Postcode".
            Assert.Contains("Tlalpan, CA 90210", _Phone.Screen);
            _Phone.Do("tap Place order");
            _Phone.Do("wait");

            Assert.IsType<OrderConfirmationPage>(_Phone.CurrentPage);
            // Assert.Single requires exactly one order file in this test's orders folder, and
            // returns its path.
            var order = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(_Folder, "orders"))));
            Assert.Contains("\"FirstName\":\"Ana\"", order);
            // A Chips product is sent with Size "ColorSwatch", and the quantity is sent as the
            // string "3".
            Assert.Contains("{\"Name\":\"Blush Petal\",\"Number\":\"DRAREBEX1001-1\",\"Size\":\"ColorSwatch\",\"Quantity\":\"3\"", order);
            Assert.Contains("{\"Name\":\"Rose Quartz\",\"Number\":\"DRAREBEX1001-2\",\"Size\":\"Wet\",\"Quantity\":\"2\"", order);
            // A successful order empties the in-memory order.
            Assert.Empty(Globals.DataStore.CurrentOrder.OrderColors);

            _Phone.Do("tap Back to home");
            _Phone.Do("tap MainCart");
            Assert.Contains("Your cart is empty", _Phone.Screen);
            // An empty cart leaves the badge text as an empty string, not "0".
            Assert.Equal("", TabBadge.GetBadgeText(_Phone.CurrentPage));
        }

        [Fact]
        public void Order_WithTheServerStopped_ShowsTheErrorPopupAndKeepsTheCart()
        {
            // The server is stopped before the order is placed, so placing it fails.
            _Server.Stop();
            Ship();
            _Phone.Do("tap Place order");
            _Phone.Do("wait");

            Assert.Contains("Order failed", _Phone.Screen);
            // The count is of order lines (2), not items (5), so the cart is kept as it was.
            Assert.Equal(2, Globals.DataStore.CurrentOrder.OrderColors.Count);
            Assert.Empty(Directory.GetFiles(Path.Combine(_Folder, "orders")));
        }
    }
}
