// Stand-in for Xamarin.Forms.ExportRendererAttribute as the Android platform assembly defines it: a registration
// that Forms.Init hands to Xamarin.Forms' Registrar.
using System;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}
}
