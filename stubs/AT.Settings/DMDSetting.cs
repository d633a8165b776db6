// Stand-in for the maker's AT.Settings.DMDSetting (framework): the "DMD Settings" group.
using AT.Kernel;

namespace AT.Settings
{
    public partial class DMDSetting : SettingBase
    {
        public DMDSetting(CustomSetting setting)
            : base(setting, "DMD Settings")
        {
        }

        /// <summary>Size of one DMD mirror (um).</summary>
        public double DMDPixel { get { return Get("DMDPixel", 0.0); } set { Set("DMDPixel", value); } }
    }
}
