// Stand-in for Android.OS.Bundle and PersistableBundle: string-keyed values passed to activities and analytics.
using System.Collections.Generic;

namespace Android.OS
{
	public class BaseBundle
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public ICollection<string> KeySet() => Values.Keys;

		public void PutString(string key, string value) => Values[key] = value;

		public object Get(string key) => Values.TryGetValue(key, out var value) ? value : null;
	}

	public class Bundle : BaseBundle
	{
	}

	public class PersistableBundle : BaseBundle
	{
	}
}
