using System;

using Xamarin.Forms;

namespace Primer.Xamarin.Converters
{
    /// <summary>
    /// Reads an enum value written in XAML by its name or by its number, as the runtime XAML
    /// loader does; compiled XAML on its own accepts names only.
    /// </summary>
    public abstract class EnumTypeConverter : TypeConverter
    {
        readonly Type _EnumType;

        protected EnumTypeConverter(Type enumType)
        {
            _EnumType = enumType;
        }

        public override Object ConvertFromInvariantString(string value)
        {
            return Enum.Parse(_EnumType, value.Trim());
        }
    }

    public class HeadingSizeTypeConverter : EnumTypeConverter
    {
        public HeadingSizeTypeConverter() : base(typeof(Components.HeadingEnums.Size)) { }
    }

    public class ButtonVariantTypeConverter : EnumTypeConverter
    {
        public ButtonVariantTypeConverter() : base(typeof(Components.ButtonEnums.Variant)) { }
    }
}
