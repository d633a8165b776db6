// Stand-in for the maker's Vinci.Localization.LanguageHelper (framework): the text of a "[key]" resource.
// No language tables are shipped, so the text is the key without brackets, last dotted segment.
namespace Vinci.Localization
{
    public partial class LanguageHelper
    {
        public static string Translate(string key)
        {
            if (key == null) return null;
            return ATX.Globalization.RX.GetString(key.Trim('[', ']'));
        }
    }
}
