/*
 * Drives a colour detail screen: it holds the selected colour, fills an image carousel for it, and
 * builds three tabbed lists (shades, similar colours and suggested combinations) on background
 * threads. SetupColor stops any running loaders, clears the backing lists and starts ColorThread
 * on LoadColorTabs, which loads the images and the current tab's data, then starts one thread each
 * for the other two tabs. A second thread in SetupColor waits for the current tab's list to fill,
 * then builds that tab's view on the main thread and clears Busy. Taps on child swatches, cards or
 * palettes go to ColorTapped, which records the previous colour ID in _PreviousColors and reloads
 * through LoadColor; GoBack walks that history backwards before it leaves the page. The loaders,
 * the polling thread and the UI share the backing lists, the thread fields, the cancellation
 * sources and the global DataStore.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmHelpers;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Implementation;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.CreatePalette;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Helpers;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails
{
    /// <summary>
    /// View model for one colour's detail page. The constructor sets up state and selects the
    /// Shades tab, but loading starts only when SetupColor is called, or when a tap or a back step
    /// runs LoadColor.
    /// </summary>
    public class ColorDetailViewModel : ViewModelBase
    {
        #region general properties

        /// <summary>
        /// Tabs whose content SetupColor can show. TabClicked maps tab index 0 to Shades, 1 to
        /// Similar and 2 to Coordinating.
        /// </summary>
        public enum CurrentTab
        {
            Similar,
            Coordinating,
            Shades
        }

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create("Position", typeof(int), typeof(ColorDetailViewModel));

        /// <summary>
        /// Backing value of the carousel position. It is read and written only through the Position
        /// property.
        /// </summary>
        private int _Position;
        private int _CurrentPosition;

        /// <summary>
        /// A culmulating string of images that have been loaded
        /// </summary>


        public ObservableRangeCollection<string> Images { get; private set; } = new ObservableRangeCollection<string>();

        /// <summary>
        /// Main colour and its two accent colours, looked up in DataStore.AllColors by ColorID. The
        /// accents are null when no accent ID matches a colour in the store.
        /// </summary>
        private DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color _Color, _ThirtyColor, _TenColor;
        private ViewColor _ViewColor;
        private bool _isSquareShadesPicker;
        /// <summary>
        /// Set to true when GoBack starts and back to false once SetupColor's view thread has
        /// posted the new tab view. While it is true, further GoBack calls do nothing.
        /// </summary>
        public bool IsBack;
        private double _Width;
        /// <summary>
        /// Subfolder name passed to ColorTools when images and swatches are made. It is set to a
        /// new GUID once per instance in the constructor.
        /// </summary>
        private string _ImageSubFolder = string.Empty;
        /// <summary>
        /// Screen the user came from. It is passed to analytics events and to the cart and
        /// favourite helpers.
        /// </summary>
        private string _StartingFromPoint = string.Empty;

        /// <summary>
        /// Last shade view built by SetupColor; it is either a ShadeSquareView or a ShadeView,
        /// depending on _isSquareShadesPicker.
        /// </summary>
        private ContentView ShadesView, SimilarView;
        private bool _isCarouselVisible;
        /// <summary>
        /// Loader threads. ColorThread runs LoadColorTabs, and the other threads are started from
        /// it. SetupColor and GoBack check IsAlive on each before cancelling or aborting it.
        /// </summary>
        private Thread SimiliarThread, ShadesThread, ComboThread, ColorThread, ComplementsThread;
        private CancellationTokenSource combocancellation = new CancellationTokenSource();
        private CancellationTokenSource shadecancellation = new CancellationTokenSource();
        private CancellationTokenSource similiarcancellation = new CancellationTokenSource();
        private CancellationTokenSource colorscancellation = new CancellationTokenSource();
        private CancellationTokenSource complementscancellation = new CancellationTokenSource();
        /// <summary>
        /// Colour history for back navigation. Each key is the dictionary's Count at the moment of
        /// the add, so after tapping A, then B, then C the dictionary holds {0: A, 1: B}.
        /// </summary>
        private Dictionary<int, int> _PreviousColors = new Dictionary<int, int>();
        /// <summary>
        /// Backing lists filled by the loaders. SetupColor clears them and polls their Count before
        /// building a tab view.
        /// </summary>
        private List<SimilarColorSwatchViewModel> _SimilarColors = new List<SimilarColorSwatchViewModel>();
        private List<ViewColor> _ShadeColors = new List<ViewColor>();
        private List<ViewColor> _ComplementColors = new List<ViewColor>();
        private List<ColorCardViewModel> _ShadeColorCards = new List<ColorCardViewModel>();
        private List<PaletteViewModel> _Palettes = new List<PaletteViewModel>();
        private List<ColorSwatchViewModel> _ComplementColorCards = new List<ColorSwatchViewModel>();
        private string iscolortester = "";
        private enum ColorDirection { plus, minus, none };

        /// <summary>
        /// Chosen once by InitPaletteAlgorithm and then reused by every later SetupPalettes call.
        /// </summary>
        private IPaletteAlgorithm _PaletteAlgorithm = null;

        /// <summary>
        /// Top and bottom margin given to each shade card that is not the current colour.
        /// </summary>
        private double _ShadeGridSpacingNoSripe = 8;

        /// <summary>
        /// Space subtracted per card when GetShadeColors divides the page width among the shade
        /// cards.
        /// </summary>
        public double ColorGridSpacing { get; set; } = 2;

        /// <summary>
        /// Raised from the ViewColor setter with the new ViewColor as the sender.
        /// </summary>
        public event EventHandler<EventArgs> ColorChanged;

        public event EventHandler<EventArgs> ColorSaved;

        /// <summary>
        /// Initial value only; SetupTabs, called from the constructor, switches it to Shades.
        /// </summary>
        private CurrentTab _CurrentTab = CurrentTab.Coordinating;

        #endregion general properties

        #region public poperties

        /// <summary>
        /// Every assignment raises ColorChanged and property-change notices for the derived name,
        /// number, colours and sample string. FavoriteButtonIconName is not notified here, so
        /// LoadColor notifies it separately.
        /// </summary>
        public ViewColor ViewColor
        {
            get => _ViewColor;
            set
            {
                _ViewColor = value;
                OnColorChanged(new EventArgs());
                OnPropertyChanged(nameof(ViewColor));
                OnPropertyChanged(nameof(ColorName));
                OnPropertyChanged(nameof(BackgroundColor));
                OnPropertyChanged(nameof(FontColor));
                OnPropertyChanged(nameof(ColorNumber));
                OnPropertyChanged(nameof(ColorSampleString));
            }
        }

        public Command PositionSelected { get; protected set; }

        /// <summary>
        /// Localised tab titles set by SetupTabs. The first, second and third titles match tab
        /// indexes 0 (Shades), 1 (Similar) and 2 (Suggested) in TabClicked.
        /// </summary>
        public string FirstTabName { get; set; }
        public string SecondTabName { get; set; }

        public string ThirdTabName { get; set; }

        /// <summary>
        /// Published by the loaders as new collections copied from the backing lists, and only once
        /// a loop finishes without cancellation.
        /// </summary>
        public ObservableCollection<ColorSwatchViewModel> SimilarColors { get; set; }

        /// <summary>
        /// Holds the same list instance as _ShadeColors, not a copy, so SetupColor's Clear also
        /// empties it.
        /// </summary>
        public List<ViewColor> ShadeColors { get; set; }

        public ObservableCollection<ColorCardViewModel> ShadeColorCards { get; set; }

        public ObservableCollection<PaletteViewModel> Palettes { get; set; }

        public ObservableCollection<ColorSwatchViewModel> ComplementColorCards { get; set; }

        /// <summary>
        /// Set to true by SetupImages once images are in place, and to false by LoadColor while a
        /// new colour loads. On Android the constructor also shows it from the start.
        /// </summary>
        public bool IsCarouselVisible
        {
            get => _isCarouselVisible;
            set
            {
                _isCarouselVisible = value;
                OnPropertyChanged(nameof(IsCarouselVisible));
            }
        }

        /// <summary>
        /// Falls back to the theme's neutral black when no colour is set; otherwise the colour
        /// itself.
        /// </summary>
        public Xamarin.Forms.Color BackgroundColor
        {
            get
            {
                if (ViewColor == null)
                {
                    // Style lookup for the neutral black resource, used when ViewColor is null.
                    return Primer.Xamarin.Helpers.StyleHelper.TryGetColor(Primer.Xamarin.Constants.StyleConstants.PmrColorNeutralBlack);
                }
                else
                {
                    return ViewColor.Color;
                }
            }
        }

        /// <summary>
        /// Text colour paired with BackgroundColor, with the same neutral black fallback when no
        /// colour is set.
        /// </summary>
        public Xamarin.Forms.Color FontColor
        {
            get
            {
                if (ViewColor == null)
                {
                    return Primer.Xamarin.Helpers.StyleHelper.TryGetColor(Primer.Xamarin.Constants.StyleConstants.PmrColorNeutralBlack);
                }
                else
                {
                    return ViewColor.FontColor;
                }
            }
        }

        /// <summary>
        /// Takes the tab index as a string; it is created in SetupTabs.
        /// </summary>
        public Command TabClickedCommand { get; set; }

        /// <summary>
        /// Tab content built by SetupColor's polling thread and assigned on the main thread.
        /// </summary>
        public ContentView SubDetailView { get; set; }
        private bool _Busy;

        /// <summary>
        /// True from the constructor and from each reload until SetupColor's view thread finishes.
        /// It also decides whether Position changes are saved to DataStore.LastPhotoIndex.
        /// </summary>
        public bool Busy
        {
            get => _Busy;
            set
            {
                _Busy = value;
                OnPropertyChanged(nameof(Busy));
            }
        }

        /// <summary>
        /// Carousel index. It is written by the UI binding and by SetupImages.
        /// </summary>
        public int Position
        {
            get => _Position;
            set
            {
                // The old value is captured so an analytics event fires only on a real change, for
                // example moving from 0 to 2.
                var lastPosition = Position;
                _Position = value;

                // Sends the old index, the new index and the user's project type.
                if (lastPosition != _Position)
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("carousel_swiped", new List<string>() { lastPosition.ToString(), _Position.ToString(), Classes.Globals.DataStore.UserInfo.ProjectType?.ToString() });
                }

                // Only positions set while Busy is false are stored as the global last photo
                // index. Positions set during a load, while Busy is true, leave the stored index
                // unchanged.
                if (!Busy)
                {
                    Classes.Globals.DataStore.LastPhotoIndex = Position;
                }

                OnPropertyChanged(nameof(Position));
            }
        }

        /// <summary>
        /// Null when no colour is set, as is ColorNumber.
        /// </summary>
        public string ColorName => ViewColor?.ColorName;

        public string ColorNumber => ViewColor?.ColorNumber;

        /// <summary>
        /// Product string for the current colour number. Any exception is reported to App Center
        /// and an empty string is returned, so the binding never sees an exception.
        /// </summary>
        public string ColorSampleString
        {
            get
            {
                try
                {
                    return ProductHelper.GetProductString(_ViewColor.ColorNumber);
                }
                catch (Exception ex)
                {
                    ExceptionHelper.TrackAppCenterError(ex, "ColorDetailViewModel.ColorSampleString", ViewColor?.ColorNumber);
                    return "";
                }
            }
        }

        /// <summary>
        /// Font glyph for the favourite button; one code is returned when the colour is a
        /// favourite, and the other otherwise, including when ViewColor is null.
        /// </summary>
        public string FavoriteButtonIconName
        {
            get
            {
                if (ViewColor?.IsFavorite == true)
                {
                    return "\uE036";
                }
                else
                {
                    return "\uE037";
                }
            }
        }

        /// <summary>
        /// Read live from the global DataStore on every access.
        /// </summary>
        public bool HasECommerce => Classes.Globals.DataStore.HasEcommerce;

        #endregion public poperties

        /// <summary>
        /// Constructor
        /// </summary>
        public ColorDetailViewModel(ViewColor viewColor, double width, string fromPoint, ViewColor thirtyColor = null, ViewColor tenColor = null)
        {
            // Any exception during setup is reported to App Center and swallowed, which can leave
            // the instance partly initialised.
            try
            {
                // Busy stays true until SetupColor's view thread clears it on the main thread.
                Busy = true;

                _Width = width;
                _StartingFromPoint = fromPoint;

                // Gives this instance its own image subfolder name for ColorTools.
                var imageSubFolderGuid = Guid.NewGuid();
                _ImageSubFolder = imageSubFolderGuid.ToString();

                // Assigning through the property raises ColorChanged and the dependent notices
                // before the store lookups below run.
                ViewColor = viewColor;

                // An accent ID of null matches no colour, so the accent fields stay null when no
                // accent colours are passed in.
                _Color = Classes.Globals.DataStore.AllColors.FirstOrDefault(x => x.ColorID == viewColor.ColorID);
                _ThirtyColor = Classes.Globals.DataStore.AllColors.FirstOrDefault(x => x.ColorID == thirtyColor?.ColorID);
                _TenColor = Classes.Globals.DataStore.AllColors.FirstOrDefault( x => x.ColorID == tenColor?.ColorID);

                // Copies the store's colour name over the passed-in name when they differ, so the
                // page shows the name held in DataStore.
                if (viewColor.ColorName != _Color.ColorName)
                {
                    viewColor.ColorName = _Color.ColorName;
                }

                // On Android the carousel is visible from the start; on other platforms it appears
                // when SetupImages finishes.
                if (Device.RuntimePlatform == Device.Android)
                {
                    IsCarouselVisible = true;
                }

                // SetupFeatures is async void, so ShowShareColorToSocial may still be null when
                // the constructor returns.
                SetupFeatures();
                SetupTabs();

                // The subscription keeps the favourite icon current. It is removed only in GoBack,
                // when the history is empty and the page navigates back.
                Classes.Globals.DataStore.UserInfo.MyColorsChanged += FavoritesChanged;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Steps back through the colour history when there is one; otherwise unsubscribes and
        /// navigates back. The count argument is not passed on to the base call.
        /// </summary>
        public override void GoBack(int count = 1)
        {
            // Ignores repeat back presses until the reload started by the previous one has shown
            // its tab view.
            if (IsBack == false)
            {
                // Stops any loader still running by cancelling its token source and aborting the
                // thread. The similar, shades and combination threads are checked whether or not
                // ColorThread is alive.
                try
                {

                    if (ColorThread != null)
                    {
                        if (ColorThread.IsAlive)
                        {
                            colorscancellation.Cancel();
                            ColorThread.Abort();
                            if (SimiliarThread != null)
                            {
                                if (SimiliarThread.IsAlive)
                                {
                                    similiarcancellation.Cancel();
                                    SimiliarThread.Abort();
                                }
                            }
                            if (ShadesThread != null)
                            {
                                if (ShadesThread.IsAlive)
                                {
                                    shadecancellation.Cancel();
                                    ShadesThread.Abort();
                                }
                            }
                            if (ComboThread != null)
                            {
                                if (ComboThread.IsAlive)
                                {
                                    combocancellation.Cancel();
                                    ComboThread.Abort();
                                }
                            }
                        }
                    }
                    if (SimiliarThread != null)
                    {
                        if (SimiliarThread.IsAlive)
                        {
                            similiarcancellation.Cancel();
                            SimiliarThread.Abort();
                        }
                    }
                    if (ShadesThread != null)
                    {
                        if (ShadesThread.IsAlive)
                        {
                            shadecancellation.Cancel();
                            ShadesThread.Abort();
                        }
                    }
                    if (ComboThread != null)
                    {
                        if (ComboThread.IsAlive)
                        {
                            combocancellation.Cancel();
                            ComboThread.Abort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }

                // IsBack is set after the threads are stopped and before the history check, so the
                // guard also covers the reload below.
                IsBack = true;
                // A non-empty history means an earlier colour on this page was replaced by a tap,
                // so back restores it instead of leaving.
                if (_PreviousColors.Count > 0)
                {
                    Busy = true;
                    var currentColor = _Color;

                    DependencyService.Get<IAnalyticsManager>().SendEvent("back_clicked_color_detail", new List<string>() { _Color?.ColorNumber });

                    // Takes the entry with the last key. With {0: A, 1: B}, B is restored and key
                    // 1 is removed, so the next tap reuses key 1.
                    var lastKey = _PreviousColors.Keys.Last();
                    var colorID = _PreviousColors[lastKey];

                    // First() requires the stored ID to still be in AllColors.
                    var color = Classes.Globals.DataStore.AllColors.Where(x => x.ColorID == colorID).First();

                    _Color = color;

                    _PreviousColors.Remove(lastKey);

                    // Always reloads every tab for the restored colour. The accent colours from
                    // the later tap are left as they are.
                    LoadColor(reloadTabs: true);
                }
                else
                {
                    // Leaving the page, so the favourites handler subscribed in the constructor is
                    // removed before navigating.
                    Classes.Globals.DataStore.UserInfo.MyColorsChanged -= FavoritesChanged;

                    base.GoBack();
                }

            }
        }

        /// <summary>
        /// Handler for swatch, card and palette taps from every tab. It records history, sends
        /// analytics, switches the colour and updates which palettes are selected.
        /// </summary>
        protected virtual void ColorTapped(object sender, ColorTappedEventArgs e)
        {
            try
            {
                // Reacts only when the main colour or either accent differs. Tapping the current
                // colour with the same accents does nothing.
                if (e.ViewColor.ColorID != _Color.ColorID
                || e.ThirtyColor?.ColorNumber != _ThirtyColor?.ColorNumber
                || e.TenColor?.ColorNumber != _TenColor?.ColorNumber
                )
                {
                    Busy = true;

                    var currentColor = _Color;

                    // Pushes the outgoing colour's ID using Count as the key, so keys stay 0, 1, 2
                    // and so on for GoBack.
                    _PreviousColors.Add(_PreviousColors.Count, _Color.ColorID);

                    // Palette taps log the current colour with the tapped accents as one
                    // comma-joined label, such as "A,B,C".
                    if (e.FromPoint == "FromViewPalette")
                    {
                        var colorStringLabel = string.Format("{0},{1},{2}", currentColor?.ColorNumber.ToString(), e.ThirtyColor?.ColorNumber.ToString(), e.TenColor?.ColorNumber.ToString());
                        DependencyService.Get<IAnalyticsManager>().SendEvent("color_palette_clicked", new List<string>() { e.AnalyticsLabel, colorStringLabel, _StartingFromPoint });
                    }
                    else if (e.AnalyticsLabel == string.Empty)
                    {
                        DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new List<string>() { e.ViewColor?.ColorNumber, e.FromPoint, currentColor?.ColorNumber, _StartingFromPoint });
                    }
                    else
                    {
                        // Shade taps prefix the label with the 1-based place of the current colour
                        // among the shades. If the current colour is the third shade and the fifth
                        // card is tapped, the label is "3 - 5".
                        var analyticsLabel = e.AnalyticsLabel;
                        if (e.FromPoint == "FromShades")
                        {
                            // First() requires the current colour to be in ShadeColors, which
                            // holds the shades loaded for it.
                            var firstShadeColor = ShadeColors.First(c => c.ColorNumber == currentColor.ColorNumber);

                            analyticsLabel = string.Format("{0} - {1}", ShadeColors.IndexOf(firstShadeColor) + 1, e.AnalyticsLabel);
                        }

                        DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new List<string>() { e.ViewColor?.ColorNumber, e.FromPoint, currentColor?.ColorNumber, analyticsLabel, _StartingFromPoint });
                    }


                    // As in the constructor, accent IDs that do not match any colour leave the
                    // accent fields null.
                    _Color = Classes.Globals.DataStore.AllColors.FirstOrDefault(x => x.ColorID == e.ViewColor.ColorID);
                    _ThirtyColor = Classes.Globals.DataStore.AllColors.FirstOrDefault(x => x.ColorID == e.ThirtyColor?.ColorID);
                    _TenColor = Classes.Globals.DataStore.AllColors.FirstOrDefault(x => x.ColorID == e.TenColor?.ColorID);

                    // The tap's ReloadTabs flag decides whether all tabs are rebuilt or only the
                    // carousel images.
                    LoadColor(e.ReloadTabs);

                    // Palettes come in two groups of three: stripe, opposite-fandeck and
                    // golden-triangle in one, and neighbour, opposite and triadic in the other. A
                    // tap on one deselects the other two in its group.
                    var stripe = _Palettes.FirstOrDefault(x => x.PaletteType == PaletteType.Stripe);
                    var oppfan = _Palettes.FirstOrDefault(x => x.PaletteType == PaletteType.OppositeFandeck);
                    var goldentri = _Palettes.FirstOrDefault(x => x.PaletteType == PaletteType.GoldenTriangleSpiral);

                    var neighbor = _Palettes.FirstOrDefault(x => x.PaletteType == PaletteType.Neighbor);
                    var oppcirc = _Palettes.FirstOrDefault(x => x.PaletteType == PaletteType.Opposite);
                    var trifull = _Palettes.FirstOrDefault(x => x.PaletteType == PaletteType.Triadic);


                    // The tapped palette is matched by comparing AnalyticsLabel with the
                    // PaletteType name, and it is not selected here. A label matching no type
                    // changes no selection.
                    if (e.AnalyticsLabel == PaletteType.Stripe.ToString())
                    {
                        if (oppfan != null)
                            oppfan.IsSelected = false;
                        if (goldentri != null)
                            goldentri.IsSelected = false;
                    }
                    else if (e.AnalyticsLabel == PaletteType.OppositeFandeck.ToString())
                    {
                        if (goldentri != null)
                            goldentri.IsSelected = false;
                        if (stripe != null)
                            stripe.IsSelected = false;
                    }
                    else if (e.AnalyticsLabel == PaletteType.GoldenTriangleSpiral.ToString())
                    {
                        if (oppfan != null)
                            oppfan.IsSelected = false;
                        if (stripe != null)
                            stripe.IsSelected = false;
                    }
                    else if (e.AnalyticsLabel == PaletteType.Neighbor.ToString())
                    {
                        if (oppcirc != null)
                            oppcirc.IsSelected = false;
                        if (trifull != null)
                            trifull.IsSelected = false;
                    }
                    else if (e.AnalyticsLabel == PaletteType.Opposite.ToString())
                    {
                        if (neighbor != null)
                            neighbor.IsSelected = false;
                        if (trifull != null)
                            trifull.IsSelected = false;
                    }
                    else if (e.AnalyticsLabel == PaletteType.Triadic.ToString())
                    {
                        if (neighbor != null)
                            neighbor.IsSelected = false;
                        if (oppcirc != null)
                            oppcirc.IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, "ColorDetailViewModel.ColorTapped");
            }
        }

        /// <summary>
        /// Stores the chosen tab; a value outside the three enum members leaves _CurrentTab
        /// unchanged.
        /// </summary>
        private void SetCurrentTab(CurrentTab selectedTab)
        {
            switch (selectedTab)
            {
                case CurrentTab.Similar:
                    _CurrentTab = CurrentTab.Similar;
                    break;
                case CurrentTab.Coordinating:
                    _CurrentTab = CurrentTab.Coordinating;
                    break;
                case CurrentTab.Shades:
                    _CurrentTab = CurrentTab.Shades;
                    break;

            }
        }

        /// <summary>
        /// Body of ColorThread. It loads the images and the current tab's data in order on this
        /// thread, so the carousel fills first, then starts a thread for each of the other two
        /// tabs.
        /// </summary>
        private void LoadColorTabs(object obj)
        {
            try
            {
                // The passed token is unboxed but not checked here; each child thread gets its own
                // token source instead.
                var token = (CancellationToken)obj;
                // Each case fills the current tab synchronously and starts the other two tabs:
                // Similar starts shades and complements, Shades starts similar and complements,
                // and Coordinating starts shades and similar.
                switch (_CurrentTab)
                {

                    case CurrentTab.Similar:
                        SetupImages();
                        SetupSimilarColors();

                        // Each child thread gets a fresh token source stored in its field, so a
                        // later cancel in SetupColor or GoBack targets the newest thread.
                        ShadesThread = new Thread(LoadShadesTab);
                        shadecancellation = new CancellationTokenSource();
                        ShadesThread.Start(shadecancellation.Token);

                        ComplementsThread = new Thread(LoadComplementsTab);
                        complementscancellation = new CancellationTokenSource();
                        ComplementsThread.Start(complementscancellation.Token);

                        break;
                    case CurrentTab.Shades:
                        SetupImages();
                        SetupShades();

                        SimiliarThread = new Thread(LoadSimiliarTab);
                        similiarcancellation = new CancellationTokenSource();
                        SimiliarThread.Start(similiarcancellation.Token);

                        ComplementsThread = new Thread(LoadComplementsTab);
                        complementscancellation = new CancellationTokenSource();
                        ComplementsThread.Start(complementscancellation.Token);
                        break;
                    case CurrentTab.Coordinating:
                        SetupImages();
                        SetupComplements();

                        ShadesThread = new Thread(LoadShadesTab);
                        shadecancellation = new CancellationTokenSource();
                        ShadesThread.Start(shadecancellation.Token);

                        SimiliarThread = new Thread(LoadSimiliarTab);
                        similiarcancellation = new CancellationTokenSource();
                        SimiliarThread.Start(similiarcancellation.Token);

                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // The cancelled source is replaced so a later ColorThread start gets a token that
                // is not yet cancelled.
                colorscancellation.Dispose();
                colorscancellation = new CancellationTokenSource();
            }
            catch(ThreadAbortException)
            {
            }
            catch (TaskSchedulerException)
            {
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Thread entry for the similar tab. An abort from SetupColor or GoBack ends it without a
        /// crash report, and any other exception is reported.
        /// </summary>
        private void LoadSimiliarTab(object obj)
        {
            try
            {
                var token = (CancellationToken)obj;
                SetupSimilarColors(token);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Thread entry for the shades tab, with the same abort and error handling as
        /// LoadSimiliarTab.
        /// </summary>
        private void LoadShadesTab(object obj)
        {
            try
            {
                var token = (CancellationToken)obj;
                SetupShades(token);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Thread entry for the palettes, with the same handling; it runs SetupPalettes with the
        /// passed token.
        /// </summary>
        private void LoadCombinationTab(object obj)
        {
            try
            {
                var token = (CancellationToken)obj;
                SetupPalettes(token);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Thread entry for the coordinating tab's complements, with the same abort and error
        /// handling.
        /// </summary>
        private void LoadComplementsTab(object obj)
        {
            try
            {
                var token = (CancellationToken)obj;
                SetupComplements(token);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// async void returns to the caller at the first await. _PaletteAlgorithm is assigned only
        /// after the feature lookup completes. Without a configured feature, Quavetia is used.
        /// </summary>
        private async void InitPaletteAlgorithm()
        {
            // setup only once
            if (_PaletteAlgorithm != null)
            {
                // An algorithm is already set, so the feature lookup is skipped.
                return;
            }

            // Reads the configured algorithm type from the feature registry.
            var paletteAlgorithmFeature = await FeaturesRegistry.GetFeatureAsync<PaletteAlgorithmType>(FeatureKeys.PaletteAlgorithmType);

            // Uses the configured type when the feature exists, otherwise the default shown.
            _PaletteAlgorithm = paletteAlgorithmFeature != null
                ? new PaletteAlgorithmFactory().SelectPaletteAlgorithm(paletteAlgorithmFeature.Value)
                : new PaletteAlgorithmFactory().SelectPaletteAlgorithm(PaletteAlgorithmType.Quavetia);
        }

        /// <summary>
        /// Starts a load when resetColor is true, then always starts a thread that builds the
        /// current tab's view. TabClicked passes false, so it only switches views over data that is
        /// already loaded.
        /// </summary>
        public void SetupColor(bool resetColor = true)
        {
           // Busy is cleared only by the view thread at the end, so it covers both the load and
           // the view build.
           Busy = true;
           // Stops every live loader, cancelling its token source first and then aborting the
           // thread. Errors are reported and do not stop the reload.
           if (resetColor)
            {
                try
                {
                    if (ColorThread != null)
                    {
                        if (ColorThread.IsAlive)
                        {
                            colorscancellation.Cancel();
                            ColorThread.Abort();
                            if (SimiliarThread != null)
                            {
                                if (SimiliarThread.IsAlive)
                                {
                                    similiarcancellation.Cancel();
                                    SimiliarThread.Abort();
                                }
                            }
                            if (ShadesThread != null)
                            {
                                if (ShadesThread.IsAlive)
                                {
                                    shadecancellation.Cancel();
                                    ShadesThread.Abort();
                                }
                            }
                            if (ComboThread != null)
                            {
                                if (ComboThread.IsAlive)
                                {
                                    combocancellation.Cancel();
                                    ComboThread.Abort();
                                }
                            }

                            if (ComplementsThread != null)
                            {
                                if (ComplementsThread.IsAlive)
                                {
                                    complementscancellation.Cancel();
                                    ComplementsThread.Abort();
                                }
                            }
                        }
                    }

                    if (SimiliarThread != null)
                    {
                        if (SimiliarThread.IsAlive)
                        {
                            similiarcancellation.Cancel();
                            SimiliarThread.Abort();
                        }
                    }
                    if (ShadesThread != null)
                    {
                        if (ShadesThread.IsAlive)
                        {
                            shadecancellation.Cancel();
                            ShadesThread.Abort();
                        }
                    }
                    if (ComboThread != null)
                    {
                        if (ComboThread.IsAlive)
                        {
                            combocancellation.Cancel();
                            ComboThread.Abort();
                        }
                    }

                    if (ComplementsThread != null)
                    {
                        if (ComplementsThread.IsAlive)
                        {
                            complementscancellation.Cancel();
                            ComplementsThread.Abort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }
                // Clearing the lists makes the polling loop below wait for the new colour's data.
                // _ShadeColors is also ShadeColors, so that binding list empties too.
                _ShadeColors.Clear();
                _SimilarColors.Clear();
                _Palettes.Clear();
                _ComplementColorCards.Clear();

                // A new ColorThread runs LoadColorTabs, which starts the other tab threads itself.
                ColorThread = new Thread(LoadColorTabs);

                // Reuses the current colorscancellation token; LoadColorTabs renews that source
                // only when it catches a cancellation.
                ColorThread.Start(colorscancellation.Token);
            }
            // Polls every 250 ms until the backing list of the current tab has items, then builds
            // that tab's view. Because SetupColor clears those lists before restarting the
            // loaders, this waits for the new colour's data rather than the old. If the list stays
            // empty, the loop stops once the threads that fill it have finished.
            Thread thread = new Thread(() =>
            {
                // Placeholder that is replaced by the tab's view in each case.
                ContentView contentView = new ContentView();

                switch (_CurrentTab)
                {

                    case CurrentTab.Similar:
                        while (_SimilarColors.Count == 0 && (ColorThread?.IsAlive == true || SimiliarThread?.IsAlive == true))
                        {
                            Thread.Sleep(250);
                        }

                        contentView = new SimilarView(this);
                        break;

                    case CurrentTab.Shades:

                        while (_ShadeColors.Count == 0 && (ColorThread?.IsAlive == true || ShadesThread?.IsAlive == true))
                        {
                            Thread.Sleep(250);
                        }
                        try
                        {
                            // The square or strip shade picker is chosen by _isSquareShadesPicker.
                            // Only the strip view's ColorTapped is subscribed here.
                            if (_isSquareShadesPicker)
                            {
                                ShadesView = new ShadeSquareView(this);
                                contentView = ShadesView;
                            }
                            else
                            {
                                var shadeView = new ShadeView(this);
                                // Taps in the strip shade view go through the same ColorTapped
                                // handler as the swatches.
                                shadeView.ColorTapped += ColorTapped;
                                ShadesView = shadeView;

                                contentView = ShadesView;
                            }
                        }
                        catch (Exception ex)
                        {
                            Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                        }
                        break;
                    case CurrentTab.Coordinating:

                        while (_ComplementColorCards.Count == 0 && (ColorThread?.IsAlive == true || ComplementsThread?.IsAlive == true))
                        {
                            Thread.Sleep(250);
                        }

                        contentView = new ComplementView(this);
                        break;
                }

                // SubDetailView, Busy and IsBack are UI-bound state, so they are set on the main
                // thread; IsBack = false lets GoBack run again.
                Device.BeginInvokeOnMainThread(() =>
                {
                    SubDetailView = contentView;
                    Busy = false;
                    OnPropertyChanged(nameof(SubDetailView));
                    IsBack = false;
                });
            });

            thread.Start();
        }

        /// <summary>
        /// Makes the carousel images for the current colour and picks the carousel index. Accents
        /// are used only when both are present, and the swatch image is always added last.
        /// </summary>
        private void SetupImages(CancellationToken token = default(CancellationToken))
        {
            try

            {
                // The colour ID is captured so the main-thread step can tell whether another
                // colour was selected while images were made.
                var currentColor = _Color;
                var currentColorID = currentColor.ColorID;
                List<string> images;
                // If only one accent is set, both are dropped and the images are made without
                // accents.
                if (_ThirtyColor != null && _TenColor != null)
                {
                    images = ColorTools.MakeImages(_Color, _ImageSubFolder, _ThirtyColor, _TenColor);
                }
                else
                {
                    images = ColorTools.MakeImages(_Color, _ImageSubFolder, null, null);
                }
                // The swatch is made from ViewColor, not _Color; LoadColor keeps the two in step.
                var imageSwatch = ColorTools.MakeSwatch(ViewColor, _ImageSubFolder);



                // Appending the swatch makes it the last carousel image, which is the fallback
                // index below.
                images.Add(imageSwatch);

                // Images and Position are bound to the carousel, so they are updated on the main
                // thread.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {

                    // Index 0 is used when the colour changed while images were made, or when the
                    // stored index is out of range.
                    var indexToUse = 0;
                    // The last photo index is restored only if the colour is still the one these
                    // images were made for.
                    if (currentColorID == _Color.ColorID)
                    {
                        // The stored index must lie in 0 to ImagesForRecoloring.Count + 1. With 3
                        // recoloring images, indexes 0 to 4 pass.
                        if (Classes.Globals.DataStore.LastPhotoIndex >= 0 &&
                            Classes.Globals.DataStore.LastPhotoIndex < Classes.Globals.DataStore.ImagesForRecoloring.Count + 2)
                        {
                            // If the index fits the images just made it is kept; otherwise the
                            // last image is used. For example, index 4 with 4 images gives index
                            // 3, the swatch.
                            if (Classes.Globals.DataStore.LastPhotoIndex >= 0
                                && Classes.Globals.DataStore.LastPhotoIndex < (images.Count()))
                            {
                                indexToUse = Classes.Globals.DataStore.LastPhotoIndex;
                            }
                            else
                            {
                                indexToUse = images.Count() - 1;
                            }
                        }

                        // Position is read before it is set below, so this event carries the
                        // carousel index from before this update.
                        DependencyService.Get<IAnalyticsManager>().SendEvent("color_detail_image_index", new List<string>() { Position.ToString(), Classes.Globals.DataStore.UserInfo.ProjectType?.ToString() });
                    }


                    // ReplaceRange swaps the whole collection in one step.
                    Images.ReplaceRange(images);

                    // Setting Position here goes through the Position setter, which sends the
                    // swipe event and stores LastPhotoIndex only when Busy is false.
                    Position = indexToUse;

                    // Shows the carousel once the images and index are in place.
                    IsCarouselVisible = true;
                });
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, "ColorCardViewModel.SetupImages");
            }

        }

        /// <summary>
        /// Fills the similar tab from the store, adding one swatch view model per match. The bound
        /// collection is published only after the loop completes.
        /// </summary>
        private void SetupSimilarColors(CancellationToken token = default(CancellationToken))
        {
            try
            {

                // Clears the old entries so a rerun does not append to a previous colour's list.
                _SimilarColors.Clear();

                // Queries every colour in the store with the pattern and numbers as given,
                // relative to _Color.
                var similar = ColorToolsHelpers.GetSimilar(Classes.Globals.DataStore.AllColors, ".*", 10, _Color, 45);

                foreach (var sim in similar)
                {
                    // Each swatch is tagged "FromSimilar" and carries the match's label. Its taps
                    // come back to ColorTapped.
                    var viewModel = new SimilarColorSwatchViewModel(sim.Color, "FromSimilar", sim.TargetLAB.AB.Label);
                    viewModel.ColorTapped += ColorTapped;

                    _SimilarColors.Add(viewModel);

                    // Checked after each add, so a cancel leaves a partial backing list and
                    // SimilarColors unchanged.
                    if (token.IsCancellationRequested)
                    {
                        token.ThrowIfCancellationRequested();
                    }
                }
                // Published as a copy, so later Clear calls on _SimilarColors do not empty the
                // bound collection.
                SimilarColors = new ObservableCollection<ColorSwatchViewModel>(_SimilarColors);
                OnPropertyChanged(nameof(SimilarColors));
            }
            catch (OperationCanceledException)
            {
                // On cancel or abort the combination token source is replaced with a fresh one.
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
                token = new CancellationToken();
            }
            catch (ThreadAbortException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
            }
            catch (TaskSchedulerException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, "ColorCardViewModel.SetupSimilarColors");
            }
        }

        /// <summary>
        /// Fills the shades tab: first the plain shade list, then the sized and selectable cards
        /// built from the same query result.
        /// </summary>
        private void SetupShades(CancellationToken token = default(CancellationToken))
        {
            try
            {
                _ShadeColors.Clear();
                _ShadeColorCards.Clear();

                // The shade card regex comes from the white-label configuration, so which colours
                // are shades depends on that setting.
                var shades = ColorToolsHelpers.GetMonochromaticStripeCard(Classes.Globals.DataStore.AllColors,
                    WhiteLabelingConfig.WhiteLabelingConfig.Instance.RegexForStripeCard, _Color);
                foreach (var shade in shades)
                {
                    if (token.IsCancellationRequested)
                    {
                        token.ThrowIfCancellationRequested();
                    }
                    // The cancel check runs before each add, so a cancelled run adds no further
                    // shades.
                    _ShadeColors.Add(new ViewColor(shade.Color));
                }

                // Same list instance, so ShadeColors shows shades as soon as this notice fires,
                // before the cards are built.
                ShadeColors = _ShadeColors;

                OnPropertyChanged(nameof(ShadeColors));

                // GetShadeColors checks the same token, so a cancel there skips publishing the
                // cards.
                _ShadeColorCards.AddRange(GetShadeColors(shades, token));

                // Cards are published as a copy of the backing list.
                ShadeColorCards = new ObservableCollection<ColorCardViewModel>(_ShadeColorCards);

                OnPropertyChanged(nameof(ShadeColorCards));
            }
            catch (OperationCanceledException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
                token = new CancellationToken();
            }
            catch (ThreadAbortException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
            }
            catch (TaskSchedulerException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, "ColorCardViewModel.SetupShades");
            }
        }

        /// <summary>
        /// Builds one palette view model per palette the algorithm returns for the current colour,
        /// each wired to ColorTapped.
        /// </summary>
        private void SetupPalettes(CancellationToken token = default(CancellationToken))
        {
            try
            {
                // InitPaletteAlgorithm returns at its first await, so _PaletteAlgorithm is set on
                // this first line only when it was already set by an earlier call.
                InitPaletteAlgorithm();

                _Palettes.Clear();
                // Palettes are computed against every colour in the store for _Color.
                var palettes = _PaletteAlgorithm.CalculateColorPalettes(Classes.Globals.DataStore.AllColors, _Color);

                foreach (var palette in palettes)
                {
                    // Each palette supplies its two accent colours, which are wrapped as view
                    // colours with the current main colour.
                    var thirtyViewColor = new ViewColor(palette.ThirtyColor.Color);
                    var tenViewColor = new ViewColor(palette.TenColor.Color);
                    var paletteViewModel = new PaletteViewModel(_ViewColor, thirtyViewColor, tenViewColor, palette.PaletteType);
                    paletteViewModel.ColorTapped += ColorTapped;
                    _Palettes.Add(paletteViewModel);
                }

                // Published as a new collection copied from the backing list.
                Palettes = new ObservableCollection<PaletteViewModel>(_Palettes);
                OnPropertyChanged(nameof(Palettes));
            }
            catch (OperationCanceledException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
                token = new CancellationToken();
            }
            catch (ThreadAbortException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
            }
            catch (TaskSchedulerException)
            {
                combocancellation.Dispose();
                combocancellation = new CancellationTokenSource();
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, "ColorCardViewModel.SetupImages");
            }
        }

        /// <summary>
        /// Fills the coordinating tab with suggested combinations, tagged "FromSuggested", and
        /// publishes them as a copied collection.
        /// </summary>
        private void SetupComplements(CancellationToken token = default(CancellationToken))
        {
            try
            {
                _ComplementColorCards.Clear();

                // The token is also passed into GetCombinations, as well as being checked after
                // each add below.
                var combinations = ColorToolsHelpers.GetCombinations(Classes.Globals.DataStore.AllColors, ".*", 5, _Color, token);
                foreach (var comb in combinations)
                {

                    // Reuses the similar swatch type for suggestions, with the combination's
                    // label.
                    var viewModel = new SimilarColorSwatchViewModel(comb.Color, "FromSuggested", comb.TargetLAB.AB.Label);
                    viewModel.ColorTapped += ColorTapped;

                    _ComplementColorCards.Add(viewModel);

                    if (token.IsCancellationRequested)
                    {
                        token.ThrowIfCancellationRequested();
                    }
                }
                // The bound collection is replaced only when the loop finishes.
                ComplementColorCards = new ObservableCollection<ColorSwatchViewModel>(_ComplementColorCards);
                OnPropertyChanged(nameof(ComplementColorCards));
            }
            catch (OperationCanceledException)
            {
                // On cancel or abort the complements token source is replaced with a fresh one.
                complementscancellation.Dispose();
                complementscancellation = new CancellationTokenSource();
                token = new CancellationToken();
            }
            catch (ThreadAbortException)
            {
                complementscancellation.Dispose();
                complementscancellation = new CancellationTokenSource();
            }
            catch (TaskSchedulerException)
            {
                complementscancellation.Dispose();
                complementscancellation = new CancellationTokenSource();
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Switches the page to _Color. A full reload goes through SetupColor; otherwise only the
        /// carousel images are rebuilt and the tab data stays from the previous colour.
        /// </summary>
        private void LoadColor(bool reloadTabs = true)
        {
            // A new ViewColor built from _Color raises ColorChanged and the dependent notices
            // through the setter.
            ViewColor = new ViewColor(_Color);
            Busy = true;
            IsCarouselVisible = false;
            OnPropertyChanged(nameof(FavoriteButtonIconName));
            // reload tabs if needed
            if (reloadTabs)
            {
                // Keeps the current tab, so the reload shows the same tab for the new colour.
                SetCurrentTab(_CurrentTab);
                SetupColor(resetColor: true);
            }
            else
            {
                // SetupImages posts its UI work to the main thread, so Busy is cleared here before
                // the new images appear.
                SetupImages();
                Busy = false;
            }
        }

        /// <summary>
        /// Virtual so a subclass can change how colour changes are announced.
        /// </summary>
        protected virtual void OnColorChanged(EventArgs e)
        {
            // The sender is the new ViewColor, not this view model.
            ColorChanged?.Invoke(ViewColor, e);
        }

        /// <summary>
        /// Raised by the user's favourites list; it refreshes the favourite icon, because the
        /// ViewColor setter does not.
        /// </summary>
        private void FavoritesChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(FavoriteButtonIconName));
        }

        #region OnTapCommands

        /// <summary>
        /// Each read of these expression-bodied command properties creates a new Command.
        /// </summary>
        public Command CreatePaletteCommand => new Command(OnCreatePaletteClicked);

        /// <summary>
        /// Opens the create-palette page as a modal, with the current colour as its only starting
        /// colour, then logs the start.
        /// </summary>
        private void OnCreatePaletteClicked()
        {
            PushModal(new CreatePalettePage(new UserPalette
            {
                // add initial color to the palette
                Colors = new ObservableCollection<UserColor>
                            {
                                new UserColor(ViewColor.ColorID),
                            },
            }));
            DependencyService.Get<IAnalyticsManager>().SendEvent("my_palette_start", new List<string>() { "FromColorDetail", _ViewColor?.ColorNumber });
        }

        public Command AddToCartTappedCommand => new Command(OnAddToCartTapped);

        private void OnAddToCartTapped()
        {
            // Adds the current colour to the cart, tagged with this screen and the starting
            // screen.
            AddToCartHelper.AddToCart(_ViewColor, "FromColorDetail", _StartingFromPoint);
        }

        public Command FavoriteTappedCommand => new Command(OnFavoriteTapped);

        private void OnFavoriteTapped()
        {
            // Toggles the colour in the user's favourites; the icon then updates through
            // FavoritesChanged.
            MyColorsHelper.AddRemoveColor(ViewColor, "FromColorDetail", _StartingFromPoint);
        }


        /// <summary>
        /// Feature flag loaded asynchronously by SetupFeatures; null until the lookup completes.
        /// </summary>
        private IFeature<bool> _ShowShareColorToSocial;
        public IFeature<bool> ShowShareColorToSocial
        {
            get => _ShowShareColorToSocial;
            set => SetProperty(ref _ShowShareColorToSocial, value);
        }

        public Command ShareButtonTappedCommand => new Command(ShareButtonTapped);

        private async void ShareButtonTapped()
        {
            // Shares the current colour together with the current carousel position.
            ShareHelper.ShareImage(_ViewColor, Position, "FromColorDetail");
        }

        public Command SampleHelpClickedCommand => new Command(OnSampleHelp);

        private void OnSampleHelp()
        {
            // Opens the sample modal for the current colour number.
            ProductHelper.ShowSampleModal(_ViewColor.ColorNumber, "FromColorDetail");
        }

        #endregion OnTapCommands

        /// <summary>
        /// Turns the shade results into cards sized to share the page width. The current colour's
        /// card is selected, and each card's analytics label is its 1-based position.
        /// </summary>
        private List<ColorCardViewModel> GetShadeColors(List<TargetLABResult> shades, CancellationToken token)
        {
            List<ColorCardViewModel> colors = new List<ColorCardViewModel>();
            foreach (var shade in shades)
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
                // Each card is tagged "FromShades", which ColorTapped uses to build the
                // shade-position label.
                var colorCard = new ColorCardViewModel(new ViewColor(shade.Color), "FromShades");

                // IndexOf finds the first equal entry, so the third shade gets the label "3".
                colorCard.AnalyticsLabel = (shades.IndexOf(shade) + 1).ToString();

                colorCard.ColorTapped += ColorTapped;
                // Width split: with _Width 360, 8 shades and spacing 2, each card is (360 - 16) /
                // 8 = 43 wide.
                colorCard.Width = (_Width - shades.Count * ColorGridSpacing) / (shades.Count);

                // The card for the current colour has no margin and is selected; every other card
                // is inset by _ShadeGridSpacingNoSripe above and below.
                if (shade.Color.ColorID == _Color.ColorID)
                {
                    colorCard.Margin = new Thickness(0, 0, 0, 0);
                    colorCard.IsSelected = true;
                }
                else
                {
                    colorCard.Margin = new Thickness(0, _ShadeGridSpacingNoSripe, 0, _ShadeGridSpacingNoSripe);
                    colorCard.IsSelected = false;
                }
                colors.Add(colorCard);
            }
            return colors;
        }

        /// <summary>
        /// Sets the localised tab titles, creates the tab command and selects Shades as the
        /// starting tab.
        /// </summary>
        private void SetupTabs()
        {
            FirstTabName = TranslateExtension.GetValue("Pages_ColorDetails_Shade");
            SecondTabName = TranslateExtension.GetValue("Pages_ColorDetails_Similar");
            ThirdTabName = TranslateExtension.GetValue("Pages_ColorDetails_Suggested");

            TabClickedCommand = new Command<string>(TabClicked);

            // Overrides the Coordinating default of _CurrentTab.
            SetCurrentTab(CurrentTab.Shades);
            
        }


        /// <summary>
        /// Handles a tab tap: it stores the index, picks the tab, logs a view event and rebuilds
        /// only the view.
        /// </summary>
        private void TabClicked(string position)
        {
            // The index comes as a string from the command parameter; Int32.Parse throws on text
            // that is not a whole number.
            CurrentPosition = Int32.Parse(position);
            // Indexes other than 0, 1 and 2 keep the current tab and send no event, but the view
            // is still rebuilt below.
            switch(CurrentPosition)
            {
                case 0:
                    SetCurrentTab(CurrentTab.Shades);
                    DependencyService.Get<IAnalyticsManager>().SendEvent("view_shades", new List<string>() { _ViewColor?.ColorNumber });
                    break;

                case 1:
                    SetCurrentTab(CurrentTab.Similar);
                    DependencyService.Get<IAnalyticsManager>().SendEvent("view_similar", new List<string>() { _ViewColor?.ColorNumber });
                    break;

                case 2:
                    SetCurrentTab(CurrentTab.Coordinating);
                    DependencyService.Get<IAnalyticsManager>().SendEvent("view_combinations", new List<string>() { _ViewColor.ColorNumber });
                    break;
            }
            
           
            // resetColor false skips stopping and restarting the loaders. The polling thread waits
            // for the new tab's list, which LoadColorTabs already started filling on another
            // thread.
            SetupColor(resetColor: false);
        }

        /// <summary>
        /// Index of the selected tab, set by TabClicked.
        /// </summary>
        public int CurrentPosition
        {
            get => _CurrentPosition;
            set
            {
                _CurrentPosition = value;
                OnPropertyChanged(nameof(CurrentPosition));
            }
        }

        /// <summary>
        /// Async void: it runs from the constructor and sets the share flag once the registry
        /// lookup completes.
        /// </summary>
        private async void SetupFeatures()
        {
            // SetProperty raises the change notice, so the bound share button updates when the
            // value arrives.
            ShowShareColorToSocial = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowShareColorToSocial);
        }
    }
}
