/*
 * Service lifecycle: InitializeService and UnloadService, each paired with an event.
 */
using System;
using System.Windows.Forms;

namespace AT.Workflow.Workers
{
    public interface IService
    {
        void InitializeService();
        void UnloadService();

        event EventHandler Initialize;
        event EventHandler Unload;
    }
}
