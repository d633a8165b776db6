using AT.Misc;
using System;
using System.Linq;
using System.Net.Sockets;

namespace AT.Workflow.Workers
{
    public class ProgressActionEventArgs
    {
        private long beginTime;
        private int currentIndex;
        private long endTime;
        private string message;
        private double timeSpan;
        private int totalCount;

        public ProgressActionEventArgs()
        {

        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="clone">The Object to clone from.</param>
        public ProgressActionEventArgs(ProgressActionEventArgs clone)
        {
            // Fields are assigned directly rather than through the setters, so the copied elapsed
            // value is kept instead of being reset or recomputed.
            this.beginTime = clone.BeginTime;
            this.currentIndex = clone.CurrentIndex;
            this.endTime = clone.EndTime;
            this.message = clone.Message;
            this.timeSpan = clone.timeSpan;
            this.totalCount = clone.TotalCount;
        }

        /// <summary>
        /// Get the time span in millionseconds.
        /// </summary>
        public double TimeSpan
        {
            get { return timeSpan; }
        }

        public string SpanString
        {
            // Always two decimals, e.g. 12.5 gives "12.50"; the decimal separator follows the
            // current culture.
            get { return timeSpan.ToString("0.00"); }
        }

        /// <summary>
        /// Get or set the beginning time.
        /// </summary>
        public long BeginTime
        {
            get
            {
                return beginTime;
            }
            set
            {
                beginTime = value;
                // Any earlier elapsed value is cleared here, so BeginTime must be set before
                // EndTime; setting it afterwards leaves TimeSpan at 0.
                timeSpan = 0;
            }
        }

        public string BeginString
        {
            get
            {
                DateTime time = DTime.ConvertTime(beginTime);
                // Milliseconds are padded to three digits, e.g. 7 ms gives "14:03:09.007"; hours
                // use a 24-hour clock.
                return time.ToString("HH:mm:ss") + "." + time.Millisecond.ToString("000");
            }
        }

        /// <summary>
        /// Get or set the current index.
        /// </summary>
        public int CurrentIndex
        {
            get { return currentIndex; }
            set { currentIndex = value; }
        }

        /// <summary>
        /// Get or set the message to show on GUI.
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        ///Get or set the total count of the operation. 
        /// </summary>
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }

        /// <summary>
        ///Get or set the end time. 
        /// </summary>
        public long EndTime
        {
            get { return endTime; }
            internal set
            {
                endTime = value;
                // The elapsed value is computed from whatever beginTime holds at this moment.
                timeSpan = DTime.TimeSpan(beginTime, endTime);
            }
        }

        public ProgressActionEventArgs Clone()
        {
            return new ProgressActionEventArgs(this);
        }
    }
}
