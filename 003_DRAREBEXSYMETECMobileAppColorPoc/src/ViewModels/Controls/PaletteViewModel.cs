/*
 * Holds a palette of three colors, called sixty, thirty and ten, together with its palette type,
 * and exposes their colors and names for display. When the whole palette or its thirty or ten
 * color is tapped, it raises ColorTapped with event args that carry the tapped color, an origin
 * string and a label built from PaletteType. A tap on the whole palette also passes along the
 * other two colors and marks the palette selected.
 */
using System;
using System.Collections.ObjectModel;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class PaletteViewModel : ViewModelBase
    {
        private ViewColor _SixtyColor;

        private ViewColor _ThirtyColor;

        private ViewColor _TenColor;

        public PaletteType PaletteType;
        private bool _IsSelected;

        public PaletteViewModel(ViewColor sixtyColor, ViewColor thirtyColor, ViewColor tenColor, PaletteType paletteType)
        {
            _SixtyColor = sixtyColor;
            _ThirtyColor = thirtyColor;
            _TenColor = tenColor;
            PaletteType = paletteType;
        }

        /// <summary>
        /// Each read builds a new collection in sixty, thirty, ten order from the current colors.
        /// </summary>
        public ObservableCollection<Color> Colors
        {
            get
            {
                return new ObservableCollection<Color>()
                {
                    _SixtyColor.Color,
                    _ThirtyColor.Color,
                    _TenColor.Color
                };
            }
        }

        public ObservableCollection<Color> ThirtyColors
        {
            get
            {
                return new ObservableCollection<Color>()
                {
                    _ThirtyColor.Color
                };
            }
        }

        public ObservableCollection<Color> TenColors
        {
            get
            {
                return new ObservableCollection<Color>()
                {
                    _TenColor.Color
                };
            }
        }

        public string ThirtyColorName => _ThirtyColor.ColorName;

        public string TenColorName => _TenColor.ColorName;

        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }

        public event EventHandler<ColorTappedEventArgs> ColorTapped;

        public Command PaletteTapped => new Command(OnPaletteTapped);

        private void OnPaletteTapped()
        {
            // A tap on an already selected palette is ignored; otherwise the event fires first and
            // IsSelected is set afterwards. Nothing in this class sets it back to false.
            if (!_IsSelected)
            {
                ColorTappedEventArgs args = new ColorTappedEventArgs(_SixtyColor, "FromViewPalette", PaletteType.ToString(), _ThirtyColor, _TenColor);
                OnColorTapped(args);
                IsSelected = true;
            }
        }

        public Command ThirtyColorTapped => new Command(OnThirtyColorTapped);

        private void OnThirtyColorTapped()
        {
            // The label is the palette type followed by " - 30"; for example, a type whose
            // ToString gives X produces "X - 30".
            ColorTappedEventArgs args = new ColorTappedEventArgs(_ThirtyColor, "FromPalettes", $"{PaletteType.ToString()} - {"30"}");
            OnColorTapped(args);
        }

        public Command TenColorTapped => new Command(OnTenColorTapped);

        private void OnTenColorTapped()
        {
            // Same as the thirty tap, but for the ten color, with a " - 10" suffix on the label.
            ColorTappedEventArgs args = new ColorTappedEventArgs(_TenColor, "FromPalettes", $"{PaletteType.ToString()} - {"10"}");
            OnColorTapped(args);
        }

        /// <summary>
        /// The null-conditional call skips raising when there are no subscribers, and subclasses
        /// can override this method.
        /// </summary>
        protected virtual void OnColorTapped(ColorTappedEventArgs e)
        {
            ColorTapped?.Invoke(this, e);
        }
    }
}
