// Stand-in for the maker's ATX.Globalization.RX (framework): the text of a resource key. No language tables
// are shipped, so the text is the key's last segment ("AT.Workflow.Tools.btnStop" -> "btnStop").
namespace ATX.Globalization
{
    public partial class RX
    {
        public static string GetString(string key)
        {
            if (key == null) return null;
            int dot = key.TrimEnd('.').LastIndexOf('.');
            return dot < 0 ? key : key.Substring(dot + 1);
        }

        /// <summary>The key's text followed by args.</summary>
        public static string GetString(string key, params object[] args)
        {
            string text = GetString(key);
            return args == null || args.Length == 0 ? text : text + " " + string.Join(" ", args);
        }
    }
}
