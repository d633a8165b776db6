// Stand-in for the image view control (AT.ImageBinding.Gui): shows its provider's current image in a panel;
// Zoom 0 fits the image, otherwise it is a percentage (1 = actual size).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AT.Products.Devices;
using AT.Products.Devices.ImageProvider;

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

        public int Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                panel.Invalidate();
            }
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            NativeImage image = View == null || View.ImageProvider == null ? null : View.ImageProvider.GetCurrentImage();
            if (image != null)
            {
                Rectangle target = View.Zoom == 0 ? ClientRectangle
                    : new Rectangle(0, 0, image.Size.Width * Math.Max(1, View.Zoom) / (View.Zoom == 1 ? 1 : 100), image.Size.Height * Math.Max(1, View.Zoom) / (View.Zoom == 1 ? 1 : 100));
                e.Graphics.DrawImage(image.Bitmap, target);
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
