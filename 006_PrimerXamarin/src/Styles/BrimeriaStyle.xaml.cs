/*
 * Backs a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BrimeriaStyle : ResourceDictionary
	{
		public BrimeriaStyle()
		{
            // Loads the entries declared in the paired XAML; without it the dictionary stays
            // empty.
            InitializeComponent();
        }
	}
}
