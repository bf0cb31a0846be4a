/*
 * XAML markup extension that resolves a named font size, such as Large, to the platform's size for
 * the target type, which is Label unless set.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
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
