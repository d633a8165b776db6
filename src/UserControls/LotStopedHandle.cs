using System;

namespace AT.Workflow.UserControls
{
    /// <summary>
    /// Raised by the wafer loader panel when a lot is stopped; the sender is the lot.
    /// </summary>
    public delegate void LotStopedHandle(object sender, EventArgs e);
}
