/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TorbetorStyle : ResourceDictionary
	{
		/// <summary>
		/// Without InitializeComponent the dictionary stays empty.
		/// </summary>
		public TorbetorStyle() => InitializeComponent();
	}
}
