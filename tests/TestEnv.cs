using System.IO;

// The program's classes are static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Elrivio.Tests
{
    /// <summary>
    /// Lays the folders that Elrivio reads and writes under App.PathBase (under the test host, the parent
    /// of the test host's folder) and loads the user file and the configuration, as App.Run does.
    /// </summary>
    public static class TestEnv
    {
        static bool _done;
        static readonly object _lock = new object();

        /// <summary>The repository's 001_Elrivio folder.</summary>
        public static string Source { get { return Path.Combine(Root(), "001_Elrivio"); } }

        /// <summary>The repository's root folder.</summary>
        public static string Root([System.Runtime.CompilerServices.CallerFilePath] string file = "") { return Path.GetDirectoryName(Path.GetDirectoryName(file)); }

        public static void Init()
        {
            lock (_lock)
            {
                if (_done) return;
                foreach (var dir in new[] { App.PathSettings, App.PathLog, App.PathResults, App.PathText, App.PathHelp, App.PathLIMS, App.PathLng })
                {
                    if (dir != App.PathLog && Directory.Exists(dir)) Directory.Delete(dir, true);
                    Directory.CreateDirectory(dir);
                }
                foreach (var dir in new[] { "Help", "LIMS" })
                    foreach (var file in Directory.GetFiles(Path.Combine(Source, dir)))
                        File.Copy(file, Path.Combine(App.PathBase, dir, Path.GetFileName(file)), true);
                User.Load();
                Config.Load();
                _done = true;
            }
        }
    }
}
