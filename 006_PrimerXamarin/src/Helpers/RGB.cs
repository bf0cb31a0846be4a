/*
 * Holds an RGB colour that starts as white, with setters keeping each channel in 0 to 255, and
 * converts to and from a packed 0xRRGGBB int.
 */
using System;
using ColorHelper = DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers.ColorMathHelpers;
namespace Primer.Xamarin.Helpers
{
	[Serializable]
	public class RGB
	{
		// --------------------------------- (main) ---------------------------------
		private int _R = 255;
		public int R
		{
			get { return _R; }
			// The setters clamp: 300 becomes 255 and -5 becomes 0. The constructors write the
			// fields directly and skip this clamp.
			set { _R = (value <= 0) ? 0 : (value >= 255) ? 255 : value; }
		}
		private int _G = 255;
		public int G
		{
			get { return _G; }
			set { _G = (value <= 0) ? 0 : (value >= 255) ? 255 : value; }
		}
		private int _B = 255;
		public int B
		{
			get { return _B; }
			set { _B = (value <= 0) ? 0 : (value >= 255) ? 255 : value; }
		}
		public bool IsDark
		{
			get { return ColorHelper.IsDark(_R, _G, _B); }
		}

		// ------------------------------ constructors ------------------------------
		public RGB(int r, int g, int b)
		{
			_R = r;
			_G = g;
			_B = b;
		}
		public RGB(int value)
		{
			// Unpacks 0xRRGGBB, so 0x336699 gives R 51, G 102 and B 153; bits above the low 24 are
			// ignored.
			_R = (value >> 16 & 0x0FF);
			_G = ((value >> 8) & 0x0FF);
			_B = (value & 0x0FF);
		}
		public RGB()
		{
			_R = 255;
			_G = 255;
			_B = 255;
		}

		// -------------------------------- methods ---------------------------------
		public string ToHex()
		{
			return ColorHelper.RGBToHex(_R, _G, _B);
		}
		public int ToInt()
		{
			return (_R << 16 | _G << 8 | _B);
		}

	}
}
