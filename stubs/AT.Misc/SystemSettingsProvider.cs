// Stand-in for the maker's AT.Misc.SystemSettingsProvider (framework): the system settings of the current profile,
// read from the XML settings file Global.Profile (see SystemSettingsHelper for the format). Query hands out a copy of
// a group; Submit puts a group back (seen by the next Query); Save writes the file.
using System;
using System.Collections.Generic;
using AT.Kernel;
using AT.Settings;

namespace AT.Misc
{
    public partial class SystemSettingsProvider
    {
        private static readonly object syncRoot = new object();
        private static Dictionary<string, CustomSetting> groups;

        private static Dictionary<string, CustomSetting> Groups
        {
            get
            {
                if (groups == null) Load();
                return groups;
            }
        }

        /// <summary>Reads the settings file again.</summary>
        public static void Load()
        {
            lock (syncRoot) groups = SystemSettingsHelper.Read(Global.Profile);
        }

        /// <summary>A copy of the group id, or null when the settings file has no such group.</summary>
        public static CustomSetting Query(string id)
        {
            lock (syncRoot)
            {
                CustomSetting setting;
                return Groups.TryGetValue(id, out setting) ? setting.Clone() : null;
            }
        }

        public static void Submit(string id, CustomSetting setting)
        {
            lock (syncRoot)
            {
                CustomSetting copy = setting.Clone();
                copy.ID = id;
                Groups[id] = copy;
            }
        }

        public static void Save()
        {
            lock (syncRoot) SystemSettingsHelper.Write(Global.Profile, Groups.Values);
        }

        public static void SubmitAndSave(CustomSetting setting)
        {
            Submit(setting.ID, setting);
            Save();
        }
    }
}
