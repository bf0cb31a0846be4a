/*
 * Markup extension that returns the platform font size for a NamedSize; ContentProperty lets XAML
 * pass the size directly, and TargetType defaults to Label.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Converters
{
	[ContentProperty("NamedSize")]
    public class NamedSizeExtension : IMarkupExtension
    {
        public NamedSize NamedSize { get; set; }
        public Type TargetType { get; set; } = typeof(Label);

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return Device.GetNamedSize(NamedSize, TargetType);
        }
    }
}
