// Stand-in for Android.App.Application: the app's process-wide object that the phone creates first.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public class Application : Context
	{
		/// <summary>The running application (set when the phone creates it).</summary>
		public static Context Context { get; internal set; }

		public Application(IntPtr javaReference, JniHandleOwnership transfer)
		{
			Context = this;
		}

		public virtual void OnCreate()
		{
		}
	}
}
