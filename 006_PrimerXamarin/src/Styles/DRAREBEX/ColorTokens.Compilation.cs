using Primer.Xamarin.References;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.DRAREBEX
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorTokens : ResourceDictionary
    {
    }
}
