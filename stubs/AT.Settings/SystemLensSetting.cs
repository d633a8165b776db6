// Stand-in for the maker's AT.Settings.SystemLensSetting (framework): one lens of the "System Lens" group
// (a nested group of values under the lens name), and the current lens of the machine.
using System;
using System.Collections.Generic;
using System.Linq;
using AT.Kernel;
using AT.Products.Devices;

namespace AT.Settings
{
    public partial class SystemLensSetting
    {
        private static string currentLens;
        private static bool locked;
        private readonly Dictionary<string, object> values;

        public static event EventHandler CurrentLensChanged;
        public static event EventHandler LockedChanged;

        public SystemLensSetting(string name, IDictionary<string, object> values)
        {
            Name = name;
            this.values = values == null ? new Dictionary<string, object>() : new Dictionary<string, object>(values);
        }

        /// <summary>Name of the lens in use (a key of "System Lens"); until one is set, the first lens of the group.</summary>
        public static string CurrentLens
        {
            get
            {
                if (currentLens == null)
                    currentLens = new SystemLensSettings(AT.Misc.SystemSettingsProvider.Query("System Lens")).KeyList.FirstOrDefault();
                return currentLens;
            }
            set
            {
                if (currentLens == value) return;
                currentLens = value;
                CurrentLensChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>The "System Lens" setting of CurrentLens; null when there is none.</summary>
        internal static SystemLensSetting Current()
        {
            SystemLensSettings lenses = new SystemLensSettings(AT.Misc.SystemSettingsProvider.Query("System Lens"));
            string lens = CurrentLens;
            return lenses.ContainsKey(lens) ? lenses[lens] : null;
        }

        /// <summary>While locked (an inspection runs) TrySwitch changes no lens.</summary>
        public static bool Locked
        {
            get { return locked; }
            set
            {
                if (locked == value) return;
                locked = value;
                LockedChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>Turns the microscope to lens and makes it current; false when locked, unknown or the switch fails.</summary>
        public static bool TrySwitch(string lens)
        {
            if (Locked || string.IsNullOrEmpty(lens)) return false;
            SystemLensSettings lenses = new SystemLensSettings(AT.Misc.SystemSettingsProvider.Query("System Lens"));
            if (!lenses.ContainsKey(lens)) return false;
            IMicroscope microscope = PluginProvider.QueryPlugin<IMicroscope>();
            SystemLensSetting setting = lenses[lens];
            if (microscope != null && !microscope.Switch(new SwitchSetting(setting.Name, setting.SwitchPosition))) return false;
            CurrentLens = lens;
            return true;
        }

        public string Name { get; private set; }

        private T Get<T>(string name, T defaultValue)
        {
            object value;
            return SettingBase.Convert(values.TryGetValue("#" + name, out value) ? value : null, defaultValue);
        }

        private void Set(string name, object value)
        {
            values["#" + name] = value;
        }

        /// <summary>Turret position of the lens.</summary>
        public int SwitchPosition { get { return Get("SwitchPosition", 0); } set { Set("SwitchPosition", value); } }
        /// <summary>Magnification ratios of the camera image.</summary>
        public double RatioX { get { return Get("RatioX", 1.0); } set { Set("RatioX", value); } }
        public double RatioY { get { return Get("RatioY", 1.0); } set { Set("RatioY", value); } }
        /// <summary>Projector (DMD) ratios measured with this lens.</summary>
        public double DMDRatioX { get { return Get("DMDRatioX", 1.0); } set { Set("DMDRatioX", value); } }
        public double DMDRatioY { get { return Get("DMDRatioY", 1.0); } set { Set("DMDRatioY", value); } }
        /// <summary>Line camera pixel size (um) and distortion.</summary>
        public double PixelX_line { get { return Get("PixelX_line", 1.0); } set { Set("PixelX_line", value); } }
        public double PixelY_line { get { return Get("PixelY_line", 1.0); } set { Set("PixelY_line", value); } }
        public double PixelDistort { get { return Get("PixelDistort", 0.0); } set { Set("PixelDistort", value); } }
        public double Exposure_BF { get { return Get("Exposure_BF", 0.0); } set { Set("Exposure_BF", value); } }
        public double Exposure_DF { get { return Get("Exposure_DF", 0.0); } set { Set("Exposure_DF", value); } }
        public int ATFExposureTime { get { return Get("ATFExposureTime", 0); } set { Set("ATFExposureTime", value); } }
        public int Brightness_Ref_BF { get { return Get("Brightness_Ref_BF", 0); } set { Set("Brightness_Ref_BF", value); } }
        public int Brightness_Ref_DF { get { return Get("Brightness_Ref_DF", 0); } set { Set("Brightness_Ref_DF", value); } }
        public int Brightness_Trans_BF { get { return Get("Brightness_Trans_BF", 0); } set { Set("Brightness_Trans_BF", value); } }
        public int Brightness_Trans_DF { get { return Get("Brightness_Trans_DF", 0); } set { Set("Brightness_Trans_DF", value); } }
        /// <summary>Z difference of this lens' focal plane (um).</summary>
        public double FocalPlaneDifference { get { return Get("FocalPlaneDifference", 0.0); } set { Set("FocalPlaneDifference", value); } }
        /// <summary>Angle offset of the lens (arc minutes).</summary>
        public double OffsetAAL { get { return Get("OffsetAAL", 0.0); } set { Set("OffsetAAL", value); } }
        /// <summary>Stage offset of this lens' optical axis, applied on a lens change when compensation is on.</summary>
        public float SwitchOffsetX { get { return Get("SwitchOffsetX", 0f); } set { Set("SwitchOffsetX", value); } }
        public float SwitchOffsetY { get { return Get("SwitchOffsetY", 0f); } set { Set("SwitchOffsetY", value); } }
        public float SwitchOffsetZ { get { return Get("SwitchOffsetZ", 0f); } set { Set("SwitchOffsetZ", value); } }
        public bool Support3D { get { return Get("Support3D", false); } set { Set("Support3D", value); } }
        public bool EnableLensChangedCompensate { get { return Get("EnableLensChangedCompensate", false); } set { Set("EnableLensChangedCompensate", value); } }

        /// <summary>The lens' values as the nested group stored under its name.</summary>
        public Dictionary<string, object> ToDictionary()
        {
            return new Dictionary<string, object>(values);
        }

        public override string ToString()
        {
            return Name + ": " + string.Join(", ", values.Select(p => p.Key + "=" + p.Value));
        }
    }
}
