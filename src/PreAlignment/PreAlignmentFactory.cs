/*
 * Builds the pre-alignment implementation named by PreAlignmentType in the scanning settings. The
 * settings are read fresh on every call, so a change applies to the next instance created.
 */
using AT.Kernel;
using AT.Misc;
using AT.Settings;

namespace AT.Workflow.PreAlignment
{
    /// <summary>
    /// Pre Alignment 功能工厂类。 
    /// </summary>
    public sealed class PreAlignmentFactory
    {
        /// <summary>
        /// 创建一个预对位接口实例。
        /// </summary>
        /// <returns>
        /// 预对位接口实例。
        /// </returns>
        public static IPreAlignment CreateInstance()
        {  
            WorkflowSetting settings=new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting"));
            CustomSetting scanningSetting = SystemSettingsProvider.Query("Scanning Setting");
            ScanningSetting scanningSettings=new ScanningSetting(scanningSetting);
            // Only "HardwareFocus" selects the focus-device scan; "MachineVision" and any other
            // value fall back to PreAlignmentMv.
            switch (scanningSettings.PreAlignmentType)
            {
                case "MachineVision":
                    return new PreAlignmentMv();
                case "HardwareFocus":
                    return new PreAlignmentHardFocus();
                default:
                    return new PreAlignmentMv();
            }
            
        }
    }
}
