using Storm.Defect;

namespace AT.Workflow.Workers.Inspect
{
    /// <summary>
    /// Terminal task states (same codes as DefectResultState): a task entering one of them gets its end time.
    /// </summary>
    public enum E_VsEqpTaskState
    {
        Completed = DefectResultState.Finished,
        Aborted = DefectResultState.Aborted,
        Failed = DefectResultState.Skipped,
    }
}
