/*
 * One-way converter from a boolean feature toggle to a grid size; ConvertBack always throws.
 */
using System;
using System.Globalization;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
	public class BoolFeatureToGridLengthConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var boolFeature = (IFeature<bool>)value;

			if (boolFeature == null)
				return GridLength.Auto;

			// An enabled feature takes the remaining space (Star), while a disabled or null one
			// shrinks to its content (Auto).
			return boolFeature.Value ? GridLength.Star : GridLength.Auto;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new Exception("ConvertBack is not supported for BoolFeatureToGridLengthConverter");
		}
	}
}
