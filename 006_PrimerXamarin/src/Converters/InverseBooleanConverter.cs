/*
 * Negates a bool in both directions, binding a property to the opposite of another; the value must
 * be a non-null bool, or the cast throws.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace Primer.Xamarin.Converters
{
    public class InverseBooleanConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
