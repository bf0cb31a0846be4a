// Stand-in for Microsoft.AppCenter (a crash-reporting service that can't be reached here): Start
// records the app secret and the services it was given.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		/// <summary>The services started so far.</summary>
		public static List<Type> Services { get; } = new List<Type>();

		public static string AppSecret { get; private set; }

		public static void Start(string appSecret, params Type[] services)
		{
			AppSecret = appSecret;
			Services.AddRange(services);
		}
	}
}
