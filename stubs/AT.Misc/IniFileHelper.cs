// Stand-in for the maker's AT.Misc.IniFileHelper (framework): reads values of an .ini file ([section] key=value).
using System;
using System.IO;

namespace AT.Misc
{
    public partial class IniFileHelper
    {
        private readonly string fileName;

        public IniFileHelper(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>The value of key in section, or defaultValue when the file, section or key is missing.</summary>
        public string GetIniString(string section, string key, string defaultValue)
        {
            if (!File.Exists(fileName)) return defaultValue;
            string current = null;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return defaultValue;
        }
    }
}
