// Stand-in for Microsoft.AppCenter.Crashes (crash reporting): a tracked error is written to
// standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Crashes
{
	public class Crashes
	{
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
			var details = properties == null ? string.Empty : " [" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "]";
			Console.Error.WriteLine($"Crashes.TrackError: {exception}{details}");
		}
	}
}
