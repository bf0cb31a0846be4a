// Stand-in for the order intake and the brand data server the app calls (see StandInServer):
// runs them on 127.0.0.1 until Ctrl+C or until standard input closes.
using System;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        /// <summary>
        /// Usage: Servers FOLDER [PORT]; PORT 0 or none takes any free port. The first line
        /// printed is the base URL.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Servers <folder> [port]");
                return 2;
            }

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            new Thread(() => { while (Console.In.ReadLine() != null) { } stop.Set(); }) { IsBackground = true }.Start();

            using (var server = new StandInServer { Log = Console.WriteLine })
            {
                Console.WriteLine(server.Start(args[0], args.Length > 1 ? int.Parse(args[1]) : 0));
                stop.Wait();
            }
            return 0;
        }
    }
}
