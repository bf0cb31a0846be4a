// Stand-in for Android.Content.Intent and ActivityFlags: what an activity or another app is asked to do.
using System;
using Android.OS;

namespace Android.Content
{
	/// <summary>
	/// Unlike Android's toString, which only notes that extras exist, this prints each extra.
	/// </summary>
	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";

		public Intent(string action)
		{
			Action = action;
		}

		/// <summary>
		/// packageContext is ignored here, while Android takes the component's package from it.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		/// <summary>The activity class this intent starts (null: an action for another app).</summary>
		public Type Component { get; set; }

		public string Action { get; set; }

		public string Type { get; set; }

		public ActivityFlags Flags { get; set; }

		public Bundle Extras { get; } = new Bundle();

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			Extras.PutString(name, value);
			return this;
		}

		public Intent PutExtra(string name, Java.Lang.Object value)
		{
			Extras.Values[name] = value;
			return this;
		}

		public override string ToString()
		{
			var text = Action ?? Component?.FullName;
			if (Type != null)
				text += " " + Type;
			foreach (var key in Extras.KeySet())
				text += " " + key.Substring(key.LastIndexOf('.') + 1) + "=" + Extras.Get(key);
			return text;
		}
	}
}
