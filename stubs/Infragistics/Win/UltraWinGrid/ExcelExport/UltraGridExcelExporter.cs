// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter: writes the grid's shown columns and rows
// to the file as plain CSV text (UTF-8), which spreadsheet programs open.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public partial class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { container.Add(this); }

        public void Export(UltraGrid grid, string fileName)
        {
            DataGridView view = grid.View;
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in view.Columns) if (c.Visible) columns.Add(c);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", columns.ConvertAll(c => Quote(c.HeaderText))));
            foreach (DataGridViewRow row in view.Rows)
            {
                if (row.IsNewRow) continue;
                sb.AppendLine(string.Join(",", columns.ConvertAll(c => Quote(Convert.ToString(row.Cells[c.Index].Value)))));
            }
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(true));
        }

        private static string Quote(string s)
        {
            s = s ?? "";
            return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
    }
}
