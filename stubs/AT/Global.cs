// Stand-in for the maker's AT.Global (framework): paths, profile, login and run-state flags of the program.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using AT.Misc;

namespace AT
{
    public partial class Global
    {
        private static string dataPath;
        private static string profile;

        /// <summary>Folder of the program (of the test assembly under a test runner), without a trailing separator.</summary>
        public static string StartupPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
        }

        /// <summary>Data folder (app setting "DataPath", default StartupPath\Data), ending with a separator; created on first use.</summary>
        public static string DataPath
        {
            get
            {
                if (dataPath == null)
                {
                    string path = ConfigurationManager.AppSettings["DataPath"];
                    if (string.IsNullOrEmpty(path)) path = Path.Combine(StartupPath, "Data");
                    Directory.CreateDirectory(path);
                    dataPath = path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                }
                return dataPath;
            }
            set { dataPath = value; }
        }

        /// <summary>The settings file of the current profile (app setting "Profile", default StartupPath\SystemSettings.xml).</summary>
        public static string Profile
        {
            get
            {
                if (profile == null)
                {
                    string file = ConfigurationManager.AppSettings["Profile"];
                    profile = string.IsNullOrEmpty(file) ? Path.Combine(StartupPath, "SystemSettings.xml") : Path.Combine(StartupPath, file);
                }
                return profile;
            }
            set { profile = value; }
        }

        public static bool Debug
        {
            get { return string.Equals(ConfigurationManager.AppSettings["debug"], "true", StringComparison.OrdinalIgnoreCase); }
        }

        public static bool IsSimulate { get; set; }

        public static volatile bool IsInspecting;

        public static bool IsColor4LineCamera { get; set; }

        public static Account CurrentAccount { get; set; } = new Account { ID = Environment.UserName, LoginID = Environment.UserName, Name = Environment.UserName };

        public static FileVersionInfo ProductInfo
        {
            get { return FileVersionInfo.GetVersionInfo(EntryAssembly.Location); }
        }

        /// <summary>The loaded assemblies that come from a file (no generated in-memory ones).</summary>
        public static Assembly[] Assemblies
        {
            get { return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.Location != "").ToArray(); }
        }

        public static string GetFileVersion()
        {
            return EntryAssembly.GetName().Version.ToString();
        }

        private static Assembly EntryAssembly
        {
            get { return Assembly.GetEntryAssembly() ?? typeof(Global).Assembly; }
        }
    }
}
