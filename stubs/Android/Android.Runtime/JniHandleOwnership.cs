// Stand-in for Android.Runtime: JniHandleOwnership (passed to the constructors Android calls) and ResourceIdManager
// (called by the generated Resource class).

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
	}

	public static class ResourceIdManager
	{
		/// <summary>Library resource ids need no update in a single app package: nothing to do.</summary>
		public static void UpdateIdValues()
		{
		}
	}
}

namespace Android
{
	/// <summary>Stand-in for the platform's own Android.Resource ids (the app names the class, no id).</summary>
	public class Resource
	{
	}
}
