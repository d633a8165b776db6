// Stand-in for the maker's Picasso.UI.WPF.Map.MapFTP: one wafer-map destination (folder or FTP), as kept in
// <DataPath>\FTPUrls.json.
namespace Picasso.UI.WPF.Map
{
    public partial class MapFTP
    {
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public MapFilePathType MapPathType { get; set; }
        public string MapUpdatePath { get; set; }
        public string MapImportPath { get; set; }
        public string User { get; set; }
        public string PassWord { get; set; }
        public string MapTypeFlag { get; set; }
        public string FileNameExtension { get; set; } = ".txt";
        public int SNimber { get; set; }
        public bool IsAddRecipeNameFolder { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? MapUpdatePath : Name + "  " + MapUpdatePath;
        }
    }
}
