/*
 * Resource dictionary whose entries come from its paired XAML, loaded when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.DRAREBEX
{
    public partial class ColorTokens : ResourceDictionary
    {
        public ColorTokens()
        {
            InitializeComponent();
        }
    }
}
