// Stand-in: starts the local server that replaces the suite's web services (see CloudServerHost).
using System;
using System.IO;

namespace CloudServer
{
    public static class Program
    {
        /// <summary>
        /// Argument: the settings file; without it cloudserver.json in the working folder, else beside the program.
        /// </summary>
        public static void Main(string[] args)
        {
            string settingsFile = args.Length > 0 ? args[0]
                : File.Exists("cloudserver.json") ? "cloudserver.json"
                : Path.Combine(AppContext.BaseDirectory, "cloudserver.json");
            ServerSettings settings = ServerSettings.Load(settingsFile);
            Console.WriteLine($"Serving {settings.DataFolder} on http://127.0.0.1:{settings.Port}/");
            CloudServerHost.Build(settings).Run();
        }
    }
}
