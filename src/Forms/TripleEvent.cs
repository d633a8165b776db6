using System.Threading;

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
        }

        public void Reset()
        {
            Resume();
        }
    }
}
