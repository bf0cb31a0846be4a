// Stand-in for Microsoft.AppCenter (a crash-reporting service that can't be reached here): Start
// lets the app run without it.
using System;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		public static void Start(string appSecret, params Type[] services)
		{
		}
	}
}
