// Stand-in for the draw tools of the image view (AT.ImageBinding.DrawTools): pointer (selects), move image (pans),
// manual stage (moves the stage by the clicked offset from the image centre), the ROI and line tools the image view
// service hands out (a drag draws a shape; a line shows its length in image pixels) and the drawn shapes.
using System;
using System.Drawing;
using System.Windows.Forms;
using AT.ImageBinding.Gui;
using AT.Kernel;
using AT.Settings;
using AT.Products.Devices;

namespace AT.ImageBinding.DrawTools
{
    public partial class DrawTool : IDrawTool
    {
        public object Tag { get; set; }

        /// <summary>Mouse handlers, called by the panel with panel coordinates.</summary>
        internal virtual void MouseDown(ImagePanel panel, MouseEventArgs e) { }

        internal virtual void MouseMove(ImagePanel panel, MouseEventArgs e) { }

        internal virtual void MouseUp(ImagePanel panel, MouseEventArgs e) { }
    }

    /// <summary>A drag draws a rectangle (or ellipse) ROI in image pixels.</summary>
    internal partial class RoiTool : DrawTool
    {
        private readonly bool ellipse;
        private DrawRoi drawing;
        private PointF start;

        public RoiTool(bool ellipse = false)
        {
            this.ellipse = ellipse;
        }

        internal override void MouseDown(ImagePanel panel, MouseEventArgs e)
        {
            start = panel.ToImage(e.Location);
            drawing = new DrawRoi { Ellipse = ellipse };
            panel.Add(drawing);
        }

        internal override void MouseMove(ImagePanel panel, MouseEventArgs e)
        {
            if (drawing == null) return;
            PointF end = panel.ToImage(e.Location);
            drawing.Bounds = Rectangle.Round(RectangleF.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y)));
            panel.Invalidate();
        }

        internal override void MouseUp(ImagePanel panel, MouseEventArgs e)
        {
            MouseMove(panel, e);
            if (drawing != null && drawing.Bounds.IsEmpty) panel.RemoveDrawObject(drawing);
            drawing = null;
        }
    }

    /// <summary>A drag draws a line (free, horizontal or vertical); the angle tool shows the line's angle.</summary>
    internal partial class LineTool : DrawTool
    {
        private readonly bool horizontal, vertical, angle;
        private DrawLine drawing;

        public LineTool(bool horizontal = false, bool vertical = false, bool angle = false)
        {
            this.horizontal = horizontal;
            this.vertical = vertical;
            this.angle = angle;
        }

        internal override void MouseDown(ImagePanel panel, MouseEventArgs e)
        {
            PointF start = panel.ToImage(e.Location);
            drawing = new DrawLine { Start = start, End = start, ShowAngle = angle };
            panel.Add(drawing);
        }

        internal override void MouseMove(ImagePanel panel, MouseEventArgs e)
        {
            if (drawing == null) return;
            PointF end = panel.ToImage(e.Location);
            if (horizontal) end.Y = drawing.Start.Y;
            if (vertical) end.X = drawing.Start.X;
            drawing.End = end;
            panel.Invalidate();
        }

        internal override void MouseUp(ImagePanel panel, MouseEventArgs e)
        {
            MouseMove(panel, e);
            if (drawing != null && drawing.Length == 0) panel.RemoveDrawObject(drawing);
            drawing = null;
        }
    }

    public partial class ToolPointer : DrawTool
    {
        /// <summary>A click selects the top-most shape under it (and only that one).</summary>
        internal override void MouseDown(ImagePanel panel, MouseEventArgs e)
        {
            Point p = Point.Round(panel.ToImage(e.Location));
            DrawObject hit = panel.Objects.FindLast(o => Rectangle.Inflate(o.Bounds, 3, 3).Contains(p));
            panel.Objects.ForEach(o => o.Selected = o == hit);
            panel.Invalidate();
        }
    }

    public partial class ToolMoveImage : DrawTool
    {
        private static readonly ToolMoveImage instance = new ToolMoveImage();
        private Point? last;

        private ToolMoveImage()
        {
        }

        public static ToolMoveImage GetInstance()
        {
            return instance;
        }

        internal override void MouseDown(ImagePanel panel, MouseEventArgs e)
        {
            last = e.Location;
        }

        internal override void MouseMove(ImagePanel panel, MouseEventArgs e)
        {
            if (last == null) return;
            panel.Pan(e.X - last.Value.X, e.Y - last.Value.Y);
            last = e.Location;
        }

        internal override void MouseUp(ImagePanel panel, MouseEventArgs e)
        {
            MouseMove(panel, e);
            last = null;
        }
    }

    public partial class ToolManualStage : DrawTool
    {
        private static readonly ToolManualStage instance = new ToolManualStage();

        private ToolManualStage()
        {
        }

        public static ToolManualStage GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Moves the stage X/Y by the clicked offset from the image centre, pixels times the camera's PixelSize over
        /// the current lens ratio (plain pixels without a camera); image Y points down, stage Y up, as in the
        /// machine vision stand-in, so the clicked point comes to the centre.
        /// </summary>
        internal override void MouseDown(ImagePanel panel, MouseEventArgs e)
        {
            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            SizeF image = panel.ImageSize;
            if (stage == null || image.IsEmpty) return;
            PointF p = panel.ToImage(e.Location);
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            double ratioX = camera == null ? 1 : camera.PixelSize.Width, ratioY = camera == null ? 1 : camera.PixelSize.Height;
            SystemLensSetting lens = SystemLensSetting.Current();
            if (camera != null && lens != null)
            {
                ratioX /= lens.RatioX;
                ratioY /= lens.RatioY;
            }
            stage.MoveA("XY", stage.GetCurrentPosition("X") + (p.X - image.Width / 2) * ratioX,
                stage.GetCurrentPosition("Y") - (p.Y - image.Height / 2) * ratioY);
        }
    }

    /// <summary>A rectangle or ellipse ROI; Bounds in image pixels.</summary>
    public partial class DrawRoi : DrawObject
    {
        internal bool Ellipse { get; set; }
    }

    /// <summary>A measuring line in image pixels; Length is the measurement shown beside it.</summary>
    public partial class DrawLine : DrawObject
    {
        private PointF start, end;

        internal PointF Start
        {
            get { return start; }
            set { start = value; Update(); }
        }

        internal PointF End
        {
            get { return end; }
            set { end = value; Update(); }
        }

        internal bool ShowAngle { get; set; }

        public double Length
        {
            get { return Math.Sqrt((end.X - start.X) * (end.X - start.X) + (end.Y - start.Y) * (end.Y - start.Y)); }
        }

        /// <summary>Degrees from the image's X axis, counter-clockwise (image Y points down).</summary>
        internal double Angle
        {
            get { return Math.Atan2(start.Y - end.Y, end.X - start.X) * 180 / Math.PI; }
        }

        internal string Label
        {
            get { return ShowAngle ? Angle.ToString("0.0") + "°" : Length.ToString("0.0") + " px"; }
        }

        private void Update()
        {
            Bounds = Rectangle.Round(RectangleF.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y)));
        }
    }
}
