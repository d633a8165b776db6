// Stand-in for the maker's AT.Settings.SystemLightSetting (framework): the "Light Setting" group (tower light outputs).
using AT.Kernel;
using AT.Products.Devices;

namespace AT.Settings
{
    public partial class SystemLightSetting : SettingBase
    {
        public SystemLightSetting(CustomSetting setting)
            : base(setting, "Light Setting")
        {
        }

        /// <summary>The output switched on while the machine is ready.</summary>
        public SwitchDevice ReadyLight { get { return Get("ReadyLight", default(SwitchDevice)); } set { Set("ReadyLight", value); } }

        /// <summary>The output switched on while the machine runs.</summary>
        public SwitchDevice RuntimeLight { get { return Get("RuntimeLight", default(SwitchDevice)); } set { Set("RuntimeLight", value); } }
    }
}
