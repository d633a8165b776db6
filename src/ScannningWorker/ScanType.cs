/*
 * Two scan modes numbered from 1, so zero names no member.
 */
namespace AT.Workflow.ScannningWorker
{
    public enum ScanType
    {
        OnePass = 1,
        FourPass = 2,
    }
}
