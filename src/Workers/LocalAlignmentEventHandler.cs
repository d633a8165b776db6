/*
 * Message-only callback, to which IExposureWorker.LocalMatched resolves.
 */
namespace AT.Workflow.Workers
{
    public delegate void LocalAlignmentEventHandler(string message);
}
