// Stand-in for the maker's WPF map list window (Picasso.UI.WPF.Map.MapListView), as a plain WinForms window: it
// lists the map destinations of <DataPath>\FTPUrls.json; choosing one (double-click or OK) hands it to GetSelectEvent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Picasso.UI.WPF.Map
{
    public partial class MapListView : Form
    {
        private readonly ListBox list = new ListBox();

        public MapListView(ShowFormFrom from)
        {
            Text = "Map";
            Width = 500;
            Height = 300;
            list.Dock = DockStyle.Fill;
            list.DoubleClick += (s, e) => Choose();
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => Choose();
            Controls.Add(list);
            Controls.Add(ok);
            string file = Path.Combine(AT.Global.DataPath, "FTPUrls.json");
            if (File.Exists(file))
                foreach (MapFTP map in JsonConvert.DeserializeObject<List<MapFTP>>(File.ReadAllText(file)))
                    list.Items.Add(map);
        }

        /// <summary>Called with (this window, the chosen map, this window) when a map is chosen.</summary>
        public Action<object, MapFTP, object> GetSelectEvent { get; set; }

        private void Choose()
        {
            MapFTP map = list.SelectedItem as MapFTP;
            if (map == null) return;
            if (GetSelectEvent != null) GetSelectEvent(this, map, this);
            Close();
        }
    }
}
