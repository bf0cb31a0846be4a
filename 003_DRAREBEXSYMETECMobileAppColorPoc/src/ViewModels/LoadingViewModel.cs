/*
 * Runs the app's startup loading sequence and the first-run onboarding carousel. InitializeApp
 * starts a chain in which each step updates the progress and message, loads one kind of data into
 * Globals.DataStore through the shared FileSync, and then calls the next step: remote config,
 * analytics, file sync, rooms, painters, colors, collections, collection images, room images,
 * relations, and finally FinishLoading. Most data steps run on their own background thread. Each
 * one polls every three seconds until its store value is non-null or every file reports saved,
 * then hands the next step to the main thread. FinishLoading opens the tab page and, for a
 * starting user, shows the carousel modal bound to this same view model. The carousel commands
 * move through the cards and end by swapping the modal for SetProjectPage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DRAREBEX.Mobile.FeatureToggling.Implementation;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Welcome;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using Plugin.StoreReview;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using FeaturesLoader = DRAREBEX.Mobile.FeatureToggling.Implementation.FeaturesLoader;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class LoadingViewModel : ViewModelBase
    {
        /// <summary>
        /// Step tag passed to each onboarding card along with its image. The order Create, Name,
        /// Own matches carousel positions 0, 1 and 2.
        /// </summary>
        public enum CarouselStep : int
        {
            Create,
            Name,
            Own
        }

        /// <summary>
        /// Builds exactly three cards, so the last index is 2. AdvanceCarousel and SkipCarousel use
        /// Count - 1 as the last card, and UpdateCarouselText has text only for positions 0 to 2,
        /// so all of them must stay in step if cards are added.
        /// </summary>
        public LoadingViewModel()
        {
            OnboardingScreensList = new ObservableCollection<WelcomeScreenCardViewModel>
            {
                new WelcomeScreenCardViewModel(AppConstants.WelcomeAppInstructions_Step1Image.GetImage(), CarouselStep.Create),
                new WelcomeScreenCardViewModel(AppConstants.WelcomeAppInstructions_Step2Image.GetImage(), CarouselStep.Name),
                new WelcomeScreenCardViewModel(AppConstants.WelcomeAppInstructions_Step3Image.GetImage(), CarouselStep.Own)
            };
        }

        private ContentPage _NextPage;

        public string SplashBackground
        {
            get { return AppConstants.LoadingSplashImage.GetImage(); }
        }

        public string SplashLogo
        {
            get { return AppConstants.AppLogo.GetImage(); }
        }

        /// <summary>
        /// Fixed logo size for the splash view to bind to; it does not depend on the image returned
        /// by SplashLogo.
        /// </summary>
        public double SplashLogoHeightRequest
        {
            get { return 150; }
        }

        public double SplashLogowidthRequest
        {
            get { return 319; }
        }

        /// <summary>
        /// Each read returns a new Command wrapping AdvanceCarousel. Nothing is cached, so binding
        /// the property twice gives two separate instances.
        /// </summary>
        public Command CarouselNextCommand
        {
            get { return new Command(AdvanceCarousel); }
        }

        /// <summary>
        /// Refreshes the text for the current card, then either ends the carousel on the last card
        /// or moves forward one. For example, with three cards at position 0, the check 0 == 2
        /// fails, so position becomes 1, and the CarouselPosition setter refreshes the text again
        /// for the second card.
        /// </summary>
        void AdvanceCarousel()
        {
            UpdateCarouselText();

            if (_CarouselPosition == OnboardingScreensList.Count - 1)
            {
                SkipCarousel();
                return;
            }

            // Uses the property rather than the field so that the setter updates the text and
            // raises the change notification the view binds to.
            if (_CarouselPosition < OnboardingScreensList.Count - 1)
            {
                CarouselPosition += 1;
            }
        }

        public Command CarouselSkipCommand
        {
            get { return new Command(SkipCarousel); }
        }

        /// <summary>
        /// Ends onboarding at most once. The _LoadedWelcomeScreen flag makes repeated taps, or a
        /// skip followed by a finish, do nothing after the first. PopModal removes the carousel
        /// pushed in FinishLoading before the project setup modal is pushed.
        /// </summary>
        void SkipCarousel()
        {
            if (!_LoadedWelcomeScreen)
            {
                PopModal();

                var setProjectModal = new SetProjectPage(true);

                PushModal(setProjectModal);

                // The analytics event tells a full run through the cards apart from an early skip.
                // Reaching the last index (2 of 3) counts as finishing; any earlier position
                // counts as skipping.
                if (_CarouselPosition == OnboardingScreensList.Count - 1)
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("welcome_instructions_finish");
                }
                else
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("welcome_instructions_skip");
                }
            }

            _LoadedWelcomeScreen = true;
        }

        /// <summary>
        /// Maps the carousel position to translated heading, description and button text. Positions
        /// outside 0 to 2 leave the previous text unchanged. The last card hides Skip and shows the
        /// get-started label instead of Next.
        /// </summary>
        void UpdateCarouselText()
        {
            switch (_CarouselPosition)
            {
                case 0:
                    Heading = TranslateExtension.GetValue("Welcome_AppInstructions_Step1_Title");
                    Description = TranslateExtension.GetValue("Welcome_AppInstructions_Step1_Description");
                    ButtonText = TranslateExtension.GetValue("Welcome_AppInstructions_Next");
                    IsSkipVisible = true;
                    break;
                case 1:
                    Heading = TranslateExtension.GetValue("Welcome_AppInstructions_Step2_Title");
                    Description = TranslateExtension.GetValue("Welcome_AppInstructions_Step2_Description");
                    ButtonText = TranslateExtension.GetValue("Welcome_AppInstructions_Next");
                    IsSkipVisible = true;
                    break;
                case 2:
                    Heading = TranslateExtension.GetValue("Welcome_AppInstructions_Step3_Title");
                    Description = TranslateExtension.GetValue("Welcome_AppInstructions_Step3_Description");
                    ButtonText = TranslateExtension.GetValue("ButtonText_GetStarted");
                    IsSkipVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Heading, Description, ButtonText and IsSkipVisible are only written by
        /// UpdateCarouselText, and each raises its own change notification for the carousel page.
        /// </summary>
        public string Heading
        {
            get
            {
                return _Heading;
            }
            set
            {
                _Heading = value;
                OnPropertyChanged("Heading");
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                OnPropertyChanged("Description");
            }
        }

        public string ButtonText
        {
            get
            {
                return _ButtonText;
            }
            set
            {
                _ButtonText = value;
                OnPropertyChanged("ButtonText");
            }
        }

        public bool IsSkipVisible
        {
            get
            {
                return _IsSkipVisible;
            }
            set
            {
                _IsSkipVisible = value;
                OnPropertyChanged("IsSkipVisible");
            }
        }

        /// <summary>
        /// Status text shown during loading. Each step sets it before starting its work, and the
        /// image steps rewrite it with an "x of y" count.
        /// </summary>
        public string LoadingMessage
        {
            get
            {
                return _LoadingMessage;
            }
            set
            {
                _LoadingMessage = value;
                OnPropertyChanged("LoadingMessage");
            }
        }

        string _LoadingMessage;

        /// <summary>
        /// Setting this also raises HasError, because HasError is computed and has no setter of its
        /// own. Steps set the message after repeated failures and clear it to empty when they
        /// succeed.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                _ErrorMessage = value;
                OnPropertyChanged("ErrorMessage");
                OnPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// Starts empty so that HasError is false before any loading step runs.
        /// </summary>
        string _ErrorMessage = string.Empty;

        public bool HasError
        {
            // Compares against the empty string, so any non-empty message, including whitespace,
            // counts as an error.
            get { return ErrorMessage != ""; }
        }

        public string ImagesCountMessage
        {
            get
            {
                return _ImagesCountMessage;
            }
            set
            {
                _ImagesCountMessage = value;
                OnPropertyChanged("ImagesCountMessage");
            }
        }

        string _ImagesCountMessage;

        /// <summary>
        /// Fraction of loading done. It starts at 0.05 in InitializeApp and reaches 1 in
        /// FinishLoading, with each step writing its own fixed value along the way.
        /// </summary>
        public double LoadingProgress
        {
            get { return _LoadingProgress; }
            set
            {
                _LoadingProgress = value;
                OnPropertyChanged("LoadingProgress");
            }
        }

        bool _IsFinishedDownloading;
        string _Heading;
        string _Description;
        string _ButtonText;
        bool _IsSkipVisible;
        double _LoadingProgress;

        public ObservableCollection<WelcomeScreenCardViewModel> OnboardingScreensList
        {
            get;
            set;
        }

        /// <summary>
        /// Setting the position always refreshes the carousel text before notifying the view. This
        /// keeps the heading and buttons matched to the card the view will show.
        /// </summary>
        public int CarouselPosition
        {
            get
            {
                return _CarouselPosition;
            }
            set
            {
                _CarouselPosition = value;
                UpdateCarouselText();
                OnPropertyChanged("CarouselPosition");
            }
        }

        int _CarouselPosition;

        bool _LoadedWelcomeScreen;

        public event EventHandler<EventArgs> ColorChanged;

        /// <summary>
        /// Entry point of the loading chain. It clears any earlier error and sets the first
        /// progress value. InitializeRemoteConfig is async void, so this returns before loading
        /// finishes; the rest of the chain continues on its own.
        /// </summary>
        public void InitializeApp()
        {
            ErrorMessage = string.Empty;
            LoadingProgress = 0.05;
            InitializeRemoteConfig();
        }

        /// <summary>
        /// Loads feature toggles, then copies the text-key feature into a dictionary in the shared
        /// store. If the feature is absent, the store gets an empty dictionary. Any exception,
        /// including ToDictionary throwing on a duplicate key, is logged and leaves RemoteTextKeys
        /// as it was. Loading then moves on to analytics whether or not this step worked.
        /// </summary>
        private async void InitializeRemoteConfig()
        {
            try
            {
                await new FeaturesLoader(DependencyService.Get<Mobile.FeatureToggling.Interfaces.IRemoteConfigService>()).LoadFeaturesAsync();
                var textKeyFeature = await FeaturesRegistry.GetFeatureAsync<IEnumerable<KeyValuePair<string, string>>>(FeatureKeys.TextKeys);
                Globals.DataStore.RemoteTextKeys = textKeyFeature != null ? textKeyFeature.Value.ToDictionary(x => x.Key, x => x.Value) : new Dictionary<string, string>();
            }
            catch (Exception e)
            {
                ExceptionHelper.TrackAppCenterError(e, nameof(LoadingViewModel) + ".InitializeAnalytics.LoadRemoteTextKeys");
            }

            LoadingProgress = 0.08;
            InitializeAnalytics();
        }

        /// <summary>
        /// Turns analytics on. A failure here is logged and does not stop the chain, which
        /// continues into the file steps.
        /// </summary>
        void InitializeAnalytics()
        {
            try
            {
                DependencyService.Get<IAnalyticsManager>().EnableAnalyticsManager(true);
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, nameof(LoadingViewModel) + ".InitializeAnalytics");
            }

            LoadingProgress = 0.12;
            LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingProject");
            LoadDcpFiles();
        }

        /// <summary>
        /// Puts a new FileSync into the shared store, replacing any earlier one. Every later step
        /// reads rooms, colors, images and relations through this one instance.
        /// </summary>
        void LoadDcpFiles()
        {
            LoadingMessage = TranslateExtension.GetValue("WelcomePage_CheckingForDataUpdates");

            Globals.DataStore.FileSync = new FileSync();

            while (Globals.DataStore.FileSync == null)
            {
                ErrorMessage = TranslateExtension.GetValue("WelcomePage_NoFiles");
                System.Threading.Thread.Sleep(3000);
                Globals.DataStore.FileSync = new FileSync();
            }

            LoadingProgress = 0.15;
            ErrorMessage = string.Empty;
            LoadRooms();
        }

        /// <summary>
        /// Runs on a background thread and retries until GetPaintableRooms returns non-null. The
        /// retry counter makes the error appear only on the third failed try: after the first and
        /// second failures, retries is 0 and then 1, and on the third it is 2. That means roughly
        /// nine seconds of sleeping before the message shows.
        /// </summary>
        void LoadRooms()
        {
            var retries = 0;

            LoadingMessage = TranslateExtension.GetValue("WelcomePage_ProjectData");

            // This retries every three seconds until rooms load. It runs off the main thread so
            // the screen stays responsive while it waits.
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                while (Globals.DataStore.PaintableRooms == null)
                {
                    Globals.DataStore.PaintableRooms = Globals.DataStore.FileSync.GetPaintableRooms();

                    if (Globals.DataStore.PaintableRooms == null)
                    {
                        System.Threading.Thread.Sleep(3000);
                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_NoRooms");
                        }
                        retries++;
                    }
                }

                // The next step is posted to the main thread because it sets bound properties and
                // starts the following threads from there.
                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingProgress = 0.11;
                    ErrorMessage = string.Empty;
                    LoadFindPaintersData();
                });
            })).Start();
        }

        /// <summary>
        /// Runs on the main thread with no retry. Whatever GetPainters returns is stored as is,
        /// null included, and the chain goes straight on to colors.
        /// </summary>
        void LoadFindPaintersData()
        {
            Globals.DataStore.FindPainters = Globals.DataStore.FileSync.GetPainters();
            LoadingProgress = 0.13;
            ErrorMessage = string.Empty;
            LoadColors();
        }

        /// <summary>
        /// Follows the same polling pattern as LoadRooms, this time for colors read from the colors
        /// JSON file named in the white-label config. The error appears on the third consecutive
        /// null result.
        /// </summary>
        void LoadColors()
        {
            var retries = 0;

            LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingColor");

            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                while (Globals.DataStore.AllColors == null)
                {
                    Globals.DataStore.AllColors = Globals.DataStore.FileSync.GetColors(WhiteLabelingConfig.WhiteLabelingConfig.Instance.MobileAppColorsJsonFileName);

                    if (Globals.DataStore.AllColors == null)
                    {
                        System.Threading.Thread.Sleep(3000);
                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_NoColors");
                        }

                        retries++;
                    }
                }

                Device.BeginInvokeOnMainThread(() =>
                {

                    LoadingProgress = 0.15;
                    ErrorMessage = string.Empty;
                    LoadCollections();
                });
            })).Start();
        }


        /// <summary>
        /// Follows the same polling pattern for color groupings. On success, the main thread sets
        /// progress to 0.25, which is the start of the range LoadCollectionImages reports in.
        /// </summary>
        void LoadCollections()
        {
            var retries = 0;

            LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingInspiration");
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                while (Globals.DataStore.ColorGroupings == null)
                {
                    Globals.DataStore.ColorGroupings = Globals.DataStore.FileSync.GetColorGroupings();

                    if (Globals.DataStore.ColorGroupings == null)
                    {
                        System.Threading.Thread.Sleep(3000);
                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_NoCollections");
                        }
                        retries++;
                    }
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingProgress = 0.25;
                    ErrorMessage = string.Empty;
                    LoadCollectionImages();
                });
            })).Start();
        }


        /// <summary>
        /// Saves every collection image not yet marked saved and reports progress in the range 0.25
        /// to 0.85. The counter i only advances when a save succeeds. For example, with 10 images
        /// and 5 saved, progress is 0.25 + 5/10 × 0.6 = 0.55. Math.Min caps the added part at 0.6,
        /// so progress never passes 0.85.
        /// </summary>
        void LoadCollectionImages()
        {
            var retries = 0;
            var i = 1;
            var maxEnd = 0.85;
            var start = 0.25;
            var diff = maxEnd - start;
            LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingImages");

            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                // This is a lazy query, so each Count() call and each foreach pass checks
                // FileSaved again. Files saved during a pass drop out of the next round.
                var failedFiles = Globals.DataStore.FileSync.CollectionImages.Where(x => !x.FileSaved);

                while (failedFiles.Count() > 0)
                {
                    foreach (var failedFile in failedFiles)
                    {
                        failedFile.SaveFile();

                        // The lambda captures i itself rather than a copy. The count it shows is
                        // whatever i holds when the main thread runs it, which may be after later
                        // saves.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Guards the "x of y" text so it is not updated once the counter
                            // passes the total. The progress value below is clamped separately by
                            // Math.Min.
                            if (i <= Globals.DataStore.FileSync.CollectionImages.Count)
                            {
                                LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingImages") + string.Format("{0} of {1}", i.ToString(), Globals.DataStore.FileSync.CollectionImages.Count.ToString());
                            }
                            LoadingProgress = start + Math.Min((double)i / (double)Globals.DataStore.FileSync.CollectionImages.Count * diff, diff);
                        });

                        if (failedFile.FileSaved)
                        {
                            i++;
                        }
                    }

                    failedFiles = Globals.DataStore.FileSync.CollectionImages.Where(x => !x.FileSaved);

                    // Waits three seconds only between rounds that still have unsaved files. As
                    // with the data steps, the error appears from the third failed round onward.
                    if (failedFiles.Count() > 0)
                    {
                        System.Threading.Thread.Sleep(3000);

                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_CollectionImagesFailed");
                        }
                        retries++;
                    }
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    LoadingProgress = maxEnd;
                    ErrorMessage = string.Empty;
                    ImagesCountMessage = string.Empty;
                    // Sets the message for the next step here, because LoadRoomImages does not set
                    // its own starting message.
                    LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingProjectImages");
                    LoadRoomImages();
                });
            })).Start();
        }

        /// <summary>
        /// Saves the project images the same way the collection images are saved, but within the
        /// narrow range 0.85 to 0.9. For example, with 4 images and 2 saved, progress is 0.85 + 2/4
        /// × 0.05 = 0.875.
        /// </summary>
        public void LoadRoomImages()
        {
            var retries = 0;
            var i = 1;
            var maxEnd = 0.9;
            var start = 0.85;
            var diff = maxEnd - start;

            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                var projectImages = Globals.DataStore.FileSync.ProjectImages;
                var failedFiles = projectImages.Where(x => !x.FileSaved);

                while (failedFiles.Count() > 0)
                {
                    foreach (var failedFile in failedFiles)
                    {
                        failedFile.SaveFile();

                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (i <= projectImages.Count)
                            {
                                LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingProjectImages") + string.Format("{0} of {1}", i.ToString(), projectImages.Count.ToString());
                            }
                            LoadingProgress = start + Math.Min((double)i / (double)projectImages.Count * diff, diff);
                        });

                        if (failedFile.FileSaved)
                        {
                            i++;
                        }
                    }

                    failedFiles = projectImages.Where(x => !x.FileSaved);

                    if (failedFiles.Count() > 0)
                    {
                        System.Threading.Thread.Sleep(3000);

                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_ProjectImagesFailed");
                        }
                        retries++;
                    }
                }

                // Two posts are queued in order on the main thread. The progress and error reset
                // for 0.95 run before LoadRelations starts.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ImagesCountMessage = string.Empty;
                    LoadingProgress = 0.95;
                    ErrorMessage = string.Empty;
                });

                Device.BeginInvokeOnMainThread(() =>
                    {
                        LoadRelations();
                    }
                );
            })).Start();
        }




        /// <summary>
        /// Polls for relations on a background thread. Once a non-null result arrives, syncing is
        /// started, and the loop then exits because the store value is no longer null.
        /// </summary>
        void LoadRelations()
        {
            var retries = 0;

            LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingRelations");
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                while (Globals.DataStore.AllRelations == null)
                {
                    Globals.DataStore.AllRelations = Globals.DataStore.FileSync.GetRelations();

                    if (Globals.DataStore.AllRelations == null)
                    {
                        System.Threading.Thread.Sleep(3000);
                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_NoRelations");
                        }
                        retries++;
                    }
                    else
                    {
                        Globals.DataStore.FileSync.StartSyncing();
                    }

                }
                // Called from the background thread. FinishLoading moves its own work onto the
                // main thread.
                FinishLoading();
            })).Start();
        }

        /// <summary>
        /// Follows the same polling pattern for product data, but waits one second between tries
        /// instead of three. It ends by calling FinishLoading, just as LoadRelations does.
        /// </summary>
        void LoadProductData()
        {
            var retries = 0;
            LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingText");
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                retries = 0;
                while (Globals.DataStore.ProductData == null)
                {
                    Globals.DataStore.ProductData = Globals.DataStore.FileSync.GetProductData();

                    if (Globals.DataStore.ProductData == null)
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (retries >= 2)
                        {
                            ErrorMessage = TranslateExtension.GetValue("WelcomePage_LoadingProducts");
                        }
                        retries++;
                    }
                }
                FinishLoading();
            })).Start();
        }

        /// <summary>
        /// Finishes on the main thread by setting progress to 1, then opening the tab page, and
        /// then possibly asking for a store review. All navigation happens inside the posted
        /// lambda, so the caller's thread does not matter.
        /// </summary>
        async void FinishLoading()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                LoadingProgress = 1;
                LoadingMessage = TranslateExtension.GetValue("WelcomePage_LoadingComplete");
                ErrorMessage = string.Empty;

                // A true result from SetUserInfoForStart sets up photos for the default room type
                // and then shows the onboarding carousel over the tab page. UpdateCarouselText
                // runs first so the first card's heading, description and buttons are filled in
                // before the modal binds to this view model.
                if (DataService.SetUserInfoForStart())
                {
                    DataService.SetupPhotos(WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType);

                    await RunTask(PushToPage(new BaseTabPage()));

                    UpdateCarouselText();
                    PushModal(new Pages.Welcome.CarouselPage { BindingContext = this });
                }
                else
                {
                    // Otherwise, photos are set up for the user's saved project type when one
                    // exists, and for the default room type when it does not.
                    DataService.SetupPhotos(Globals.DataStore.UserInfo?.ProjectType != null ? Globals.DataStore.UserInfo.ProjectType : WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType);

                    await RunTask(PushToPage(new BaseTabPage()));
                }

                var isRatingModalFeatureEnabled = await DependencyService.Resolve<DRAREBEX.Mobile.FeatureToggling.Interfaces.IFeaturesRegistry>().GetFeatureAsync<bool>(FeatureKeys.ShowNativeRatingModal);
                // The review prompt is skipped on the very first launch, and when the toggle is
                // missing or false.
                if (!VersionTracking.IsFirstLaunchEver && isRatingModalFeatureEnabled != null && isRatingModalFeatureEnabled.Value)
                {
                    var dateToShowRateModal = Globals.DataStore.UserInfo.DateToShowNativeRatingModal;

                    // The stored date is compared with the current UTC time. Once that date has
                    // passed, it is pushed 30 days ahead before the review is requested, so the
                    // prompt comes back at most once per 30 days across launches. For example, a
                    // prompt shown now is next due 30 days from now.
                    if (DateTime.Compare(dateToShowRateModal, DateTime.Now.ToUniversalTime()) < 0)
                    {
                        Globals.DataStore.UserInfo.DateToShowNativeRatingModal = (DateTime.Now + TimeSpan.FromDays(30)).ToUniversalTime();

                        await CrossStoreReview.Current.RequestReview(false);
                        DependencyService.Get<IAnalyticsManager>().SendEvent("request_appstore_review_modal");
                    }
                }
            });
        }
    }
}
