/*
 * Markup extension and string helper that give the white-label variant of an image file name by
 * inserting the configured app key before the last dot; null stays null, and a name without a dot
 * is unchanged.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions
{
	[ContentProperty("Source")]
	public class LocalizedImageSourceExtension : IMarkupExtension
	{
		public string Source { get; set; }

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			return GetImage(Source);
		}

		public static string GetImage(string key)
		{
			if (key == null)
			{
				return null;
			}

			int index = key.LastIndexOf(".");

			if (index >= 0)
			{
				// With app key "X", "icon.v2.png" becomes "icon.v2X.png".
				return key.Insert(index, WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppKey);
			}
			else
			{
				return key;
			}
		}
	}

	/// <summary>
	/// Lets code localize an image name as "name.png".GetImage().
	/// </summary>
	public static class LocalizedImageStringExtensions
	{
		public static string GetImage(this string key) => LocalizedImageSourceExtension.GetImage(key);
	}
}
