// Stand-in for Android.Runtime: JniHandleOwnership (passed to the constructors Android calls), ResourceIdManager
// (called by the generated Resource class), RegisterAttribute and PreserveAttribute.
using System;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public static class ResourceIdManager
	{
		/// <summary>Library resource ids need no update in a single app package: nothing to do.</summary>
		public static void UpdateIdValues()
		{
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
	}
}

namespace Android
{
	/// <summary>Stand-in for the platform's own Android.Resource ids.</summary>
	public partial class Resource
	{
		public partial class Attribute
		{
		}

		public partial class Id
		{
			public const int Content = 16908290;
		}
	}
}
