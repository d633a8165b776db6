// Stand-in for the maker's ScalablePictureBox control: shows a picture fitted to the control; the mouse wheel zooms
// it and dragging moves it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ScalablePictureBox
{
    public partial class ScalablePictureBox : Control
    {
        private Image picture;
        private string sourceImagePath = "";
        private float zoom = 1f;
        private PointF offset;
        private Point dragStart;

        public ScalablePictureBox()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        public Image Picture
        {
            get { return picture; }
            set
            {
                picture = value;
                zoom = 1f;
                offset = PointF.Empty;
                Invalidate();
            }
        }

        /// <summary>File the picture is loaded from; blank clears nothing.</summary>
        public string SourceImagePath
        {
            get { return sourceImagePath; }
            set
            {
                sourceImagePath = value ?? "";
                if (File.Exists(sourceImagePath))
                    using (Image image = Image.FromFile(sourceImagePath))
                        Picture = new Bitmap(image);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            zoom = Math.Max(0.1f, Math.Min(32f, zoom * (e.Delta > 0 ? 1.25f : 0.8f)));
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left) return;
            offset.X += e.X - dragStart.X;
            offset.Y += e.Y - dragStart.Y;
            dragStart = e.Location;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (picture == null || picture.Width == 0 || picture.Height == 0) return;
            float fit = Math.Min((float)ClientSize.Width / picture.Width, (float)ClientSize.Height / picture.Height) * zoom;
            float width = picture.Width * fit, height = picture.Height * fit;
            e.Graphics.DrawImage(picture, (ClientSize.Width - width) / 2 + offset.X, (ClientSize.Height - height) / 2 + offset.Y, width, height);
        }
    }
}
