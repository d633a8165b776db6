/*
 * Selects whether the control runs for inspecting (0) or for loading (1).
 */
namespace AT.Workflow.UserControls
{
    public enum enRunAs
    {
        ForInspect = 0,
        ForLoad = 1,
    }
}
