/*
 * Callback type carrying a calibration message and the color to show it in.
 */
using System.Drawing;

namespace AT.Workflow.Forms
{
    public delegate void CalibrateMessageEventHandler(string message, Color color);
}
