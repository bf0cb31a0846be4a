using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Newtonsoft.Json;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Services
{
    /// <summary>
    /// Sends a sample order, the shipping details and the lines of the current order, to the
    /// order intake.
    /// </summary>
    public static class NorbenexCheckoutService
    {
        /// <summary>
        /// The intake's base address is ORDER_API_ENDPOINT when set, otherwise ApiEndpoint. True
        /// only when the server takes the order; an unreachable server counts as a refusal.
        /// </summary>
        public static async Task<bool> Checkout(ShippingInfo shippingInfo)
        {
            var form = new ColorSwatchForm(shippingInfo)
            {
                Swatches = Globals.DataStore.CurrentOrder.OrderColors.Select(c =>
                {
                    var rgb = Globals.DataStore.AllColors?.FirstOrDefault(a => a.ColorNumber == c.ColorNumber)?.RGB;
                    return new ColorSwatch
                    {
                        Name = c.ColorName,
                        Number = c.ColorNumber,
                        Size = c.ProductType.ToString(),
                        Quantity = c.Quantity.ToString(),
                        R = rgb?.R.ToString(),
                        G = rgb?.G.ToString(),
                        B = rgb?.B.ToString()
                    };
                }).ToList()
            };
            string serverUrl = Environment.GetEnvironmentVariable("ORDER_API_ENDPOINT") ?? ApiConstants.ApiEndpoint;
            try
            {
                var response = await APIHelper.ProcessAPIResponseAsync(serverUrl, ApiConstants.SubmitSwatchOrder, JsonConvert.SerializeObject(form));
                return response.IsSuccessStatusCode;
            }
            catch (HttpRequestException ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, nameof(NorbenexCheckoutService));
                return false;
            }
        }
    }
}
