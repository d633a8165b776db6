using System;

namespace AT.Workflow.Workers
{
    /// <summary>
    /// Writes the trace log of an exposure run into rotating .LOG files under a work path.
    /// </summary>
    public interface IExposureLogWriter
    {
        bool Trace { get; }
        string WorkPath { get; }
        void Initialize(bool trace, string path, string shortName);
        void WriteLine(string msg, params object[] args);
        void WriteLine(string msg);
        void WriteLine(string msg, Object args);
        void Close();
        void Flush();
        void Refresh(int currentRepeat);
    }
}
