// Stand-in for the maker's AT.Settings.SystemLensSettings (framework): the lenses of the "System Lens" group by name.
using System;
using System.Collections.Generic;
using System.Linq;
using AT.Kernel;

namespace AT.Settings
{
    public partial class SystemLensSettings
    {
        private readonly Dictionary<string, SystemLensSetting> lenses = new Dictionary<string, SystemLensSetting>();

        public SystemLensSettings(CustomSetting setting)
        {
            if (setting == null) return;
            foreach (string key in setting.Keys)
                lenses[key] = new SystemLensSetting(key, setting[key] as IDictionary<string, object>);
        }

        /// <summary>The lens of that name; KeyNotFoundException when there is none.</summary>
        public SystemLensSetting this[string name]
        {
            get { return lenses[name]; }
        }

        public ICollection<string> Keys
        {
            get { return lenses.Keys; }
        }

        public List<string> KeyList
        {
            get { return lenses.Keys.ToList(); }
        }

        public bool ContainsKey(string name)
        {
            return name != null && lenses.ContainsKey(name);
        }

        /// <summary>Name of the lens of least magnification (smallest RatioX), or "" when no lens is set up.</summary>
        public string GetMinMagLen()
        {
            SystemLensSetting min = lenses.Values.OrderBy(l => l.RatioX).FirstOrDefault();
            return min == null ? "" : min.Name;
        }

        public string GetSummary()
        {
            return "System Lens: " + string.Join("; ", lenses.Values.Select(l => l.ToString()));
        }
    }
}
