namespace AT.Workflow.Workers
{
    /// <summary>
    /// Writes the trace log of an exposure run into rotating .log files under a work path.
    /// </summary>
    public interface IExposureLogWriter
    {
    }
}
