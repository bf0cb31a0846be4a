// Stand-in for Plugin.CurrentActivity (CrossCurrentActivity.Current: the activity the user sees, followed through
// the activity lifecycle once Init(Application) has run) and Plugin.Badge.Droid.BadgedTabbedPageRenderer.
using System;
using Android.App;
using Android.Content;

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; set; }

		Context AppContext { get; }

		void Init(Application application);
	}

	public static class CrossCurrentActivity
	{
		static readonly Lazy<ICurrentActivity> s_current = new Lazy<ICurrentActivity>(() => new CurrentActivityImplementation());

		public static ICurrentActivity Current => s_current.Value;

		class CurrentActivityImplementation : ICurrentActivity
		{
			Activity _activity;
			Application _application;

			public Activity Activity
			{
				get => _activity;
				set => _activity = value;
			}

			public Context AppContext => _application;

			public void Init(Application application)
			{
				_application = application;
				_activity = null;
				ActivityThread.ActivityCreated -= OnActivityChanged;
				ActivityThread.ActivityCreated += OnActivityChanged;
				ActivityThread.ActivityResumed -= OnActivityChanged;
				ActivityThread.ActivityResumed += OnActivityChanged;
			}

			void OnActivityChanged(object sender, Activity activity) => _activity = activity;
		}
	}
}

namespace Plugin.Badge.Droid
{
	public class BadgedTabbedPageRenderer : Xamarin.Forms.Platform.Android.AppCompat.TabbedPageRenderer
	{
		public BadgedTabbedPageRenderer(Context context) : base(context)
		{
		}
	}
}
