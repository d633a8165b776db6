// Stand-in for the maker's AT.Settings.ScanningSetting (framework): the "Scanning Setting" group.
using AT.Kernel;

namespace AT.Settings
{
    public partial class ScanningSetting : SettingBase
    {
        public ScanningSetting(CustomSetting setting)
            : base(setting, "Scanning Setting")
        {
        }

        public int OverlayX { get { return Get("OverlayX", 0); } set { Set("OverlayX", value); } }
        public int OverlayY { get { return Get("OverlayY", 0); } set { Set("OverlayY", value); } }
        public TraceModeEnum TraceMode { get { return Get("TraceMode", TraceModeEnum.Logical); } set { Set("TraceMode", value); } }
        public bool DoPreAlignment { get { return Get("DoPreAlignment", false); } set { Set("DoPreAlignment", value); } }
        /// <summary>"MachineVision" or "HardwareFocus".</summary>
        public string PreAlignmentType { get { return Get("PreAlignmentType", "MachineVision"); } set { Set("PreAlignmentType", value); } }
        public double PreAlignScanDistance { get { return Get("PreAlignScanDistance", 0.0); } set { Set("PreAlignScanDistance", value); } }
        public double PreAlignVelocity { get { return Get("PreAlignVelocity", 0.0); } set { Set("PreAlignVelocity", value); } }
        public int PreAlignmentScanNum { get { return Get("PreAlignmentScanNum", 0); } set { Set("PreAlignmentScanNum", value); } }
        public bool PreAlignmentFocusPassive { get { return Get("PreAlignmentFocusPassive", false); } set { Set("PreAlignmentFocusPassive", value); } }
    }
}
