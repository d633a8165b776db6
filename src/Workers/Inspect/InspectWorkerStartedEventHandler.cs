/*
 * Callback signature that receives ProgressActionEventArgs, like the progress delegate.
 */
namespace AT.Workflow.Workers.Inspect
{
    public delegate void InspectWorkerStartedEventHandler(ProgressActionEventArgs e);
}
