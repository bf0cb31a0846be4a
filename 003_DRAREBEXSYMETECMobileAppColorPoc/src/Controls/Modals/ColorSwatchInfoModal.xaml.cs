/*
 * Code-behind for a popup modal that closes itself when its button is tapped, using the
 * Rg.Plugins.Popup navigation stack.
 */
using System;
using Primer.Xamarin.Components;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ColorSwatchInfoModal : Modal
	{
		public ColorSwatchInfoModal()
		{
			InitializeComponent();
		}

		private void Button_Tapped(object sender, EventArgs e)
		{
			// Removes whichever popup is topmost, which is this modal only if it was the last one
			// pushed.
			PopupNavigation.Instance.PopAsync();
		}
	}
}
