// Stand-in for the maker's AT.Logging.LogWriterStyle (framework): where a log line goes besides the log file.
namespace AT.Logging
{
    public enum LogWriterStyle
    {
        /// <summary>Log file only.</summary>
        None,
        /// <summary>Log file, and a message box with the message and the exception.</summary>
        MessageBox,
        /// <summary>Log file, and a message box with the message only.</summary>
        OnlyMessage,
        /// <summary>Log file only, no message box.</summary>
        NoTipMessage,
        /// <summary>Log file, and a message box for the operator.</summary>
        Manager
    }
}
