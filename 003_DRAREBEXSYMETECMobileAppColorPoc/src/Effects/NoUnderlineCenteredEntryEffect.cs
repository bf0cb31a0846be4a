using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Effects
{
    public class NoUnderlineCenteredEntryEffect : RoutingEffect
    {
        /// <summary>
        /// Built with nameof, so the id reads "DRAREBEX.NoUnderlineCenteredEntryEffect" and follows
        /// a rename of the class.
        /// </summary>
        public NoUnderlineCenteredEntryEffect() : base($"{nameof(DRAREBEX)}.{nameof(NoUnderlineCenteredEntryEffect)}")
        {
        }
    }
}
