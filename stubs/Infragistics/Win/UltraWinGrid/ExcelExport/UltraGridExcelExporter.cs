// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter: writes the grid's shown columns and rows
// to the file as an Excel workbook (.xlsx: one sheet, header row then the rows; numbers as numbers, the rest as text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security;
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
            using (FileStream file = File.Create(fileName))
            {
                ZipStore zip = new ZipStore(file);
                zip.Add("[Content_Types].xml", head + "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                zip.Add("_rels/.rels", head + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                zip.Add("xl/workbook.xml", head + "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\">"
                    + "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                zip.Add("xl/_rels/workbook.xml.rels", head + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                zip.Add("xl/worksheets/sheet1.xml", sheet.ToString());
                zip.Close();
            }
        }

        private static void AppendCell(StringBuilder sb, object value)
        {
            if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
                sb.Append("<c><v>").Append(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)).Append("</v></c>");
            else
                sb.Append("<c t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(SecurityElement.Escape(Convert.ToString(value)) ?? "").Append("</t></is></c>");
        }

        // A zip archive of uncompressed ("stored") entries, as the .xlsx package needs.
        private class ZipStore
        {
            private readonly BinaryWriter w;
            private readonly MemoryStream central = new MemoryStream();
            private int count;

            public ZipStore(Stream stream) { w = new BinaryWriter(stream); }

            public void Add(string name, string text)
            {
                byte[] data = Encoding.UTF8.GetBytes(text), path = Encoding.UTF8.GetBytes(name);
                uint crc = Crc32(data);
                uint offset = (uint)w.BaseStream.Position;
                Header(w, 0x04034b50, false, path, data.Length, crc, 0);
                w.Write(path);
                w.Write(data);
                BinaryWriter c = new BinaryWriter(central);
                Header(c, 0x02014b50, true, path, data.Length, crc, offset);
                c.Write(path);
                count++;
            }

            public void Close()
            {
                uint start = (uint)w.BaseStream.Position;
                w.Write(central.ToArray());
                w.Write(0x06054b50u); w.Write((ushort)0); w.Write((ushort)0);
                w.Write((ushort)count); w.Write((ushort)count);
                w.Write((uint)central.Length); w.Write(start); w.Write((ushort)0);
                w.Flush();
            }

            private static void Header(BinaryWriter b, uint signature, bool central, byte[] path, int size, uint crc, uint offset)
            {
                b.Write(signature);
                if (central) b.Write((ushort)20);
                b.Write((ushort)20); b.Write((ushort)0x0800); b.Write((ushort)0);   // version, UTF-8 names, stored
                b.Write((ushort)0); b.Write((ushort)0x21);                           // time, date (1980-01-01)
                b.Write(crc); b.Write(size); b.Write(size);
                b.Write((ushort)path.Length); b.Write((ushort)0);
                if (!central) return;
                b.Write((ushort)0); b.Write((ushort)0); b.Write((ushort)0); b.Write(0u); b.Write(offset);
            }

            private static uint Crc32(byte[] data)
            {
                uint crc = 0xFFFFFFFF;
                foreach (byte d in data)
                {
                    crc ^= d;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
                return ~crc;
            }
        }
    }
}
