// Stand-in for Xamarin.Essentials Permissions: every permission the app asks for is granted here.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public enum PermissionStatus
	{
		Granted = 3
	}

	public static partial class Permissions
	{
		public abstract class BasePermission
		{
			public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(PermissionStatus.Granted);

			public virtual Task<PermissionStatus> RequestAsync() => Task.FromResult(PermissionStatus.Granted);
		}

		public class Camera : BasePermission
		{
		}

		public class Photos : BasePermission
		{
		}

		public class StorageRead : BasePermission
		{
		}

		public class StorageWrite : BasePermission
		{
		}
	}
}
