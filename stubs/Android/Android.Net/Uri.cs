// Stand-in for Android.Net.Uri: a parsed URI (content:// URIs from FileProvider, web addresses).
namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string _text;

		Uri(string text)
		{
			_text = text;
		}

		public static Uri Parse(string uriString) => new Uri(uriString);

		public string Scheme => _text.Contains(":") ? _text.Substring(0, _text.IndexOf(':')) : null;

		public string Authority => new System.Uri(_text).Authority;

		public string Path => new System.Uri(_text).AbsolutePath;

		public override string ToString() => _text;
	}
}
