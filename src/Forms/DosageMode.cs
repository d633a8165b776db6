/*
 * Two enums: how dosage is assigned, and timer or integral dosage control.
 */
namespace AT.Workflow.Forms
{
    public enum DosageMode
    {
        InheritDosage,
        SingleDosage,
        MutilDosages
    }

    public enum DosageControlMode
    {
        TimerMode,
        IntegralMode
    }
}
