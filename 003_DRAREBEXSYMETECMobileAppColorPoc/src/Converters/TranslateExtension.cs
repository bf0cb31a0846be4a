using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
	[ContentProperty("Text")]
	public class TranslateExtension : IMarkupExtension
	{
		/// <summary>
		/// Read once when the type initialises, so the brand config must be loaded before any
		/// translation is requested.
		/// </summary>
		private static string ResourceId = WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppResourceFile;

		public string Text { get; set; }

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			return GetValue(Text);
		}

		/// <summary>
		/// Lazy so that the ResourceManager is built only on first lookup, from this assembly's
		/// resources.
		/// </summary>
		private static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(
			() => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

		/// <summary>
		/// Remote text wins over the resx. An empty remote value counts as missing, and an unknown
		/// key gives an empty string, never the key itself.
		/// </summary>
		public static string GetValue(string key)
		{
			if (String.IsNullOrEmpty(key))
			{
				return string.Empty;
			}

			// First, get the value from the Remote Text Keys dictionary.
			string retVal = GetRemoteConfigValue(key);
			if (!string.IsNullOrEmpty(retVal))
			{
				return retVal;
			}

			// If we didn't find a value in the remote text keys dictionary, fall back to a local resx file.
			retVal = GetResxValue(key);
			if (!string.IsNullOrEmpty(retVal))
			{
				return retVal;
			}

			// If we don't find a value, return an empty string.
			return String.Empty;
		}

		private static string GetRemoteConfigValue(string key)
		{
			// Null and empty checks come first, so translations work before the remote keys have
			// loaded.
			if ((DataStore.RemoteTextKeys != null) &&
			    (DataStore.RemoteTextKeys.Count > 0) &&
			    DataStore.RemoteTextKeys.ContainsKey(key))
			{
				string retVal = DataStore.RemoteTextKeys[key];
				if (!string.IsNullOrEmpty(retVal))
				{
					return retVal;
				}
			}

			return string.Empty;
		}

		private static string GetResxValue(string key)
		{
			// Looks up the current UI culture, then falls back to the neutral resources.
			string val = resmgr.Value.GetString(key, CultureInfo.CurrentCulture);
			return val == null ? string.Empty : val;
		}
	}

	/// <summary>
	/// Lets code translate a key as "key".GetValue().
	/// </summary>
	public static class TranslateStringExtensions
	{
		public static string GetValue(this string key) => TranslateExtension.GetValue(key);
	}
}
