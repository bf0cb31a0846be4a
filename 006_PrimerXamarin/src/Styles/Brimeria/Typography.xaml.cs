/*
 * Code-behind that fills a resource dictionary from its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Brimeria
{
	public partial class Typography : global::Xamarin.Forms.ResourceDictionary
	{
		public Typography()
		{
			// Loads the XAML resources; skipping this call leaves the dictionary empty.
			InitializeComponent();
		}
	}
}
