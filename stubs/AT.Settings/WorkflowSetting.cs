// Stand-in for the maker's AT.Settings.WorkflowSetting (framework): the "Workflow Setting" group (run options, speeds, positions).
using AT.Kernel;
using AT.Misc;

namespace AT.Settings
{
    public partial class WorkflowSetting : SettingBase
    {
        public WorkflowSetting(CustomSetting setting)
            : base(setting, "Workflow Setting")
        {
        }

        /// <summary>Name of the alignment plugin to use (PluginProvider.QueryPlugin(name)); empty = the default one.</summary>
        public string AutoAlignment { get { return Get("AutoAlignment", ""); } set { Set("AutoAlignment", value); } }
        public WaferAlignMode WaferAlign { get { return Get("WaferAlign", WaferAlignMode.Auto); } set { Set("WaferAlign", value); } }
        public LoadWaferMode LoadWaferMode { get { return Get("LoadWaferMode", LoadWaferMode.Auto); } set { Set("LoadWaferMode", value); } }
        public ActionWhileWaferIDScanFailed ActionWhileWaferIDScanFailed { get { return Get("ActionWhileWaferIDScanFailed", ActionWhileWaferIDScanFailed.AutoConfirmed); } set { Set("ActionWhileWaferIDScanFailed", value); } }
        public HandlerOnLoaderTakingWaferFailed LoaderGetWaferFailed { get { return Get("LoaderGetWaferFailed", HandlerOnLoaderTakingWaferFailed.Nothing); } set { Set("LoaderGetWaferFailed", value); } }
        public HandlerInspectOrLoadOnStageFailed InspectOrLoadOnStageFailed { get { return Get("InspectOrLoadOnStageFailed", HandlerInspectOrLoadOnStageFailed.Nothing); } set { Set("InspectOrLoadOnStageFailed", value); } }
        public int LoaderMachineOverload { get { return Get("LoaderMachineOverload", 20); } set { Set("LoaderMachineOverload", value); } }
        public bool LockCabinet { get { return Get("LockCabinet", false); } set { Set("LockCabinet", value); } }
        public bool BRStageConf { get { return Get("BRStageConf", false); } set { Set("BRStageConf", value); } }
        public bool TraceExposure { get { return Get("TraceExposure", false); } set { Set("TraceExposure", value); } }
        public int PicCountInBatch { get { return Get("PicCountInBatch", 1); } set { Set("PicCountInBatch", value); } }
        public double Twod_pulse_width_d { get { return Get("Twod_pulse_width_d", 0.0); } set { Set("Twod_pulse_width_d", value); } }
        /// <summary>Scan velocities (mm/s).</summary>
        public double Low { get { return Get("Low", 0.0); } set { Set("Low", value); } }
        public double Normal { get { return Get("Normal", 0.0); } set { Set("Normal", value); } }
        public double Fast { get { return Get("Fast", 0.0); } set { Set("Fast", value); } }
        public double AlignSpeed { get { return Get("AlignSpeed", 0.0); } set { Set("AlignSpeed", value); } }
        public double SpeedZ { get { return Get("SpeedZ", 0.0); } set { Set("SpeedZ", value); } }
        /// <summary>Stage position for loading ("x,y,z").</summary>
        public PointV EnclosedPosition { get { return PointV.Parse(Get("EnclosedPosition", "0,0,0")); } set { Set("EnclosedPosition", value.ToString()); } }
        /// <summary>Stage position for unloading ("x,y,z").</summary>
        public PointV EjectedPosition { get { return PointV.Parse(Get("EjectedPosition", "0,0,0")); } set { Set("EjectedPosition", value.ToString()); } }
    }
}
