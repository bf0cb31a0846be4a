/*
 * Sets up the action button on a color tile according to where the tile is shown (fromPoint).
 * Tapping the tile opens the color's detail page and logs an analytics event. The button's style,
 * text, padding and alignment are fixed in the constructor, and only ShowButton raises change
 * notices afterwards.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using System.Collections.Generic;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class ViewColorViewModel : ViewModelBase
    {
        private string _FromPoint;
        private ViewColor _ViewColor;

        private bool _ShowButton = true;
        /// <summary>
        /// The button is hidden inside the similar-colors list or when fromPoint is
        /// "FromManageColorCombinations". Any fromPoint containing "FromMatch" gets a "Select" text
        /// button with 20/15 padding. All other cases, including a null or empty fromPoint, get an
        /// icon glyph with 10/9 padding: the first glyph only for "FromMyColors", the second
        /// otherwise.
        /// </summary>
        public ViewColorViewModel(ViewColor viewColor, string fromPoint, bool isInSimilar = false)
        {
            _FromPoint = fromPoint;
            _ViewColor = viewColor;
            
            if (isInSimilar)
            {
                _ShowButton = false;
            }
            else
            {
                if (fromPoint == "FromManageColorCombinations")
                {
                    _ShowButton = false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(_FromPoint))
                    {
                        if (_FromPoint.Contains("FromMatch"))
                        {
                            ButtonTextStyle = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreText);
                            ButtonText = "Select";
                            Padding = new Thickness(20, 15, 20, 15);
                        }
                        else
                        {
                            ButtonTextStyle = StyleHelper.TryGetStyle(StyleConstants.ExtraSmallFlatIconLabel);
                            ButtonText = _FromPoint == "FromMyColors" ? "\uE01A" : "\uE017";
                            Padding = new Thickness(10, 9, 10, 9);
                        }
                    }
                    else
                    {
                        ButtonTextStyle = StyleHelper.TryGetStyle(StyleConstants.ExtraSmallFlatIconLabel);
                        ButtonText = _FromPoint == "FromMyColors" ? "\uE01A" : "\uE017";
                        Padding = new Thickness(10, 9, 10, 9);
                    }
                    // Set only when the button is shown; hidden buttons keep the default
                    // LayoutOptions.
                    VerticalOption = LayoutOptions.Center;
                }
            }
        }
        
        /// <summary>
        /// These plain auto-properties raise no change notice, so they must be assigned before the
        /// view binds.
        /// </summary>
        public LayoutOptions VerticalOption { get; set; }
        public Thickness Padding { get; set; }

        public Style ButtonTextStyle { get; set; }
        public string ButtonText { get; set; }

        public bool ShowButton
        {
            get
            {
                return _ShowButton;
            }
            set
            {
                _ShowButton = value;
                OnPropertyChanged(nameof(ShowButton));
            }
        }
        public Command ViewColorCommand
        {
            get
            {
                return new Command(OnViewColor);
            }
        }
        /// <summary>
        /// The detail page receives fromPoint too, and the analytics event is sent only after the
        /// navigation task is awaited.
        /// </summary>
        async void OnViewColor()
        {
            await RunTask(PushToPage(new ColorDetailPage(_ViewColor, _FromPoint)), true, true);

            DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new List<string> { _ViewColor?.ColorNumber, _FromPoint });
        }
    }
}
