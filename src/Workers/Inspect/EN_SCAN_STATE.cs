using Storm.Defect;

namespace AT.Workflow.Workers.Inspect
{
    /// <summary>
    /// Scan end state written to tbl_inspection_task.state (same codes as DefectResultState).
    /// </summary>
    public enum EN_SCAN_STATE
    {
        SCAN_SUCC = DefectResultState.Finished,
        SCAN_EXCEP = DefectResultState.Aborted,
    }
}
