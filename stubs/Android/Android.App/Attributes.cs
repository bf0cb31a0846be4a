// Stand-in for Android.App.ApplicationAttribute and ActivityAttribute: what the app declares for its manifest
// entries; this stand-in's ActivityThread reads them (MainLauncher, NoHistory, Theme).
using System;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public bool Debuggable { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Theme { get; set; }

		public bool MainLauncher { get; set; }

		public bool NoHistory { get; set; }
	}
}
