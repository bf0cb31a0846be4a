/*
 * Generic one-way converter that unwraps a feature toggle to its value, or to default(T) when the
 * toggle is null, for example false for bool or null for string.
 */
using System;
using System.Globalization;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
	public class FeatureToValueConverter<T> : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var feature = (IFeature<T>)value;

			return (feature != null) ? feature.Value : default(T);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new Exception("ConvertBack is not supported for FeatureToValueConverter");
		}
	}
}
