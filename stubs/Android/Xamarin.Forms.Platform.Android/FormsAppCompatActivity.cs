// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity (and AndroidX AppCompatActivity):
// LoadApplication makes the app current and shows its MainPage (Platform); the activity's lifecycle sends the app
// Start (first OnStart after OnCreate), Sleep (OnStop) and Resume (OnStart after OnRestart); back goes to the pages.
using System;
using Android.OS;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : global::Android.App.Activity
	{
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		Application _application;
		bool _started;
		bool _restarted;

		protected void LoadApplication(Application application)
		{
			_application = application ?? throw new ArgumentNullException(nameof(application));
			Application.SetCurrentApplication(application);
			Platform.Current = new Platform(application);
			application.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == nameof(Application.MainPage))
					Platform.Current?.Refresh();
			};
			Platform.Current.Refresh();
		}

		protected override void OnStart()
		{
			base.OnStart();
			if (_application == null)
				return;
			if (!_started)
			{
				_started = true;
				_application.SendStart();
			}
			else if (_restarted)
			{
				_restarted = false;
				_application.SendResume();
			}
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			_restarted = true;
		}

		protected override void OnStop()
		{
			base.OnStop();
			_application?.SendSleep();
		}

		protected override void OnDestroy()
		{
			if (_application != null && Platform.Current?.Application == _application)
			{
				Platform.Current.Clear();
				Platform.Current = null;
			}
			base.OnDestroy();
		}

		public override void OnBackPressed()
		{
			if (Platform.Current != null && Platform.Current.Application == _application && Platform.Current.SendBackButtonPressed())
				return;
			base.OnBackPressed();
		}
	}
}
