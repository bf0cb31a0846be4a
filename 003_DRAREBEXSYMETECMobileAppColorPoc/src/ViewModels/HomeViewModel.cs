/*
 * Drives the home screen. The constructor builds six navigation cards, each with a localized
 * title, an icon glyph and theme colors. Each card's command pushes a page and then sends an
 * analytics event. After the cards, the constructor starts loading the feature toggles, builds the
 * trend cards from the data store's colour groupings, and shows the current project's name and
 * icon. The project display is refreshed whenever the user's ProjectType changes.
 * Globals.DataStore is the shared state that most handlers read, so it must be populated before
 * this view model is constructed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using MvvmHelpers;
using Primer.Xamarin.Helpers;
using Xamarin.Essentials;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Collections;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
	public class HomeViewModel : ViewModelBase
	{
		/// <summary>
		/// Empty until SetUpTrendCards swaps in a new collection during construction, and it stays
		/// empty if GetTrends finds nothing to show.
		/// </summary>
		public ObservableRangeCollection<CollectionCardViewModel> TrendCards { get; set; } = new ObservableRangeCollection<CollectionCardViewModel>();

		/// <summary>
		/// Order matters: the card view models exist before any toggle or project data is applied,
		/// and the ProjectTypeChanged subscription is added only after the first SetCurrentProject
		/// call.
		/// </summary>
		public HomeViewModel()
		{
			// Init cards
			BrowseAllHomeCardVM = new HomeCardViewModel(TranslateExtension.GetValue("HomePage_All"), new Command(OnBrowseClicked, AllowNavigation), "\uE00D", StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard4BackgroundColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard4BorderColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard4IconColor));
			// Every card command is gated by the inherited AllowNavigation predicate. The theme
			// slot numbers do not follow the property order: Match uses Card1 colours, Collections
			// Card2, Quiz Card3 and Browse All Card4.
			MatchHomeCardVM = new HomeCardViewModel(TranslateExtension.GetValue("HomePage_MatchColor"), new Command(OnMatchClicked, AllowNavigation), "\uE012", StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard1BackgroundColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard1BorderColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard1IconColor));
			CollectionsHomeCardVM = new HomeCardViewModel(TranslateExtension.GetValue("HomePage_Collections"), new Command(OnColletionsClicked, AllowNavigation), "\uE061", StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2BackgroundColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2BorderColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2IconColor));
			QuizHomeCardVM = new HomeCardViewModel(TranslateExtension.GetValue("HomePage_Personal"), new Command(OnPersonalColorClicked, AllowNavigation), "\uE039", StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard3BackgroundColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard3BorderColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard3IconColor));
			// Find a Painter and Paint Calculator reuse the Card2 colours and pass an extra
			// localized subtitle as the last argument.
			FindAPainterCardVM = new HomeCardViewModel(TranslateExtension.GetValue("HomePage_FindPainter"), new Command(OnFindPainterClicked, AllowNavigation), "\uE057", StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2BackgroundColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2BorderColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2IconColor), TranslateExtension.GetValue("HomePage_FindPainterText"));
			PaintCalculatorCardVM = new HomeCardViewModel(TranslateExtension.GetValue("HomePage_PaintCalculator"), new Command(OnPaintCalculatorClicked, AllowNavigation), "\uE02F", StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2BackgroundColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2BorderColor), StyleHelper.TryGetColor(ThemeOverrideConstants.AppHomeCard2IconColor), TranslateExtension.GetValue("HomePage_PaintCalculatorText"));

			// Set feature toggles
			SetupFeatures();

			// Trend cards
			SetUpTrendCards();

			// Project Info
			SetCurrentProject();

			// Listen for project set changes
			Globals.DataStore.UserInfo.ProjectTypeChanged += (sender, e) => SetCurrentProject();
		}

		public HomeCardViewModel BrowseAllHomeCardVM { get; set; }
		public HomeCardViewModel MatchHomeCardVM { get; set; }
		public HomeCardViewModel CollectionsHomeCardVM { get; set; }
		public HomeCardViewModel QuizHomeCardVM { get; set; }
		public HomeCardViewModel FindAPainterCardVM { get; set; }
		public HomeCardViewModel PaintCalculatorCardVM { get; set; }

        #region CurrentProject
        private string _CurrentProjectIcon;
		public string CurrentProjectIcon
		{
			get
			{
				return _CurrentProjectIcon;
			}
			set
			{
				_CurrentProjectIcon = value;
				OnPropertyChanged(nameof(CurrentProjectIcon));
			}
		}

		private string _CurrentProjectName;

		public string CurrentProjectName
		{
			get
			{
				return _CurrentProjectName;
			}
			set
			{
				_CurrentProjectName = value;
				OnPropertyChanged(nameof(CurrentProjectName));
			}
		}

		/// <summary>
		/// Compares ProjectType with the white-label default room type. On a match it shows the
		/// localized default name and a fixed glyph; otherwise the name and icon come from
		/// AppConstants for that type. A null UserInfo yields a null ProjectType, which enters the
		/// same comparison.
		/// </summary>
		private void SetCurrentProject()
		{
			CurrentProjectName = Globals.DataStore.UserInfo?.ProjectType != WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType ? AppConstants.GetRoomName(Globals.DataStore.UserInfo?.ProjectType) : TranslateExtension.GetValue("RoomName_Default");
			CurrentProjectIcon = Globals.DataStore.UserInfo?.ProjectType != WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType ? AppConstants.GetRoomIcon(Globals.DataStore.UserInfo?.ProjectType) : "\uE05F";
		}

		/// <summary>
		/// Creates a new Command on every read of the property.
		/// </summary>
		public Command SetProject => new Command(OnSetProject);

		/// <summary>
		/// The analytics event is sent only after the awaited push finishes, so it records the
		/// ProjectType held at that moment. A null or empty type is logged as "All".
		/// </summary>
		public async void OnSetProject()
		{
			await RunTask(PushToPage(new SetProjectPage(false)), true, true);
            if (string.IsNullOrEmpty(Globals.DataStore.UserInfo.ProjectType))
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "SetProject", "All" });
            }
            else
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "SetProject", Globals.DataStore.UserInfo.ProjectType });
            }
		}
        #endregion

        #region ClickEvents

        async void OnMatchClicked()
		{
			await PushToPage(new MatchPage());
            DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "MatchColor" });
		}

		/// <summary>
		/// GetTrends serves only as a guard here: when it returns null, no page is pushed, but the
		/// analytics event is still sent.
		/// </summary>
		async void OnColletionsClicked()
		{
			var trends = GetTrends();

			if(trends != null) {

				// The pager receives every curated collection in its stored order, with the Trends
				// grouping appended as the last page.
				var pages = new List<CuratedCollection>();
				foreach (CuratedCollection c in Globals.DataStore.ColorGroupings.CuratedCollections)
				{
					pages.Add(c);
				}

				pages.Add(Globals.DataStore.ColorGroupings.Trends);

				await RunTask(PushToPage(new CuratedCollectionPage(pages, "Get Inspired")));
			}

            DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "InspirationalCollections" });
		}

        /// <summary>
        /// Picks which grouping feeds the home trend cards. If the first curated collection is
        /// empty and Trends has children (for example 3), the result is Trends. If the first
        /// curated collection has children and Trends has none, the result is that first
        /// collection. If both have children, the result is Styles. If both are empty, the result
        /// is null. First() throws when CuratedCollections has no items.
        /// </summary>
        private CuratedCollection GetTrends()
        {
            CuratedCollection trends = null;

            if (Globals.DataStore.ColorGroupings.CuratedCollections.First().Children.Count == 0 && Globals.DataStore.ColorGroupings.Trends.Children.Count > 0)
            {
                trends = Globals.DataStore.ColorGroupings.Trends;
            }

            else if (Globals.DataStore.ColorGroupings.CuratedCollections.First().Children.Count > 0 && Globals.DataStore.ColorGroupings.Trends.Children.Count == 0)
            {
				trends = Globals.DataStore.ColorGroupings.CuratedCollections.First();
			}

			else if (Globals.DataStore.ColorGroupings.CuratedCollections.Count > 0 && Globals.DataStore.ColorGroupings.Trends.Children.Count > 0)
			{
				trends = Globals.DataStore.ColorGroupings.Styles;
			}
            
			return trends;
		}

		async void OnPersonalColorClicked()
		{
            await PushToPage(new VirtualConsultPage());
            DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "PersonalColorFinder" });
		}

		async void OnFindPainterClicked()
		{
			await PushToPage(new FindPainterPage());
            DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_clicked", new List<string>() { "FromHome" });
		}

        public Command PaintCalculatorClicked => new Command(OnPaintCalculatorClicked);

        /// <summary>
        /// The paint-calculator start event carries the raw ProjectType, which may be null or
        /// empty, unlike OnSetProject, which substitutes "All".
        /// </summary>
        async void OnPaintCalculatorClicked()
		{
            await RunTask(PushToPage(new SetRoomDimensionsPage()));
            DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_clicked", new List<string>() { "FromHome" });
            DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_start", new List<string>() { Globals.DataStore.UserInfo.ProjectType });
		}

		async void OnBrowseClicked()
		{
			await RunTask(PushToPage(new ColorFamilyPage()));
            DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "BrowseAll" });
		}
		#endregion

		#region Trend Cards
		/// <summary>
		/// Children are ordered by DisplayOrder ascending, and each one is wrapped with the flag
		/// true and the "FromHome" source tag before the collection is assigned in a single step.
		/// </summary>
		void SetUpTrendCards()
        {
            var trends = GetTrends();

            if (trends != null)
            {
				var cards = new ObservableRangeCollection<CollectionCardViewModel>();
                foreach (var child in trends?.Children.OrderBy(x => x.DisplayOrder))
                {
                    cards.Add(new CollectionCardViewModel(child, true, "FromHome"));
                }

				TrendCards = cards;
            }
        }
		#endregion

        #region Sample Info
        public Command SampleInfoCommand => new Command(OnSampleInfoClicked);

        /// <summary>
        /// Opens the sample modal with an empty first argument and the "FromHome" source tag, then
        /// logs the click.
        /// </summary>
        void OnSampleInfoClicked()
        {
            ProductHelper.ShowSampleModal(string.Empty, "FromHome");
            DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "SampleInfo" });
        }
        #endregion

		public Command MagazineCommand => new Command(OnMagazineClicked);

        /// <summary>
        /// Opens the localized magazine URL in a modal web view rather than pushing it onto the
        /// navigation stack.
        /// </summary>
        async void OnMagazineClicked()
        {
			await NavigationHelper.PushModalAsync(new WebViewPage(TranslateExtension.GetValue("URL_Magazine")));
            DependencyService.Get<IAnalyticsManager>().SendEvent("home_card_clicked", new List<string>() { "Magazine" });
        }


        #region Feature Toggling

        /// <summary>
        /// Each toggle stays null until SetupFeatures has awaited its lookup, so bindings must
        /// tolerate a null feature at first.
        /// </summary>
        private IFeature<bool> _ShowHeaderBanner;

        public IFeature<bool> ShowHeaderBanner
        {
            get => _ShowHeaderBanner;
            set => SetProperty(ref _ShowHeaderBanner, value);
        }

        private IFeature<bool> _ShowBackgroundImage;

        public IFeature<bool> ShowBackgroundImage
        {
            get => _ShowBackgroundImage;
            set => SetProperty(ref _ShowBackgroundImage, value);
        }

        private IFeature<bool> _ShowHomepageTrends;

        public IFeature<bool> ShowHomepageTrends
        {
            get => _ShowHomepageTrends;
            set => SetProperty(ref _ShowHomepageTrends, value);
        }

        private IFeature<bool> _ShowHomepageSampleInfoBtn;

        public IFeature<bool> ShowHomepageSampleInfoBtn
        {
            get => _ShowHomepageSampleInfoBtn;
            set => SetProperty(ref _ShowHomepageSampleInfoBtn, value);
        }

        /// <summary>
        /// Null-safe view of the sample-info toggle. It has no backing field, so SetupFeatures
        /// raises its change notification by hand right after the toggle is set.
        /// </summary>
        public bool IsHomepageSampleInfoBtnVisible
        {
            get
            {
                if (ShowHomepageSampleInfoBtn != null && ShowHomepageSampleInfoBtn.Value)
                {
                    return true;
                }

                return false;
            }
        }

        private IFeature<bool> _ShowHomepageContentBtn;

        public IFeature<bool> ShowHomepageContentBtn
        {
            get => _ShowHomepageContentBtn;
            set => SetProperty(ref _ShowHomepageContentBtn, value);
        }

        private IFeature<bool> _ShowHomepageBtnImages;

        public IFeature<bool> ShowHomepageBtnImages
        {
            get => _ShowHomepageBtnImages;
            set => SetProperty(ref _ShowHomepageBtnImages, value);
        }

        private IFeature<bool> _ShowFindPainter;
        /// <summary>
        /// Unlike the toggles above, which go through SetProperty, this setter raises
        /// PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public IFeature<bool> ShowFindPainter
		{
			get => _ShowFindPainter;
			set
			{
				_ShowFindPainter = value;
				OnPropertyChanged(nameof(ShowFindPainter));
			}
		}

        private IFeature<bool> _ShowPaintCalculator;
        public IFeature<bool> ShowPaintCalculator
        {
            get => _ShowPaintCalculator;
            set
            {
                _ShowPaintCalculator = value;
                OnPropertyChanged(nameof(ShowPaintCalculator));
            }
        }

        /// <summary>
        /// Fixed at false; nothing here ever changes it.
        /// </summary>
        public bool ShowTools => false;

        /// <summary>
        /// Because this is async void, the constructor continues without waiting. The toggles are
        /// fetched one after another, and each assignment notifies bindings, so the UI updates as
        /// each value arrives. An exception from any lookup is not observed by the constructor.
        /// </summary>
        private async void SetupFeatures()
        {
            ShowHeaderBanner = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHeaderBanner);
            ShowBackgroundImage = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowBackgroundImage);
            ShowHomepageTrends = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHomepageTrends);
            ShowHomepageSampleInfoBtn = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHomepageSampleInfoBtn);
            // Must follow the assignment above, since the computed property reads
            // ShowHomepageSampleInfoBtn.
            OnPropertyChanged(nameof(IsHomepageSampleInfoBtnVisible));
            ShowHomepageContentBtn = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHomepageContentBtn);
            ShowHomepageBtnImages = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHomepageBtnImages);
			ShowFindPainter = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowFindPainter);
            ShowPaintCalculator = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowPaintCalculator);
        }
        #endregion
    }
}
