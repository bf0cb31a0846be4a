// Stand-in for Android's ActivityThread / activity manager: creates the app's [Application] class and runs
// OnCreate, launches activities (the [Activity(MainLauncher = true)] one first) through their lifecycle on the
// main loop, keeps the back stack (NoHistory activities leave it when another starts), and reports the intents
// meant for other apps (share sheets, viewers).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Runtime;
using Xamarin.Forms.Platform.Android;

namespace Android.App
{
	public static class ActivityThread
	{
		static readonly List<Activity> s_stack = new List<Activity>();

		public static Application Application { get; private set; }

		/// <summary>The back stack, bottom first.</summary>
		public static IReadOnlyList<Activity> Activities => s_stack.AsReadOnly();

		public static Activity ResumedActivity { get; private set; }

		public static event EventHandler<Intent> IntentSent;

		public static event EventHandler<Activity> ActivityCreated;

		public static event EventHandler<Activity> ActivityResumed;

		/// <summary>Creates the app's [Application] class through its (IntPtr, JniHandleOwnership) constructor (which makes it
		/// Application.Context) and runs OnCreate.</summary>
		public static Application BindApplication(Assembly app)
		{
			var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Application).IsAssignableFrom(t)) ?? typeof(Application);
			Application = (Application)Activator.CreateInstance(type, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			AndroidManifest.Load();
			Application.OnCreate();
			return Application;
		}

		/// <summary>Starts the activity marked MainLauncher, as the launcher does when the app's icon is tapped.</summary>
		public static void LaunchMainActivity(Assembly app)
		{
			var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			if (type == null)
				throw new InvalidOperationException("The app has no MainLauncher activity.");
			StartActivity(Application, new Intent(Application, type));
		}

		/// <summary>Finishes every activity and forgets the application (the process ends).</summary>
		public static void Reset()
		{
			foreach (var activity in s_stack.ToArray().Reverse())
				Destroy(activity);
			s_stack.Clear();
			ResumedActivity = null;
			Application = null;
			global::Android.App.Application.Context = null;
		}

		internal static void StartActivity(Context from, Intent intent)
		{
			if (intent.Component == null)
			{
				IntentSent?.Invoke(null, intent);
				return;
			}
			if (!typeof(Activity).IsAssignableFrom(intent.Component))
				throw new ActivityNotFoundException(intent.Component.FullName);
			MainLoop.Post(() => Launch(intent));
		}

		static void Launch(Intent intent)
		{
			var attribute = intent.Component.GetCustomAttribute<ActivityAttribute>();
			if (attribute == null)
				throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component.FullName + "; have you declared this activity?");
			if (attribute.Theme != null)
			{
				var theme = attribute.Theme.Substring(attribute.Theme.IndexOf('/') + 1);
				if (!AndroidManifest.Load().Styles().Any(s => (string)s.Attribute("name") == theme))
					throw new Content.Res.Resources.NotFoundException("Theme " + attribute.Theme + " of " + intent.Component.Name + " is not among the app's resources.");
			}

			var previous = ResumedActivity;
			if (previous != null)
				ResumedActivity = null;

			var activity = (Activity)Activator.CreateInstance(intent.Component);
			s_stack.Add(activity);
			ActivityCreated?.Invoke(null, activity);
			activity.PerformCreate(null);
			activity.PerformStart();
			Resume(activity);

			if (previous != null && !previous.IsDestroyed)
			{
				previous.PerformStop();
				if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
					Destroy(previous);
			}
		}

		static void Resume(Activity activity)
		{
			ResumedActivity = activity;
			activity.PerformResume();
			ActivityResumed?.Invoke(null, activity);
		}

		internal static void Finish(Activity activity)
		{
			if (activity.IsFinishing)
				return;
			activity.IsFinishing = true;
			MainLoop.Post(() =>
			{
				bool wasTop = s_stack.LastOrDefault() == activity;
				Destroy(activity);
				var next = s_stack.LastOrDefault();
				if (wasTop && next != null)
				{
					next.PerformRestart();
					next.PerformStart();
					Resume(next);
				}
			});
		}

		static void Destroy(Activity activity)
		{
			if (activity.IsDestroyed)
				return;
			activity.IsFinishing = true;
			if (ResumedActivity == activity)
			{
				activity.PerformStop();
				ResumedActivity = null;
			}
			activity.PerformDestroy();
			activity.IsDestroyed = true;
			s_stack.Remove(activity);
		}
	}

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException(string message) : base(message)
		{
		}
	}
}
