// Stand-in for the maker's AT.Settings.SystemSetting (framework): the "System Settings" group (machine options).
using AT.Kernel;

namespace AT.Settings
{
    public partial class SystemSetting : SettingBase
    {
        public SystemSetting(CustomSetting setting)
            : base(setting, "System Settings")
        {
        }

        public bool AutoManage_AutoWindow { get { return Get("AutoManage_AutoWindow", false); } set { Set("AutoManage_AutoWindow", value); } }
        public bool HaveValve { get { return Get("HaveValve", false); } set { Set("HaveValve", value); } }
        public bool HaveFMark { get { return Get("HaveFMark", false); } set { Set("HaveFMark", value); } }
        public bool HaveLock { get { return Get("HaveLock", false); } set { Set("HaveLock", value); } }
        public bool HaveAutoWindow { get { return Get("HaveAutoWindow", false); } set { Set("HaveAutoWindow", value); } }
        /// <summary>What to do when a map file of the same name exists.</summary>
        public DuplicateOption DuplicateOption { get { return Get("DuplicateOption", DuplicateOption.Overwrite); } set { Set("DuplicateOption", value); } }
    }
}
