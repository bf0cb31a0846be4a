/*
 * One-way converter that title-cases any value's text using the device's current culture rather
 * than the binding's culture argument; null gives an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
    public class StringTitleCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                TextInfo cultureInfoTextInfo = CultureInfo.CurrentCulture.TextInfo;
                // ToTitleCase turns "dark blue" into "Dark Blue" but leaves all-capital words such
                // as "RAL" unchanged.
                return cultureInfoTextInfo.ToTitleCase(value.ToString());
            }
            else
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
