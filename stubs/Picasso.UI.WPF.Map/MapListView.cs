// Stand-in for the maker's WPF map list window (Picasso.UI.WPF.Map.MapListView), as a plain WinForms window: it
// lists the map destinations of <DataPath>\FTPUrls.json; choosing one (double-click or OK) hands it to GetSelectEvent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Picasso.UI.WPF.Map
{
    public partial class MapListView : Form
    {
        private readonly ListBox list = new ListBox();

        public MapListView(ShowFormFrom from)
        {
            From = from;
            Text = "Map";
            Width = 500;
            Height = 300;
            list.Dock = DockStyle.Fill;
            list.DoubleClick += (s, e) => Choose();
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => Choose();
            Controls.Add(list);
            Controls.Add(ok);
            foreach (MapFTP map in Load(Path.Combine(AT.Global.DataPath, "FTPUrls.json"))) list.Items.Add(map);
        }

        public ShowFormFrom From { get; private set; }

        /// <summary>Called with (this window, the chosen map, this window) when a map is chosen.</summary>
        public Action<object, MapFTP, object> GetSelectEvent { get; set; }

        /// <summary>The entries of a JSON list of flat objects whose keys are MapFTP property names.</summary>
        public static List<MapFTP> Load(string file)
        {
            List<MapFTP> maps = new List<MapFTP>();
            if (!File.Exists(file)) return maps;
            foreach (Match entry in Regex.Matches(File.ReadAllText(file), @"\{[^{}]*\}"))
            {
                MapFTP map = new MapFTP();
                foreach (Match pair in Regex.Matches(entry.Value, @"""(\w+)""\s*:\s*(""(?:[^""\\]|\\.)*""|[^,}\s]+)"))
                {
                    PropertyInfo property = typeof(MapFTP).GetProperty(pair.Groups[1].Value, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    string text = pair.Groups[2].Value;
                    if (property == null || text == "null") continue;
                    if (text.StartsWith("\"")) text = Regex.Unescape(text.Substring(1, text.Length - 2));
                    property.SetValue(map, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, text, true)
                        : Convert.ChangeType(text, property.PropertyType, CultureInfo.InvariantCulture));
                }
                maps.Add(map);
            }
            return maps;
        }

        private void Choose()
        {
            MapFTP map = list.SelectedItem as MapFTP;
            if (map == null) return;
            if (GetSelectEvent != null) GetSelectEvent(this, map, this);
            Close();
        }
    }
}
