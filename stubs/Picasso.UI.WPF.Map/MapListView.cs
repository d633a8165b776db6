// Stand-in for the maker's WPF map list window (Picasso.UI.WPF.Map.MapListView), as a plain WinForms window: it
// lists the map destinations of <DataPath>\FTPUrls.json; choosing one (double-click or OK) hands it to GetSelectEvent.
using System;
using System.Collections.Generic;
using System.IO;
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

        public static List<MapFTP> Load(string file)
        {
            if (!File.Exists(file)) return new List<MapFTP>();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<MapFTP>>(File.ReadAllText(file)) ?? new List<MapFTP>();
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
