/*
 * Converts a bound value with System.Convert.ToBoolean, so 0 or null gives false and any other
 * number gives true; ConvertBack turns true into 1 and false into 0.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace Primer.Xamarin.Converters
{
    public class IntToBooleanConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return System.Convert.ToBoolean(value);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return System.Convert.ToInt32(value);
        }
    }
}
