// Stand-in for the maker's AT.Logging.Log (framework): writes one line per entry to Global.DataPath\Log\yyyyMMdd.log
// and to the console: time, level, sender type, [category,] message.
using System;
using System.IO;
using System.Windows.Forms;

namespace AT.Logging
{
    public partial class Log
    {
        private static readonly object syncRoot = new object();

        public static void Trace(object sender, string message) { Write(sender, LoggingLevel.Trace, null, message, null); }
        public static void Trace(object sender, Exception ex) { Write(sender, LoggingLevel.Trace, null, null, ex); }

        public static void Info(object sender, string message) { Write(sender, LoggingLevel.Info, null, message, null); }
        public static void Info(object sender, string category, string format, params object[] args) { WriteFormatted(sender, LoggingLevel.Info, category, format, args); }
        public static void Info(object sender, string format, params object[] args) { Write(sender, LoggingLevel.Info, null, Format(format, args), null); }
        public static void Info(object sender, string message, Exception ex) { Write(sender, LoggingLevel.Info, null, message, ex); }

        public static void Status(object sender, string message) { Write(sender, LoggingLevel.Status, null, message, null); }
        public static void Status(object sender, string category, string format, params object[] args) { WriteFormatted(sender, LoggingLevel.Status, category, format, args); }

        public static void Error(object sender, string message) { Write(sender, LoggingLevel.Error, null, message, null); }
        public static void Error(object sender, string category, string format, params object[] args) { WriteFormatted(sender, LoggingLevel.Error, category, format, args); }
        public static void Error(object sender, string format, params object[] args) { Write(sender, LoggingLevel.Error, null, Format(format, args), null); }
        public static void Error(object sender, Exception ex) { Write(sender, LoggingLevel.Error, null, null, ex); }
        public static void Error(object sender, string message, Exception ex) { Write(sender, LoggingLevel.Error, null, message, ex); }

        public static void Write(object sender, LoggingLevel level, LogWriterStyle style, Exception ex)
        {
            Write(sender, level, style, ex.Message, ex);
        }

        public static void Write(object sender, LoggingLevel level, LogWriterStyle style, string message, Exception ex)
        {
            Write(sender, level, null, message, ex);
            if (style == LogWriterStyle.None || style == LogWriterStyle.NoTipMessage) return;
            string text = style == LogWriterStyle.MessageBox && ex != null ? message + Environment.NewLine + ex : message;
            MessageBox.Show(text, level.ToString(), MessageBoxButtons.OK, level >= LoggingLevel.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        /// <summary>(category, format, args); a "category" holding {0} with no args is the format and "format" its one argument.</summary>
        private static void WriteFormatted(object sender, LoggingLevel level, string category, string format, object[] args)
        {
            if ((args == null || args.Length == 0) && category != null && category.Contains("{0}"))
                Write(sender, level, null, Format(category, new object[] { format }), null);
            else
                Write(sender, level, category, Format(format, args), null);
        }

        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0) return format;
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(" ", args);
            }
        }

        private static void Write(object sender, LoggingLevel level, string category, string message, Exception ex)
        {
            Type type = sender as Type ?? (sender == null ? null : sender.GetType());
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}{4}{5}", DateTime.Now, level,
                type == null ? "" : type.Name, category == null ? "" : "[" + category + "] ", message, ex == null ? "" : " " + ex);
            lock (syncRoot)
            {
                Console.WriteLine(line);
                try
                {
                    string dir = Path.Combine(Global.DataPath, "Log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
                catch (IOException)
                {
                    // the console line stays
                }
            }
        }
    }
}
