/*
 * Inspection modes: Stepper_Simple has value 0 and Scanning_RT has value 1.
 */
namespace AT.Workflow.Workers.Inspect
{
    public enum InspectMode
    {
        Stepper_Simple,
        Scanning_RT,
    }
}
