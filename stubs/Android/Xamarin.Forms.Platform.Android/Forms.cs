// Stand-in for Xamarin.Forms.Platform.Android.Forms: Forms.Init does what it does on a phone. It makes the calling
// thread the main thread (a SynchronizationContext posting to MainLoop), sets Device.PlatformServices, Device.Info
// and the idiom, registers the system resources provider, and registers the app assemblies' ExportRenderer,
// ExportEffect/ResolutionGroupName and [assembly: Dependency] types (Registrar.RegisterAll).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public static class Forms
	{
		public static Context Context { get; private set; }

		/// <summary>Initializes Xamarin.Forms on the calling thread, which becomes the main thread.
		/// <paramref name="activity"/> may be null off a phone (tests); its assembly and those it references
		/// are the app's assemblies scanned for registrations.</summary>
		public static void Init(Context activity, Bundle bundle)
		{
			Context = activity;
			MainLoop.Thread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(new MainLoopSynchronizationContext());

			LoadAppAssemblies(activity?.GetType().Assembly ?? Assembly.GetCallingAssembly());
			Device.PlatformServices = new AndroidPlatformServices();
			Device.Info = new AndroidDeviceInfo();
			Device.SetIdiom(TargetIdiom.Phone);
			Device.SetFlowDirection(FlowDirection.LeftToRight);

			DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportFontAttribute) });
		}

		/// <summary>Loads the app's assemblies as a phone has them loaded: the given one, the entry assembly and,
		/// transitively, what they reference (framework assemblies aside).</summary>
		static void LoadAppAssemblies(Assembly start)
		{
			var found = new HashSet<string>();
			var pending = new Stack<Assembly>(new[] { typeof(Forms).Assembly, start, Assembly.GetEntryAssembly() }.Where(a => a != null));
			while (pending.Count > 0)
			{
				var assembly = pending.Pop();
				if (!found.Add(assembly.GetName().Name))
					continue;
				foreach (var reference in assembly.GetReferencedAssemblies())
				{
					if (found.Contains(reference.Name) || IsFramework(reference.Name))
						continue;
					try
					{
						pending.Push(Assembly.Load(reference));
					}
					catch (Exception)
					{
					}
				}
			}
		}

		static bool IsFramework(string name)
		{
			return name == "netstandard" || name == "mscorlib" || name.StartsWith("System", StringComparison.Ordinal)
				|| name.StartsWith("Microsoft.", StringComparison.Ordinal) || name.StartsWith("xunit", StringComparison.Ordinal);
		}
	}
}
