/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
namespace Primer.Xamarin.Styles.Torbetor
{

	public partial class Typography : global::Xamarin.Forms.ResourceDictionary
	{
		public Typography()
		{
			// Loads the XAML-declared entries; without this call the dictionary stays empty.
			InitializeComponent();
		}
	}
}
