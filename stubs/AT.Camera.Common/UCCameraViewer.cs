// Stand-in for the camera viewer control (AT.Camera.Common): shows the current camera's image with optional
// cross line, rectangle and rule overlays.
using System;
using System.Drawing;
using System.Windows.Forms;
using AT.Products.Devices;

namespace AT.Camera.Common
{
    public partial class UCCameraViewer : UserControl
    {
        public UCCameraViewer()
        {
            DoubleBuffered = true;
        }

        public string CameraName { get; set; }

        public ICamera CurrentCamera { get; set; }

        public bool ShowCrossLine { get; set; }

        public bool ShowRectangle { get; set; }

        public bool ShowRule { get; set; }

        public bool SaveImageSignal { get; set; }

        public bool CleanScaleSignal { get; set; }

        public void Release()
        {
            CurrentCamera = null;
            Invalidate();
        }

        /// <summary>
        /// ShowRule is stored but never drawn in this stub, though the viewer it stands for offers
        /// a rule overlay.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            NativeImage image = CurrentCamera == null ? null : CurrentCamera.CurrentNativeImage;
            if (image != null)
                e.Graphics.DrawImage(image.Bitmap, ClientRectangle);
            if (ShowCrossLine)
            {
                e.Graphics.DrawLine(Pens.Red, Width / 2, 0, Width / 2, Height);
                e.Graphics.DrawLine(Pens.Red, 0, Height / 2, Width, Height / 2);
            }
            if (ShowRectangle)
                e.Graphics.DrawRectangle(Pens.Lime, Width / 4, Height / 4, Width / 2, Height / 2);
        }
    }
}
