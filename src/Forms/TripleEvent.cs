using System.Drawing;
using System.Threading;
using ATX.Globalization;

namespace AT.Workflow.Forms
{
    /// <summary>
    /// Pause / resume / abort signal shared by a window and its calibration worker: the worker calls
    /// CheckState between steps, which waits while suspended and aborts the worker thread once aborted.
    /// </summary>
    public class TripleEvent
    {
        private readonly ManualResetEvent running = new ManualResetEvent(true);
        private volatile EventState state = EventState.Normal;

        public event CalibrateMessageEventHandler CalibrateMsg;

        public EventState State
        {
            get { return state; }
        }

        public void CheckState()
        {
            running.WaitOne();
            if (state == EventState.Abort)
                Thread.CurrentThread.Abort();
        }

        public void Suspend(bool notify)
        {
            state = EventState.Suspend;
            running.Reset();
            if (notify) SendMessage(RX.GetString("AT.Workflow.TripleEvent.Suspend"), Color.Blue);
        }

        public void Resume()
        {
            state = EventState.Normal;
            running.Set();
        }

        public void Abort(bool notify)
        {
            state = EventState.Abort;
            running.Set();
            if (notify) SendMessage(RX.GetString("AT.Workflow.TripleEvent.Abort"), Color.Red);
        }

        public void Reset()
        {
            Resume();
        }

        private void SendMessage(string message, Color color)
        {
            if (CalibrateMsg != null)
                CalibrateMsg(message, color);
        }
    }
}
