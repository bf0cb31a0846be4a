// Stand-in for Xamarin.Forms.Platform.Android's platform services (what Forms.Init puts in Device.PlatformServices
// on a phone): runtime platform "Android", the main-thread loop (MainLoop) for BeginInvokeOnMainThread, timers and
// the animation ticker, named font sizes as Android gives them, the app's assemblies, hashes, web streams and the
// application's isolated storage in the app data folder.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	internal class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient s_http = new HttpClient();

		public bool IsInvokeRequired => MainLoop.IsInvokeRequired;

		public string RuntimePlatform => Device.Android;

		/// <summary>
		/// Always light here, unlike Xamarin.Forms on Android, which reads the night mode from the
		/// device's configuration.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action) => MainLoop.Post(action);

		public Ticker CreateTicker() => new LoopTicker();

		/// <summary>The loaded assemblies (Forms.Init loads the app's).</summary>
		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
		}

		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input)
		{
			using (var md5 = MD5.Create())
			{
				var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
				var sb = new StringBuilder();
				foreach (var b in bytes)
					sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Default:
					if (typeof(Button).IsAssignableFrom(targetElementType) || typeof(Label).IsAssignableFrom(targetElementType))
						return 14;
					return 18;
				case NamedSize.Micro:
					return useOldSizes ? 9 : 10;
				case NamedSize.Small:
					return useOldSizes ? 11 : 14;
				case NamedSize.Medium:
					return useOldSizes ? 14 : 17;
				case NamedSize.Large:
					return useOldSizes ? 18 : 22;
				case NamedSize.Body:
					return 16;
				case NamedSize.Caption:
					return 12;
				case NamedSize.Header:
					return 96;
				case NamedSize.Subtitle:
					return 16;
				case NamedSize.Title:
					return 24;
				default:
					throw new ArgumentOutOfRangeException(nameof(size));
			}
		}

		/// <summary>
		/// Every name gives Color.Default in this stub, while Xamarin.Forms on Android looks the
		/// name up among Android's named colors.
		/// </summary>
		public Color GetNamedColor(string name) => Color.Default;

		public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			var response = await s_http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
			if (!response.IsSuccessStatusCode)
				return null;
			return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
		}

		public IIsolatedStorageFile GetUserStoreForApplication() => new AppDataStorage();

		/// <summary>
		/// Opens nothing here; Xamarin.Forms on Android starts an activity that views the uri.
		/// </summary>
		public void OpenUriAction(Uri uri)
		{
		}

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Action tick = null;
			tick = () =>
			{
				if (callback())
					MainLoop.PostDelayed(tick, interval);
			};
			MainLoop.PostDelayed(tick, interval);
		}

		public void QuitApplication()
		{
		}

		/// <summary>No native views: a text's size is estimated from its length and font size.</summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			string text = null;
			double fontSize = 14;
			switch (view)
			{
				case Label label:
					text = label.Text ?? label.FormattedText?.ToString();
					fontSize = label.FontSize;
					break;
				case Button button:
					text = button.Text;
					fontSize = button.FontSize;
					break;
				case Entry entry:
					text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
					fontSize = entry.FontSize;
					break;
				case SearchBar searchBar:
					text = string.IsNullOrEmpty(searchBar.Text) ? searchBar.Placeholder : searchBar.Text;
					fontSize = searchBar.FontSize;
					break;
			}
			if (fontSize <= 0)
				fontSize = 14;
			double width = (text ?? "").Length * fontSize * 0.55;
			double lineHeight = fontSize * 1.2;
			double height = lineHeight;
			if (!double.IsInfinity(widthConstraint) && widthConstraint > 0 && width > widthConstraint)
			{
				height = Math.Ceiling(width / widthConstraint) * lineHeight;
				width = widthConstraint;
			}
			return new SizeRequest(new Size(width, height), new Size(Math.Min(width, fontSize), height));
		}

		/// <summary>The animation ticker: ticks every 16 ms on the main loop while enabled.</summary>
		class LoopTicker : Ticker
		{
			int _generation;

			protected override void EnableTimer()
			{
				int generation = ++_generation;
				Action tick = null;
				tick = () =>
				{
					if (generation != _generation)
						return;
					SendSignals(-1);
					MainLoop.PostDelayed(tick, TimeSpan.FromMilliseconds(16));
				};
				MainLoop.PostDelayed(tick, TimeSpan.FromMilliseconds(16));
			}

			protected override void DisableTimer()
			{
				_generation++;
			}
		}

		/// <summary>The application's isolated storage: a folder under the app data folder.</summary>
		class AppDataStorage : IIsolatedStorageFile
		{
			static string Root => Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "IsolatedStorage");

			static string Full(string path) => Path.Combine(Root, path.TrimStart('/', '\\'));

			public Task CreateDirectoryAsync(string path)
			{
				Directory.CreateDirectory(Full(path));
				return Task.CompletedTask;
			}

			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
			{
				var full = Full(path);
				// Missing parent folders are created before opening, which isolated storage does
				// not do: there, opening a file in a folder that does not exist throws.
				Directory.CreateDirectory(Path.GetDirectoryName(full));
				return Task.FromResult<Stream>(new FileStream(full, mode, access, share));
			}
		}
	}
}
