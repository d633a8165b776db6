// Stand-in for the maker's AT.Settings.CalibrationSetting (framework): the "Calibrate Settings" group.
using AT.Kernel;

namespace AT.Settings
{
    public partial class CalibrationSetting : SettingBase
    {
        public CalibrationSetting(CustomSetting setting)
            : base(setting, "Calibrate Settings")
        {
        }

        public double Orth_X { get { return Get("Orth_X", 0.0); } set { Set("Orth_X", value); } }
        public double Orth_Y { get { return Get("Orth_Y", 0.0); } set { Set("Orth_Y", value); } }
        public double Orth_X_Test { get { return Get("Orth_X_Test", 0.0); } set { Set("Orth_X_Test", value); } }
        public double CCD2DMD_X { get { return Get("CCD2DMD_X", 0.0); } set { Set("CCD2DMD_X", value); } }
        public double CCD2DMD_Y { get { return Get("CCD2DMD_Y", 0.0); } set { Set("CCD2DMD_Y", value); } }
        public double Parallel_X { get { return Get("Parallel_X", 0.0); } set { Set("Parallel_X", value); } }
        public double Parallel_Y { get { return Get("Parallel_Y", 0.0); } set { Set("Parallel_Y", value); } }
        public double ChuckOrgin_X { get { return Get("ChuckOrgin_X", 0.0); } set { Set("ChuckOrgin_X", value); } }
        public double ChuckOrgin_Y { get { return Get("ChuckOrgin_Y", 0.0); } set { Set("ChuckOrgin_Y", value); } }
        public double CaliOrth_X { get { return Get("CaliOrth_X", 0.0); } set { Set("CaliOrth_X", value); } }
        public double CaliOrth_Y { get { return Get("CaliOrth_Y", 0.0); } set { Set("CaliOrth_Y", value); } }
        public double CaliOrth_StageXScale { get { return Get("CaliOrth_StageXScale", 1.0); } set { Set("CaliOrth_StageXScale", value); } }
        public double CaliOrth_StageYScale { get { return Get("CaliOrth_StageYScale", 1.0); } set { Set("CaliOrth_StageYScale", value); } }
        public double ScanAngleCompensate { get { return Get("ScanAngleCompensate", 0.0); } set { Set("ScanAngleCompensate", value); } }
        public double BaseZ3D { get { return Get("BaseZ3D", 0.0); } set { Set("BaseZ3D", value); } }
        public double BaseZDarkStage { get { return Get("BaseZDarkStage", 0.0); } set { Set("BaseZDarkStage", value); } }
        public double BaseZDarkObject { get { return Get("BaseZDarkObject", 0.0); } set { Set("BaseZDarkObject", value); } }
    }
}
