// Stand-in for the image view control (AT.ImageBinding.Gui): shows its provider's current image in a panel;
// Zoom 0 fits the image whole (and then answers the percentage shown), otherwise it is a percentage. The panel hands its mouse events to the
// active draw tool and draws the shapes the tools add.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AT.Products.Devices;
using AT.Products.Devices.ImageProvider;
using AT.ImageBinding.DrawTools;

namespace AT.ImageBinding.Gui
{
    public partial class ImageView : UserControl
    {
        private readonly ImagePanel panel = new ImagePanel();
        private ImageProvider imageProvider;
        private int zoom;

        public ImageView()
        {
            panel.Dock = DockStyle.Fill;
            panel.View = this;
            Controls.Add(panel);
        }

        public ImagePanel ImagePanel
        {
            get { return panel; }
        }

        /// <summary>The drawing canvas (an IDrawPanel).</summary>
        public Control Control
        {
            get { return panel; }
        }

        public ImageProvider ImageProvider
        {
            get { return imageProvider; }
            set
            {
                imageProvider = value;
                panel.Invalidate();
            }
        }

        public IDrawTool ActiveTool
        {
            get { return panel.ActiveTool; }
            set { panel.ActiveTool = value; }
        }

        /// <summary>The percentage shown; set 0 to fit the image, which is answered as the fitted percentage (0 without an image).</summary>
        public int Zoom
        {
            get { return zoom != 0 ? zoom : panel.FitZoom(panel.ImageSize); }
            set
            {
                zoom = value;
                panel.Invalidate();
            }
        }

        internal bool Fitted
        {
            get { return zoom == 0; }
        }

        public void OnUpdateTitle()
        {
            Text = imageProvider == null ? "" : imageProvider.Title;
        }

        /// <summary>Shows the provider's image again.</summary>
        public void SetOpenFiled()
        {
            panel.Invalidate();
        }
    }

    public partial class ImagePanel : Panel, IDrawPanel
    {
        private readonly List<DrawObject> objects = new List<DrawObject>();
        private IDrawTool activeTool;

        public ImagePanel()
        {
            DoubleBuffered = true;
            Settings = new AT.ImageBinding.ProviderSettings();
        }

        /// <summary>The panel's plugin settings (its Name).</summary>
        public AT.ImageBinding.ProviderSettings Settings { get; private set; }

        internal ImageView View { get; set; }

        public bool ShowPosAndGray { get; set; }

        public bool ShowCenterCross { get; set; }

        public event CustomDrawHandler CustomDraw;

        public event EventHandler eventActiveToolChanged;

        public IDrawTool ActiveTool
        {
            get { return activeTool; }
            set
            {
                activeTool = value;
                EventHandler handler = eventActiveToolChanged;
                if (handler != null && value != null) handler(value.GetType(), EventArgs.Empty);
            }
        }

        public List<DrawObject> Selection
        {
            get { return objects.FindAll(o => o.Selected); }
        }

        public void RemoveAll()
        {
            objects.Clear();
            Invalidate();
        }

        public void RemoveDrawObject(DrawObject obj)
        {
            objects.Remove(obj);
            Invalidate();
        }

        private Point offset;

        internal List<DrawObject> Objects
        {
            get { return objects; }
        }

        private NativeImage CurrentImage()
        {
            return View == null || View.ImageProvider == null ? null : View.ImageProvider.GetCurrentImage();
        }

        private static SizeF SizeOf(NativeImage image)
        {
            return image == null ? SizeF.Empty : (SizeF)image.Size;
        }

        /// <summary>The size of the shown image in image pixels (empty without an image).</summary>
        internal SizeF ImageSize
        {
            get { return SizeOf(CurrentImage()); }
        }

        /// <summary>The percentage at which an image of size fits the panel whole (0 without an image).</summary>
        internal int FitZoom(SizeF size)
        {
            return size.IsEmpty ? 0 : (int)(Math.Min(ClientSize.Width / size.Width, ClientSize.Height / size.Height) * 100);
        }

