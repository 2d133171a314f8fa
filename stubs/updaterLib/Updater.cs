// Stand-in for the maker's update client, whose update service is not to be had. The file named
// by UPDATER_SOURCE stands in for the service: its first line is the newest version, the lines
// after it that version's notes.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace updaterLib
{
    public class Updater
    {
        private readonly string appDir;

        public Updater(string appDir)
        {
            this.appDir = appDir;
        }

        /// <summary>
        /// The newest version, as checkUpdate read it.
        /// </summary>
        public string version { get; private set; }
        public string notes { get; private set; }

        /// <summary>
        /// True only when the newest version is higher than the running program's. A relative
        /// UPDATER_SOURCE is taken from the program's folder.
        /// </summary>
        public bool checkUpdate()
        {
            string source = Environment.GetEnvironmentVariable("UPDATER_SOURCE");
            if (string.IsNullOrEmpty(source))
            {
                return false;
            }
            string path = Path.Combine(appDir, source);
            if (!File.Exists(path))
            {
                return false;
            }
            string[] lines = File.ReadAllLines(path);
            Version newest;
            if (lines.Length == 0 || !Version.TryParse(lines[0].Trim(), out newest))
            {
                return false;
            }
            version = lines[0].Trim();
            notes = string.Join(Environment.NewLine, lines.Skip(1));
            return newest > Assembly.GetEntryAssembly().GetName().Version;
        }
    }
}
