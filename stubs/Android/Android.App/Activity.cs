// Stand-in for Android.App.Activity: a screen of the app with Android's lifecycle callbacks, which this
// stand-in's ActivityThread calls in Android's order.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public class Activity : Context
	{
		public bool IsFinishing { get; internal set; }

		public bool IsDestroyed { get; internal set; }

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		/// <summary>Called instead of OnCreate(Bundle) only for activities that persist across reboots (none here).</summary>
		public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnRestart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		public virtual void Finish()
		{
			ActivityThread.Finish(this);
		}

		internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

		internal void PerformStart() => OnStart();

		internal void PerformRestart() => OnRestart();

		internal void PerformResume() => OnResume();

		internal void PerformStop() => OnStop();

		internal void PerformDestroy() => OnDestroy();
	}
}
