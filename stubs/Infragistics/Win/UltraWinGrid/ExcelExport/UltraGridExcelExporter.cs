// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter: writes the grid's shown columns and rows
// to the file as an Excel workbook (.xlsx: one sheet, header row then the rows; numbers as numbers, the rest as text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public partial class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter(IContainer container) { container.Add(this); }

        /// <summary>
        /// Unlike Infragistics, only raw values are written: no cell formats, column widths or
        /// colours, no exporting events, and dates or booleans become text in the current culture.
        /// </summary>
        public void Export(UltraGrid grid, string fileName)
        {
            DataGridView view = grid.View;
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in view.Columns) if (c.Visible) columns.Add(c);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            StringBuilder sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>"
                + "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            sheet.Append("<row>");
            foreach (DataGridViewColumn c in columns) AppendCell(sheet, c.HeaderText);
            sheet.Append("</row>");
            foreach (DataGridViewRow row in view.Rows)
            {
                if (row.IsNewRow) continue;
                sheet.Append("<row>");
                foreach (DataGridViewColumn c in columns) AppendCell(sheet, row.Cells[c.Index].Value);
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");

            const string head = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            using (ZipArchive zip = new ZipArchive(File.Create(fileName), ZipArchiveMode.Create))
            {
                Add(zip, "[Content_Types].xml", head + "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add(zip, "_rels/.rels", head + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add(zip, "xl/workbook.xml", head + "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\">"
                    + "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", head + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }

        private static void AppendCell(StringBuilder sb, object value)
        {
            if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
                sb.Append("<c><v>").Append(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)).Append("</v></c>");
            else
                sb.Append("<c t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(SecurityElement.Escape(Convert.ToString(value)) ?? "").Append("</t></is></c>");
        }

        // One part of the .xlsx package, as UTF-8.
        private static void Add(ZipArchive zip, string name, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (Stream part = zip.CreateEntry(name).Open()) part.Write(data, 0, data.Length);
        }
    }
}