        /// <summary>Where an image of size lies on the panel: scaled by the percentage shown, moved by the pan.</summary>
        private RectangleF ImageRectangle(SizeF size)
        {
            if (size.IsEmpty) return new RectangleF(offset, Size.Empty);
            float scale = (View.Fitted ? FitZoom(size) : View.Zoom) / 100f;
            return new RectangleF(offset, new SizeF(size.Width * scale, size.Height * scale));
        }

        /// <summary>A panel point in image pixels.</summary>
        internal PointF ToImage(Point p)
        {
            SizeF size = ImageSize;
            RectangleF r = ImageRectangle(size);
            if (size.IsEmpty || r.Width == 0 || r.Height == 0) return new PointF(p.X - r.X, p.Y - r.Y);
            return new PointF((p.X - r.X) * size.Width / r.Width, (p.Y - r.Y) * size.Height / r.Height);
        }

        /// <summary>An image point on the panel, for an image of that size lying at r.</summary>
        private static PointF ToPanel(PointF p, SizeF size, RectangleF r)
        {
            if (size.IsEmpty) return new PointF(p.X + r.X, p.Y + r.Y);
            return new PointF(r.X + p.X * r.Width / size.Width, r.Y + p.Y * r.Height / size.Height);
        }

        /// <summary>Adds a drawn shape; it becomes the only selected one.</summary>
        internal void Add(DrawObject obj)
        {
            objects.ForEach(o => o.Selected = false);
            obj.Selected = true;
            objects.Add(obj);
            Invalidate();
        }

        internal void Pan(int dx, int dy)
        {
            offset.Offset(dx, dy);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            DrawTool tool = activeTool as DrawTool;
            if (tool != null && e.Button == MouseButtons.Left) tool.MouseDown(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DrawTool tool = activeTool as DrawTool;
            if (tool != null && e.Button == MouseButtons.Left) tool.MouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DrawTool tool = activeTool as DrawTool;
            if (tool != null && e.Button == MouseButtons.Left) tool.MouseUp(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One image per paint: with the DMD projecting, each fetch builds a new bitmap.
            NativeImage image = CurrentImage();
            SizeF size = SizeOf(image);
            RectangleF r = ImageRectangle(size);
            if (image != null)
                e.Graphics.DrawImage(image.Bitmap, r);
            foreach (DrawObject o in objects)
            {
                Pen pen = o.Selected ? Pens.Yellow : Pens.Lime;
                Brush brush = o.Selected ? Brushes.Yellow : Brushes.Lime;
                PointF a = ToPanel(o.Bounds.Location, size, r);
                PointF b = ToPanel(new PointF(o.Bounds.Right, o.Bounds.Bottom), size, r);
                DrawLine line = o as DrawLine;
                if (line != null)
                {
                    PointF s = ToPanel(line.Start, size, r), t = ToPanel(line.End, size, r);
                    e.Graphics.DrawLine(pen, s, t);
                    e.Graphics.DrawString(line.Label, Font, brush, (s.X + t.X) / 2 + 4, (s.Y + t.Y) / 2 + 4);
                }
                else if (o is DrawRoi && ((DrawRoi)o).Ellipse)
                    e.Graphics.DrawEllipse(pen, a.X, a.Y, b.X - a.X, b.Y - a.Y);
                else
                    e.Graphics.DrawRectangle(pen, a.X, a.Y, b.X - a.X, b.Y - a.Y);
            }
            if (ShowCenterCross)
            {
                e.Graphics.DrawLine(Pens.Red, Width / 2, 0, Width / 2, Height);
                e.Graphics.DrawLine(Pens.Red, 0, Height / 2, Width, Height / 2);
            }
            CustomDrawHandler handler = CustomDraw;
            if (handler != null) handler(this, new DrawEventArgs(e.Graphics, ClientRectangle));
        }
    }
}
