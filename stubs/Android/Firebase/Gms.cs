// Stand-in for Android.Gms.Tasks.Task (the Google Play services task a Firebase call returns) and
// Android.Gms.Extensions (await on such a task gives its Java result).
using System.Runtime.CompilerServices;

namespace Android.Gms.Tasks
{
	public class Task : Java.Lang.Object
	{
		internal Task(System.Threading.Tasks.Task<Java.Lang.Object> inner)
		{
			Inner = inner;
		}

		internal System.Threading.Tasks.Task<Java.Lang.Object> Inner { get; }
	}
}

namespace Android.Gms.Extensions
{
	public static class TasksExtensions
	{
		public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) => task.Inner.GetAwaiter();
	}
}
