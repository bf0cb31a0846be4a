// The phone's program: starts the app, then runs each line of standard input (tap TEXT, type PLACEHOLDER TEXT,
// touch X Y, swipe left|right, back, wait) and exits at the end of input.
using System;

namespace Device
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var phone = new Phone(Console.Out);
			phone.Start();
			string line;
			while ((line = Console.In.ReadLine()) != null)
				phone.Do(line);
			// the app's process ends with the phone's input, as Android ends it, whatever threads the app still runs
			Environment.Exit(0);
			return 0;
		}
	}
}
