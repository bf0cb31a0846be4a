// Stand-in for Android.App.ApplicationAttribute and ActivityAttribute: what the app declares for its manifest
// entries; this stand-in's ActivityThread reads them (MainLauncher, NoHistory, Theme).
using System;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool Debuggable { get; set; }

		public string Label { get; set; }

		public string Icon { get; set; }

		public string Theme { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public string Icon { get; set; }

		public string Theme { get; set; }

		public bool MainLauncher { get; set; }

		public bool NoHistory { get; set; }
	}
}
