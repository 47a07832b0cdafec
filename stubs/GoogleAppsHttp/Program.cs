// Stand-in for Google's web servers (see GoogleAppsServer): starts the server from the command line.
//   mono GoogleAppsHttp.exe [--address http://127.0.0.1:8181/] [--folder <Google Apps folder>]
// Defaults: the appSettings "Address" and "GoogleAppsFolder" of GoogleAppsHttp.exe.config.
using System;
using System.Configuration;
using System.Threading;

namespace GoogleAppsHttp
{
    /// <summary>
    /// Takes the address and folder from appSettings, lets --address and --folder override them,
    /// starts GoogleAppsServer, then waits for Ctrl+C, whose cancelled exit lets Stop run before
    /// returning 0.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string address = ConfigurationManager.AppSettings["Address"];
            string folder = ConfigurationManager.AppSettings["GoogleAppsFolder"];
            if (string.IsNullOrEmpty(address))
            {
                address = "http://127.0.0.1:8181/";
            }
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--address" && i + 1 < args.Length)
                {
                    address = args[++i];
                }
                else if (args[i] == "--folder" && i + 1 < args.Length)
                {
                    folder = args[++i];
                }
                else
                {
                    Console.Error.WriteLine("usage: GoogleAppsHttp.exe [--address http://127.0.0.1:8181/] [--folder <path>]");
                    return 2;
                }
            }

            GoogleAppsServer server = new GoogleAppsServer();
            server.Start(address, folder);
            Console.WriteLine("Google Apps stand-in at " + server.Address + " serving " + server.Folder + " (Ctrl+C stops)");

            ManualResetEvent stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += delegate(object sender, ConsoleCancelEventArgs e)
            {
                e.Cancel = true;
                stopped.Set();
            };
            stopped.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
