/*
 * Code-behind for a card view whose content comes from compiled XAML, adding no behavior.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CollectionCard : ContentView
	{
		public CollectionCard()
		{
			// Builds the XAML-declared elements; named elements stay null until this call runs.
			InitializeComponent();
		}
	}
}
