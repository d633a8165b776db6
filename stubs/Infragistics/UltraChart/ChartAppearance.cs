// Stand-in for the Infragistics.UltraChart appearance objects and styles that the chart designer sets: plain storage.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
    public partial class PaintElement
    {
        public Shared.Styles.PaintElementType ElementType { get; set; }
        public Color Fill { get; set; }
    }

    public partial class GradientEffect
    {
    }

    public partial class AxisAppearance
    {
        /// <summary>
        /// No chart reads these values, so axis colours, tick marks, labels and grid lines set here
        /// change nothing on screen, unlike the Infragistics chart, which draws its axes from them.
        /// </summary>
        public Color BackColor { get; set; }
        public PaintElement PE { get; set; }
        public AxisItem X { get; } = new AxisItem();
        public AxisItem Y { get; } = new AxisItem();
        public AxisItem Z { get; } = new AxisItem();
        public AxisItem X2 { get; } = new AxisItem();
        public AxisItem Y2 { get; } = new AxisItem();
        public AxisItem Z2 { get; } = new AxisItem();
    }

    public partial class AxisItem
    {
        public bool Visible { get; set; }
        public int LineThickness { get; set; }
        public double TickmarkInterval { get; set; }
        public Shared.Styles.AxisIntervalType TickmarkIntervalType { get; set; }
        public Shared.Styles.AxisTickStyle TickmarkStyle { get; set; }
        public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();
        public GridlinesAppearance MajorGridLines { get; } = new GridlinesAppearance();
        public GridlinesAppearance MinorGridLines { get; } = new GridlinesAppearance();
    }

    public partial class AxisLabelAppearance
    {
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
        public string ItemFormatString { get; set; }
        public string FormatString { get; set; }
        public Shared.Styles.TextOrientation Orientation { get; set; }
        public LabelLayoutAppearance Layout { get; } = new LabelLayoutAppearance();
        public AxisLabelAppearance SeriesLabels { get { return seriesLabels ?? (seriesLabels = new AxisLabelAppearance()); } }
        private AxisLabelAppearance seriesLabels;
    }

    public partial class LabelLayoutAppearance
    {
        public Shared.Styles.AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    public partial class GridlinesAppearance
    {
        public byte AlphaLevel { get; set; }
        public Color Color { get; set; }
        public Shared.Styles.LineDrawStyle DrawStyle { get; set; }
        public bool Visible { get; set; }
    }

    public partial class ColorAppearance
    {
        public byte AlphaLevel { get; set; }
        public Color ColorBegin { get; set; }
        public Color ColorEnd { get; set; }
        public Shared.Styles.ColorModels ModelStyle { get; set; }
    }

    public partial class EffectsAppearance
    {
        public List<object> Effects { get; } = new List<object>();
    }

    public partial class TooltipsAppearance
    {
        public Color HighlightFillColor { get; set; }
        public Color HighlightOutlineColor { get; set; }
    }
}

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum ChartType { AreaChart, BarChart, ColumnChart, LineChart = 3, PieChart }
    public enum PaintElementType { None, SolidFill, Gradient, Hatch, Texture, Image, CustomBrush }
    public enum AxisLabelLayoutBehaviors { None, Auto, UseCollection }
    public enum TextOrientation { Horizontal, VerticalLeftFacing, VerticalRightFacing, Custom }
    public enum LineDrawStyle { Solid, Dash, Dot, DashDot, DashDotDot }
    public enum AxisTickStyle { Percentage, DataInterval, Smart }
    public enum AxisIntervalType { Milliseconds, Seconds, Minutes, Hours, Days, Weeks, Months, Years }
    public enum ColorModels { LinearRange, CustomLinear, CustomRandom, CustomSkin, PureRandom, Grayscale, Office2007Style }
}
