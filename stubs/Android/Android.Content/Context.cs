// Stand-in for Android.Content.Context: the app's package (from its AndroidManifest.xml), its
// resources, assets and folders, and starting activities (handed to this stand-in's ActivityThread).
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public virtual Context ApplicationContext => Application.Context;

		public virtual Context BaseContext => this;

		public virtual string PackageName => AndroidManifest.Load().PackageName;

		public virtual PackageManager PackageManager { get; } = new PackageManager();

		public virtual Resources Resources { get; } = new Resources();

		public virtual AssetManager Assets { get; } = new AssetManager();

		/// <summary>The app's cache folder: the one Xamarin.Essentials' FileSystem.CacheDirectory names.</summary>
		public virtual Java.IO.File CacheDir => new Java.IO.File(Xamarin.Essentials.FileSystem.CacheDirectory);

		public virtual void StartActivity(Intent intent) => ActivityThread.StartActivity(this, intent);
	}
}
