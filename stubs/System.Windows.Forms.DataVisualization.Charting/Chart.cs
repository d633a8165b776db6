// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships only a non-working shell of it):
// a Chart control that draws each series' points as bars in the point colour, with the axis label under each bar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, SemiTransparent, BrightPastel, Bright }
    public enum ChartValueType { Auto, String, Int32, Double, DateTime }
    public enum SeriesChartType { Column, Bar, Line, Pie, Point }

    public partial class NamedCollection<T> : List<T> where T : class
    {
    }

    public partial class Axis
    {
        public bool IsLabelAutoFit { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
    }
    public partial class LabelStyle { public int Angle { get; set; } }
    public partial class Grid { public bool Enabled { get; set; } = true; }

    public partial class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public partial class LegendCellColumn
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Color BackColor { get; set; }
    }

    public partial class Legend
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public string Title { get; set; }
        public List<LegendCellColumn> CellColumns { get; } = new List<LegendCellColumn>();
    }

    public partial class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color BackColor { get; set; }
    }

    public partial class DataPointCustomProperties
    {
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; }
        public int LabelAngle { get; set; }
        public Color LabelBackColor { get; set; }
        public Color Color { get; set; }
        public Color MarkerBorderColor { get; set; }
        public string AxisLabel { get; set; }
    }

    public partial class DataPoint : DataPointCustomProperties
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[] { 0 };
    }

    public partial class DataPointCollection : List<DataPoint>
    {
    }

    public partial class Series : DataPointCustomProperties
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public partial class Chart : Control, ISupportInitialize
    {
        public Chart() { DoubleBuffered = true; }
        /// <summary>
        /// Unlike the library's collections, these are plain lists with no lookup by name, so
        /// chart.Series["name"] does not compile against this stub.
        /// </summary>
        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
        public NamedCollection<Title> Titles { get; } = new NamedCollection<Title>();
        /// <summary>
        /// Palette and SuppressExceptions are stored but never read here. Uncoloured points get
        /// SteelBlue, not a palette colour as in the library.
        /// </summary>
        public ChartColorPalette Palette { get; set; }
        public bool SuppressExceptions { get; set; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// The library's Chart lays out chart areas, axes, grid lines and legends by chart type.
        /// This stub paints only the titles, then one bar per point of all series together, scaled
        /// to the largest first Y value.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = 4;
            foreach (Title t in Titles)
            {
                g.DrawString(t.Text ?? "", t.Font ?? Font, Brushes.Black, 4, top);
                top += (int)(t.Font ?? Font).GetHeight(g) + 2;
            }
            List<DataPoint> points = new List<DataPoint>();
            foreach (Series s in Series) points.AddRange(s.Points);
            if (points.Count == 0) return;
            double max = 1;
            foreach (DataPoint p in points) max = Math.Max(max, p.YValues.Length > 0 ? p.YValues[0] : 0);
            int labelHeight = Font.Height + 2, bottom = Height - labelHeight, width = Math.Max(1, Width / points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                DataPoint p = points[i];
                double y = p.YValues.Length > 0 ? p.YValues[0] : 0;
                int h = (int)((bottom - top) * y / max);
                using (Brush b = new SolidBrush(p.Color.IsEmpty ? Color.SteelBlue : p.Color))
                    g.FillRectangle(b, i * width + 2, bottom - h, width - 4, h);
                g.DrawString(y.ToString(), Font, Brushes.Black, i * width + 2, Math.Max(top, bottom - h - labelHeight));
                g.DrawString(p.AxisLabel ?? "", Font, Brushes.Black, i * width + 2, bottom);
            }
        }
    }
}
