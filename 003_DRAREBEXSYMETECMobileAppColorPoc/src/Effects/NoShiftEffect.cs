/*
 * Attaches the platform effect registered as DRAREBEX.NoShiftEffect; it carries no settings.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Effects
{
    public class NoShiftEffect : RoutingEffect
    {
        public NoShiftEffect() : base("DRAREBEX.NoShiftEffect")
        {
        }
    }
}
