using Primer.Xamarin.References;

using Xamarin.Forms;

namespace Primer.Xamarin.Styles.DRAREBEX
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorTokens : ResourceDictionary
    {
    }
}
