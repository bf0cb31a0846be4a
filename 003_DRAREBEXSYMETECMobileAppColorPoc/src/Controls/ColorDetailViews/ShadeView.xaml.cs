/*
 * Builds a horizontal strip of shade swatches for the colour held by the view model, one grid
 * column per swatch. The constructor sets the BindingContext before calling SetupGrid, because
 * SetupGrid reads the view model from it. The swatch for the current colour gets a wider column
 * and an icon badge on top of it. Every other swatch gets a tap gesture that raises ColorTapped
 * with the tapped colour. Any exception thrown while building is reported to App Center Crashes
 * rather than rethrown.
 */
using System;
using System.Linq;
using Microsoft.AppCenter.Crashes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using PancakeView = Xamarin.Forms.PancakeView.PancakeView;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews
{
    public partial class ShadeView : Xamarin.Forms.ContentView {
        public event EventHandler<ColorTappedEventArgs> ColorTapped;
        public ShadeView(ColorDetailViewModel colorDetailView)
        {
            InitializeComponent();
            BindingContext = colorDetailView;

            SetupGrid();
        }

        public void SetupGrid()
        {
            try
            {
                // The cast assumes the BindingContext is still the ColorDetailViewModel set in the
                // constructor.
                var viewModel = (ColorDetailViewModel)BindingContext;
                var viewColor = viewModel.ViewColor;

                Color color = null;

                if (viewColor is not null) {
                    // First throws if DataStore holds no colour with this ColorID, so a match is a
                    // precondition.
                    color = Globals.DataStore.AllColors.Where(x => x.ColorID == viewColor.ColorID).First();
                }

                if (color is not null) {
                    var colors = viewModel.ShadeColors;

                    // Star widths are relative. When the current colour is among the seven, its
                    // column is 13 + 9 = 22 stars and the others are 13 each, out of 6 × 13 + 22 =
                    // 100 in total. The current swatch therefore takes 22% of the width and each
                    // other swatch 13%.
                    double itemWidth = 13;

                    ColorsGrid.ColumnDefinitions.Clear();

                    // ShadeColors must hold at least seven entries, and only the first seven are
                    // laid out. Fewer entries throw on indexing, and the catch below reports the
                    // exception.
                    for (int i = 0; i < 7; i++)
                    {
                        var item = colors[i];

                        if (item.ColorID == color.ColorID) {
                            ColorsGrid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition {
                                Width = new Xamarin.Forms.GridLength(itemWidth + 9, Xamarin.Forms.GridUnitType.Star)
                            });
                        }
                        else {
                            ColorsGrid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition {
                                Width = new Xamarin.Forms.GridLength(itemWidth, Xamarin.Forms.GridUnitType.Star)
                            });
                        }
                    }

                    for (int i = 0; i < 7; i++)
                    {
                        var item = colors[i];

                        if (item.ColorID == color.ColorID) {
                            // isLast is compared against the list's Count rather than 6. The
                            // right-end rounding therefore shows only when the list has exactly
                            // seven entries.
                            var cItem = CreateItem(item, (i == 0), (i == colors.Count - 1));

                            var label = new Xamarin.Forms.Label {
                                Text = "\ue03b",
                                Style = StyleHelper.TryGetStyle(StyleConstants.ExtraSmallFlatIconLabel),
                                Padding = new Xamarin.Forms.Thickness(0),
                                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                                VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                            };

                            var border = new PancakeView() {
                                BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralWhite),
                                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                                VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                                Sides = 25,
                                Content = label,
                            };

                            // The badge is added after the swatch in the same cell so it draws on
                            // top. The current swatch gets no tap gesture.
                            ColorsGrid.Children.Add(cItem, i, 0);
                            ColorsGrid.Children.Add(border, i, 0);
                        }
                        else {
                            var cItem = CreateItem(item, (i == 0), (i == colors.Count - 1));

                            var gesture = new Xamarin.Forms.TapGestureRecognizer();
                            gesture.Tapped += (s, e) => {
                                // The sender is the tapped swatch. CreateItem set its
                                // BindingContext to the ViewColor, which is why this cast holds.
                                var box = (Xamarin.Forms.View)s;
                                var nColor = (ViewColor)box.BindingContext;

                                // Passes the last character of ColorNumber as a string. Last
                                // throws if ColorNumber is empty.
                                var args = new ColorTappedEventArgs(nColor, "FromShades", nColor.ColorNumber.Last().ToString());
                                OnColorTapped(args);
                            };

                            cItem.GestureRecognizers.Add(gesture);

                            ColorsGrid.Children.Add(cItem, i, 0);
                        }
                    }
                }

                viewModel.Busy = false;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        protected virtual void OnColorTapped(ColorTappedEventArgs e)
        {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed.
            ColorTapped?.Invoke(this, e);
        }

        private Xamarin.Forms.View CreateItem(ViewColor viewColor, bool isFirst, bool isLast)
        {
            // The corner radius is 48 on phones, 92 on tablets and 0 on other idioms. The first
            // swatch rounds its top-left and bottom-left corners and the last rounds its right
            // corners. If a swatch is both first and last, the first-swatch rounding wins.
            double radius = Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone
                           ? 48
                           : Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Tablet
                               ? 92
                               : 0;

            // On iOS use box view for performance as frame has shadow
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS) {
                var itemBox = new Xamarin.Forms.BoxView 
                {
                    BackgroundColor = viewColor.Color,
                    BindingContext = viewColor,
                    CornerRadius = (isFirst) ? new Xamarin.Forms.CornerRadius(radius, 0, radius, 0)
                        : (isLast) ? new Xamarin.Forms.CornerRadius(0, radius, 0, radius)
                        : new Xamarin.Forms.CornerRadius(0),
                };
                

                return itemBox;
            }

            // On platforms other than iOS, a CustomFrame with no shadow and a transparent border
            // gives the same rounded swatch. Its BindingContext is set so the tap handler can read
            // the colour back.
            var itemFrame = new CustomFrame
            {
                 HasShadow = false,
                 BorderColor = Xamarin.Forms.Color.Transparent,
                 BackgroundColor = viewColor.Color,
                 CornerRadius = (isFirst) ? new Xamarin.Forms.CornerRadius(radius, 0, radius, 0)
                        : (isLast) ? new Xamarin.Forms.CornerRadius(0, radius, 0, radius)
                        : new Xamarin.Forms.CornerRadius(0) ,
                BindingContext = viewColor,
            };

            return itemFrame;
        }
    }
}
