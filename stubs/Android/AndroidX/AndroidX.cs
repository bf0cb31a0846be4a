// Stand-in for AndroidX: ShareCompat.IntentBuilder (builds the share-sheet intent), FileProvider.GetUriForFile
// (content:// URIs for files under a cache path that the app's <provider> declares in its paths XML, else
// IllegalArgumentException as on a phone), MenuItemImpl, and the AppCompat/Core namespaces the code imports.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
	public class ShareCompat : Java.Lang.Object
	{
		public class IntentBuilder : Java.Lang.Object
		{
			readonly Intent _intent = new Intent(Intent.ActionSend);
			string _chooserTitle;

			/// <summary>
			/// The activity is ignored here, while AndroidX reads the calling package from it.
			/// </summary>
			public IntentBuilder(Activity launchingActivity)
			{
			}

			public IntentBuilder SetType(string mimeType)
			{
				_intent.SetType(mimeType);
				return this;
			}

			public IntentBuilder SetSubject(string subject)
			{
				_intent.PutExtra(Intent.ExtraSubject, subject);
				return this;
			}

			public IntentBuilder SetStream(Android.Net.Uri streamUri)
			{
				_intent.PutExtra(Intent.ExtraStream, streamUri);
				return this;
			}

			public IntentBuilder SetChooserTitle(string title)
			{
				_chooserTitle = title;
				return this;
			}

			public Intent CreateChooserIntent()
			{
				var chooser = new Intent(Intent.ActionChooser);
				chooser.PutExtra(Intent.ExtraIntent, _intent);
				chooser.PutExtra(Intent.ExtraTitle, _chooserTitle);
				chooser.SetType(_intent.Type);
				if (_intent.Extras.Get(Intent.ExtraStream) is Java.Lang.Object stream)
					chooser.PutExtra(Intent.ExtraStream, stream);
				return chooser;
			}
		}
	}
}

namespace AndroidX.Core.Content
{
	public class FileProvider : Java.Lang.Object
	{
		public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
		{
			var manifest = AndroidManifest.Load();
			var provider = manifest.FindProvider(authority);
			if (provider == null)
				throw new Java.Lang.IllegalArgumentException("Couldn't find meta-data for provider with authority " + authority);
			var pathsReference = (string)provider.Elements("meta-data")
				.FirstOrDefault(m => (string)m.Attribute(AndroidManifest.AndroidNs + "name") == "android.support.FILE_PROVIDER_PATHS")
				?.Attribute(AndroidManifest.AndroidNs + "resource");
			var paths = pathsReference == null ? null : manifest.OpenResource(pathsReference);
			if (paths == null)
				throw new Java.Lang.IllegalArgumentException("Missing android.support.FILE_PROVIDER_PATHS meta-data");

			var target = Path.GetFullPath(file.Path);
			// Only <cache-path> roots count here, and the first containing root wins, while
			// AndroidX also honours other root tags and picks the most specific root.
			foreach (var root in paths.Root.Elements("cache-path"))
			{
				var rootDir = Path.GetFullPath(Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory, (string)root.Attribute("path") ?? "."));
				var relative = Path.GetRelativePath(rootDir, target);
				if (relative.StartsWith("..", StringComparison.Ordinal) || Path.IsPathRooted(relative))
					continue;
				return Android.Net.Uri.Parse("content://" + authority + "/" + Uri.EscapeDataString((string)root.Attribute("name")) + "/" + string.Join("/", relative.Split(Path.DirectorySeparatorChar).Select(Uri.EscapeDataString)));
			}
			throw new Java.Lang.IllegalArgumentException("Failed to find configured root that contains " + target);
		}
	}
}

namespace AndroidX.AppCompat.View.Menu
{
	public class MenuItemImpl : Java.Lang.Object
	{
		public bool IsChecked { get; set; }
	}
}

namespace AndroidX.AppCompat.Widget
{
	internal static class NamespaceAnchor
	{
	}
}

namespace AndroidX.Core.Widget
{
	internal static class NamespaceAnchor
	{
	}
}

namespace AndroidX.Core.View
{
	internal static class NamespaceAnchor
	{
	}
}

namespace Com.ViewPagerIndicator
{
	internal static class NamespaceAnchor
	{
	}
}
