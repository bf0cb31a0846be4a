/*
 * Converter for group header text that accepts any value and treats null as an empty key;
 * ConvertBack throws NotImplementedException, so bindings using it must be one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
    public class GroupHeaderDisplayFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string key = value == null ? "" : value.ToString();
            string retVal = "";
            return retVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
