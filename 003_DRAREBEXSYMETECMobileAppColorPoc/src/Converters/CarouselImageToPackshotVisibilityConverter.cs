/*
 * Returns true to show a packshot for a carousel image only when two things hold: the ShowPackshot
 * toggle, fetched from the feature registry on every call, is on, and the image path names a
 * swatch image.
 */
using System;
using System.Globalization;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
	public class CarouselImageToPackshotVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			IFeature<bool> playStoreRatingsFeature = DependencyService.Resolve<IFeaturesRegistry>().GetFeatureAsync<bool>(FeatureKeys.ShowPackshot).Result;

			if (playStoreRatingsFeature == null)
				return false;

			if (playStoreRatingsFeature.Value == false)
				return false;

			string res = (string)value;
			// Case is ignored, so "img/SwatchImage2.png" gives true; a null path gives false.
			return res?.ToLowerInvariant()?.Contains("swatchimage") == true;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
