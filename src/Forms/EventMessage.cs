/*
 * A plain string-message callback type, plus a normal, suspended or aborted state enum.
 */
using AT.Exposure;
using AT.Kernel;
using AT.Workflow.Forms;

namespace AT.Workflow.Forms
{
    public delegate void EventMessage(string message);

    public enum EventState
    {
        Normal,
        Suspend,
        Abort
    }
}
