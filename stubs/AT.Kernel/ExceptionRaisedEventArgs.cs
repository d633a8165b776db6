// Stand-in for the maker's AT.Kernel.ExceptionRaisedEventArgs (framework): the exception a worker reports.
using System;

namespace AT.Kernel
{
    public partial class ExceptionRaisedEventArgs : EventArgs
    {
        public ExceptionRaisedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
