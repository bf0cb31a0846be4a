// Stand-in for Xamarin.Forms.Platform.Android's Platform (what LoadApplication sets up to show the app): which page
// is on screen (top popup, else top modal, else the main page, through NavigationPage/TabbedPage/CarouselPage/
// FlyoutPage nesting), Appearing/Disappearing as the shown pages change, and the back button.
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Xamarin.Forms.Platform.Android
{
	public class Platform
	{
		List<Page> _appeared = new List<Page>();
		bool _refreshing;

		internal Platform(Application application)
		{
			Application = application;
		}

		/// <summary>The platform of the app loaded last (LoadApplication).</summary>
		public static Platform Current { get; internal set; }

		public Application Application { get; }

		/// <summary>The page on screen: the top popup, else the innermost current page of the top modal or the main page.</summary>
		public Page ShownPage => PopupNavigation.Instance.PopupStack.LastOrDefault() ?? PageChain().LastOrDefault();

		/// <summary>The pages from the top modal (or the main page) down to the innermost current page.</summary>
		public IReadOnlyList<Page> PageChain()
		{
			var chain = new List<Page>();
			var main = Application.MainPage;
			var page = main?.Navigation.ModalStack.LastOrDefault() ?? main;
			while (page != null && !chain.Contains(page))
			{
				chain.Add(page);
				switch (page)
				{
					case NavigationPage navigationPage:
						page = navigationPage.CurrentPage;
						break;
					case FlyoutPage flyoutPage:
						page = flyoutPage.Detail;
						break;
					case IPageContainer<Page> container:
						page = container.CurrentPage;
						break;
					default:
						page = null;
						break;
				}
			}
			return chain;
		}

		/// <summary>Brings the screen up to date: pages that left get Disappearing, pages that came get Appearing.</summary>
		public void Refresh()
		{
			if (_refreshing || MainLoop.IsInvokeRequired)
				return;
			_refreshing = true;
			try
			{
				var chain = PageChain().ToList();
				if (!chain.SequenceEqual(_appeared))
				{
					var old = _appeared;
					_appeared = chain;
					foreach (var page in old.Where(p => !chain.Contains(p)).Reverse())
						page.SendDisappearing();
					foreach (var page in chain.Where(p => !old.Contains(p)))
						page.SendAppearing();
				}
			}
			finally
			{
				_refreshing = false;
			}
		}

		/// <summary>The back button as the activity hands it on: the top modal (or main page) may handle it;
		/// else a modal is popped. Returns false when nothing handled it (the activity then finishes).</summary>
		public bool SendBackButtonPressed()
		{
			var main = Application.MainPage;
			if (main == null)
				return false;
			var modal = main.Navigation.ModalStack.LastOrDefault();
			var root = modal ?? main;
			if (root.SendBackButtonPressed())
				return true;
			if (modal != null)
			{
				main.Navigation.PopModalAsync();
				return true;
			}
			return false;
		}

		/// <summary>Forgets what was shown and sends Disappearing to the pages on screen (the activity ends).</summary>
		internal void Clear()
		{
			foreach (var page in _appeared.AsEnumerable().Reverse())
				page.SendDisappearing();
			_appeared = new List<Page>();
		}
	}
}
