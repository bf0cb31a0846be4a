// Stand-in for Firebase.RemoteConfig.FirebaseRemoteConfig: the "remote" values are those of the JSON object in the
// file that the setting REMOTE_CONFIG_FILE names (each value as its string, or its JSON text when not a string),
// fetched by Fetch and made active by Activate. No setting: the fetch succeeds with no remote values, and GetString
// gives Firebase's default for strings ("").
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Firebase.RemoteConfig
{
	public class FirebaseRemoteConfig : Java.Lang.Object
	{
		public const int LastFetchStatusSuccess = -1;
		public const int LastFetchStatusNoFetchYet = 0;
		public const int LastFetchStatusFailure = 1;
		public const int LastFetchStatusThrottled = 2;

		public const int ValueSourceStatic = 0;
		public const int ValueSourceDefault = 1;
		public const int ValueSourceRemote = 2;

		public const string DefaultValueForString = "";

		static FirebaseRemoteConfig s_instance;

		Dictionary<string, string> _fetched;
		Dictionary<string, string> _active = new Dictionary<string, string>();

		FirebaseRemoteConfig()
		{
		}

		public static FirebaseRemoteConfig Instance => s_instance ?? (s_instance = new FirebaseRemoteConfig());

		public IFirebaseRemoteConfigInfo Info { get; } = new ConfigInfo();

		public FirebaseRemoteConfigSettings Settings { get; private set; }

		public Task SetConfigSettingsAsync(FirebaseRemoteConfigSettings settings)
		{
			Settings = settings;
			return Task.CompletedTask;
		}

		public Android.Gms.Tasks.Task Fetch()
		{
			var info = (ConfigInfo)Info;
			try
			{
				var values = new Dictionary<string, string>();
				var file = Environment.GetEnvironmentVariable("REMOTE_CONFIG_FILE");
				if (!string.IsNullOrEmpty(file))
					foreach (var property in JObject.Parse(File.ReadAllText(file)).Properties())
						values[property.Name] = property.Value.Type == JTokenType.String ? (string)property.Value : property.Value.ToString(Newtonsoft.Json.Formatting.None);
				_fetched = values;
				info.LastFetchStatus = LastFetchStatusSuccess;
				return new Android.Gms.Tasks.Task(Task.FromResult<Java.Lang.Object>(null));
			}
			catch (Exception e)
			{
				info.LastFetchStatus = LastFetchStatusFailure;
				return new Android.Gms.Tasks.Task(Task.FromException<Java.Lang.Object>(new FirebaseRemoteConfigFetchException(e.Message)));
			}
		}

		/// <summary>Makes the fetched values active; its result is true when there were fetched values to activate.</summary>
		public Android.Gms.Tasks.Task Activate()
		{
			bool activated = _fetched != null;
			if (activated)
			{
				_active = _fetched;
				_fetched = null;
			}
			return new Android.Gms.Tasks.Task(Task.FromResult<Java.Lang.Object>(new Java.Lang.Boolean(activated)));
		}

		public string GetString(string key) => _active.TryGetValue(key, out var value) ? value : DefaultValueForString;

		public IFirebaseRemoteConfigValue GetValue(string key)
		{
			return new ConfigValue(_active.ContainsKey(key) ? ValueSourceRemote : ValueSourceStatic);
		}

		class ConfigInfo : Java.Lang.Object, IFirebaseRemoteConfigInfo
		{
			public int LastFetchStatus { get; set; } = LastFetchStatusNoFetchYet;
		}

		class ConfigValue : Java.Lang.Object, IFirebaseRemoteConfigValue
		{
			public ConfigValue(int source)
			{
				Source = source;
			}

			public int Source { get; }
		}
	}

	public interface IFirebaseRemoteConfigInfo
	{
		int LastFetchStatus { get; }
	}

	public interface IFirebaseRemoteConfigValue
	{
		int Source { get; }
	}

	public class FirebaseRemoteConfigSettings : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public FirebaseRemoteConfigSettings Build() => new FirebaseRemoteConfigSettings();
		}
	}

	public class FirebaseRemoteConfigFetchException : Exception
	{
		public FirebaseRemoteConfigFetchException(string message) : base(message)
		{
		}
	}
}
