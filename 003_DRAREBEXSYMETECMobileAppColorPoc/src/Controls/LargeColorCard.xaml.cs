/*
 * A Grid-based card control whose content InitializeComponent builds from markup.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    public partial class LargeColorCard : Grid
    {
        public LargeColorCard()
        {
            // Must run before any named child element is used.
            InitializeComponent();
        }
    }
}
