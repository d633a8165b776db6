/*
 * Exposure modes: stepper variants take values 0 to 2 and scanning variants take 3 to 5.
 */
namespace AT.Workflow.Workers
{
    /// <summary> 曝光方式的枚举类型值。</summary>
    public enum ExposureMode
    {
        Stepper_Simple,
        Stepper_PassiveFocus,
        Stepper_ActiveFocus,
        Scanning_RT,
        Scanning_Offline,

        Scanning_Incline,
    }
}
