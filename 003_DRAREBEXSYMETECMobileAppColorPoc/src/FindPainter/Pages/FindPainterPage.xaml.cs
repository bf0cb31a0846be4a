/*
 * Runs the painter search screen: it creates its own view model, starts its loading on Android at
 * construction and on iOS each time the page appears, and runs the search command on submit or
 * when the text is cleared.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.ViewModels;
using System;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.Pages
{
	public partial class FindPainterPage : DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.BasePage
	{
		public FindPainterPage()
		{
			InitializeComponent();

			BindingContext = new FindPainterViewModel();

			// This call is not awaited, so the constructor returns before loading finishes.
			if (Device.RuntimePlatform == Device.Android)
			{
				(BindingContext as FindPainterViewModel)?.OnAppearingAsync();
			}
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			if (Device.RuntimePlatform == Device.iOS)
			{
				await (BindingContext as FindPainterViewModel)?.OnAppearingAsync();
			}
		}

		void SearchBarSearchButtonPressed(object sender, EventArgs e)
		{
			(BindingContext as FindPainterViewModel)?.SearchCommand?.Execute(null);
		}

		void SearchBarTextChanged(object sender, TextChangedEventArgs e)
		{
			// Only an emptied box searches here; other typing waits for the search button.
			if (string.IsNullOrEmpty(e.NewTextValue))
			{
				(BindingContext as FindPainterViewModel)?.SearchCommand?.Execute(null);
			}
		}
	}
}
