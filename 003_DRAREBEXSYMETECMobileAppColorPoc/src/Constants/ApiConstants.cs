/*
 * Holds string constants for a swatch-order web API: two base addresses and two relative request
 * paths, each as a plain and a _Prd variant.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    public class ApiConstants
    {
        public const string ApiEndpoint = "https://swatch-staging.example/";
        public const string ApiEndpoint_Prd = "https://swatch-production.example/";
        /// <summary>
        /// Relative path with a code query parameter; it has no scheme or host of its own.
        /// </summary>
        public const string SubmitSwatchOrder = "api/SampleToQueue?code=<STAGING_FUNCTION_KEY>";
        public const string SubmitSwatchOrder_Prd = "api/SampleToQueue?code=<PRODUCTION_FUNCTION_KEY>";
    }
}
