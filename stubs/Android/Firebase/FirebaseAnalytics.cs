// Stand-in for Firebase.Analytics.FirebaseAnalytics: records each logged event with its parameters and prints it
// ("analytics: <event> D1=... D2=...") to Output; nothing is recorded while collection is disabled.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		static FirebaseAnalytics s_instance;

		public class Event
		{
			public string Name { get; set; }

			public IReadOnlyDictionary<string, string> Parameters { get; set; }

			public override string ToString() => string.Join(" ", new[] { Name }.Concat(Parameters.Select(p => p.Key + "=" + p.Value)));
		}

		FirebaseAnalytics()
		{
		}

		/// <summary>Where events are printed (none: not printed).</summary>
		public static TextWriter Output { get; set; }

		/// <summary>Every event logged while collection was enabled, oldest first.</summary>
		public static List<Event> Events { get; } = new List<Event>();

		/// <summary>User properties set, by name.</summary>
		public static Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();

		public static bool CollectionEnabled { get; private set; } = true;

		public static FirebaseAnalytics GetInstance(Context context)
		{
			return s_instance ?? (s_instance = new FirebaseAnalytics());
		}

		public void SetAnalyticsCollectionEnabled(bool enabled)
		{
			CollectionEnabled = enabled;
		}

		public void LogEvent(string name, Bundle parameters)
		{
			if (!CollectionEnabled)
				return;
			var values = new Dictionary<string, string>();
			if (parameters != null)
				foreach (var key in parameters.KeySet())
					values[key] = parameters.Get(key)?.ToString();
			var record = new Event { Name = name, Parameters = values };
			lock (Events)
				Events.Add(record);
			Output?.WriteLine("analytics: " + record);
		}

		public void SetUserProperty(string name, string value)
		{
			lock (UserProperties)
				UserProperties[name] = value;
		}
	}
}
