/*
 * Looks up Application.Current.Resources by key and returns a fallback when the key is absent or
 * holds another type: default(T), Color.Black, null, null and 0, in method order. The colour and
 * style lookups also unwrap ColorReference and StyleReference entries.
 */
using Primer.Xamarin.References;
using Xamarin.Forms;

namespace Primer.Xamarin.Helpers
{
	public class StyleHelper
	{

		public static T TryGetValue<T>(string key)
		{
			var value = Application.Current.Resources.TryGetValue(key, out var _value);
			return (_value is T) ? (T)_value : default(T);
		}

		public static Color TryGetColor(string key)
		{
			var value = Application.Current.Resources.TryGetValue(key, out var _value);
			return (_value is Color) ? (Color)_value : 
				(_value is ColorReference) ? ((ColorReference)_value).Color :
				Color.Black;
		}

		public static Style TryGetStyle(string key)
		{
			var value = Application.Current.Resources.TryGetValue(key, out var _value);
			return (_value is Style) ? (Style)_value : (_value is StyleReference) ? ((StyleReference)_value).Style : null;
		}

		public static ControlTemplate TryGetControlTemplate(string key)
		{
			var value = Application.Current.Resources.TryGetValue(key, out var _value);
			return _value as ControlTemplate;
		}

		public static int TryGetInt(string key)
		{
			var value = Application.Current.Resources.TryGetValue(key, out var _value);
			// as int? gives null for anything but a boxed int, and null becomes 0, so a stored 0
			// and a missing key look the same.
			return (_value as int?).GetValueOrDefault();
		}
	}
}
