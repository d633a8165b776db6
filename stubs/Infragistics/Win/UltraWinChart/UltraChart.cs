// Stand-in for Infragistics.Win.UltraWinChart.UltraChart: draws its DataSource table as a line chart (first column gives
// the labels along X, every numeric column is one line); the axis, colour and tooltip settings are plain storage.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    public partial class UltraChart : Control, ISupportInitialize
    {
        private DataTable table;

        public UltraChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public object DataSource { get; set; }
        /// <summary>
        /// Only stored: OnPaint draws every table as lines with point markers, while the
        /// Infragistics chart renders whichever chart type is set here, such as columns, bars or
        /// pies.
        /// </summary>
        public ChartType ChartType { get; set; }
        public AxisAppearance Axis { get; } = new AxisAppearance();
        public ColorAppearance ColorModel { get; } = new ColorAppearance();
        public EffectsAppearance Effects { get; } = new EffectsAppearance();
        /// <summary>
        /// Only Axis.BackColor and ColorModel.ColorEnd are read when drawing; the Infragistics
        /// chart applies its appearance objects, such as showing tooltips on hover.
        /// </summary>
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public LineChartAppearance LineChart { get; } = new LineChartAppearance();
        public string EmptyChartText { get; set; }
        public BorderStyle BorderStyle { get; set; }

        // Takes the current DataSource (a DataTable, DataView or the first table of a DataSet) and redraws.
        public void DataBind()
        {
            table = DataSource as DataTable;
            if (DataSource is DataView) table = ((DataView)DataSource).ToTable();
            if (DataSource is DataSet && ((DataSet)DataSource).Tables.Count > 0) table = ((DataSet)DataSource).Tables[0];
            Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (BorderStyle != BorderStyle.None) g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 60), Math.Max(1, Height - 40));
            if (table == null || table.Rows.Count == 0)
            {
                if (!string.IsNullOrEmpty(EmptyChartText)) g.DrawString(EmptyChartText, Font, Brushes.Gray, plot);
                return;
            }
            List<DataColumn> series = new List<DataColumn>();
            for (int c = 1; c < table.Columns.Count; c++)
                if (IsNumeric(table.Columns[c].DataType)) series.Add(table.Columns[c]);
            double min = double.MaxValue, max = double.MinValue;
            foreach (DataRow row in table.Rows)
                foreach (DataColumn c in series)
                    if (row[c] != DBNull.Value) { double v = Convert.ToDouble(row[c]); min = Math.Min(min, v); max = Math.Max(max, v); }
            if (min > max) return;
            if (max == min) { max += 1; min -= 1; }
            if (!Axis.BackColor.IsEmpty) using (Brush b = new SolidBrush(Axis.BackColor)) g.FillRectangle(b, plot);
            g.DrawRectangle(Pens.DimGray, plot);
            g.DrawString(max.ToString("0.##"), Font, Brushes.DimGray, 2, plot.Top);
            g.DrawString(min.ToString("0.##"), Font, Brushes.DimGray, 2, plot.Bottom - Font.Height);
            int n = table.Rows.Count;
            g.DrawString(Convert.ToString(table.Rows[0][0]), Font, Brushes.DimGray, plot.Left, plot.Bottom + 2);
            string last = Convert.ToString(table.Rows[n - 1][0]);
            g.DrawString(last, Font, Brushes.DimGray, plot.Right - g.MeasureString(last, Font).Width, plot.Bottom + 2);
            Color[] colors = { ColorModel.ColorEnd.IsEmpty ? Color.DarkRed : ColorModel.ColorEnd, Color.SteelBlue, Color.SeaGreen, Color.DarkOrange };
            for (int s = 0; s < series.Count; s++)
            {
                List<PointF> points = new List<PointF>();
                for (int i = 0; i < n; i++)
                {
                    object v = table.Rows[i][series[s]];
                    if (v == DBNull.Value) continue;
                    float x = plot.Left + (n == 1 ? plot.Width / 2f : plot.Width * i / (float)(n - 1));
                    float y = plot.Bottom - (float)((Convert.ToDouble(v) - min) / (max - min) * plot.Height);
                    points.Add(new PointF(x, y));
                }
                using (Pen pen = new Pen(colors[s % colors.Length], 2))
                {
                    if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                    foreach (PointF p in points) g.DrawEllipse(pen, p.X - 2, p.Y - 2, 4, 4);
                }
            }
        }

        private static bool IsNumeric(Type t)
        {
            return t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }
    }

    public partial class LineChartAppearance
    {
        public bool TreatDateTimeAsString { get; set; }
    }
}
