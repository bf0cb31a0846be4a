// Stand-in for Plugin.CurrentActivity (CrossCurrentActivity.Current: the activity the user sees, followed through
// the activity lifecycle once Init(Application) has run) and Plugin.Badge.Droid.BadgedTabbedPageRenderer.
using Android.App;
using Android.Content;

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; }

		void Init(Application application);
	}

	public static class CrossCurrentActivity
	{
		public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

		class CurrentActivityImplementation : ICurrentActivity
		{
			public Activity Activity { get; private set; }

			/// <summary>
			/// The application argument is ignored: activities are followed through
			/// ActivityThread's created and resumed events, not through lifecycle callbacks
			/// registered on the application as the plugin does.
			/// </summary>
			public void Init(Application application)
			{
				Activity = null;
				ActivityThread.ActivityCreated -= OnActivityChanged;
				ActivityThread.ActivityCreated += OnActivityChanged;
				ActivityThread.ActivityResumed -= OnActivityChanged;
				ActivityThread.ActivityResumed += OnActivityChanged;
			}

			void OnActivityChanged(object sender, Activity activity) => Activity = activity;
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
