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

		public override string ToString() => _text;
	}
}
