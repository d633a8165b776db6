// Stand-in for the maker's AT.Logging.LoggingLevel (framework).
namespace AT.Logging
{
    public enum LoggingLevel
    {
        Trace,
        Info,
        Status,
        Warning,
        Error,
        Fatal
    }
}
