// Stand-in for the area camera (AT.Products.Devices): yields a blank image of its size, or the image file set in
// ImageFile (at start the environment variable AT_CAMERA_IMAGE); keeps exposure time and snapping state.
using System;
using System.Drawing;
using System.IO;
using AT.Misc;

namespace AT.Products.Devices
{
    public partial class CameraStandIn : DeviceStandIn, ICamera
    {
        private double exposureTime = 10;
        private NativeImage image;
        private string imageFile = Environment.GetEnvironmentVariable("AT_CAMERA_IMAGE");

        public CameraStandIn()
            : base("Camera")
        {
            CurrentSize = new Size(1280, 1024);
            PixelSize = new SizeD(3.45, 3.45);
        }

        public Size CurrentSize { get; private set; }

        public SizeD PixelSize { get; private set; }

        public bool Snapping { get; private set; }

        /// <summary>The image file the camera yields; null for a blank image.</summary>
        public string ImageFile
        {
            get { return imageFile; }
            set
            {
                imageFile = value;
                image = null;
            }
        }

        public double ExposureTime
        {
            get { return exposureTime; }
            set
            {
                Command("ExposureTime", value);
                exposureTime = value;
            }
        }

        public NativeImage CurrentNativeImage
        {
            get
            {
                if (image == null)
                {
                    string file = imageFile;
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    {
                        using (Image loaded = Image.FromFile(file))
                            image = new NativeImage(new Bitmap(loaded));
                        CurrentSize = image.Size;
                    }
                    else
                    {
                        Bitmap blank = new Bitmap(CurrentSize.Width, CurrentSize.Height);
                        using (Graphics g = Graphics.FromImage(blank)) g.Clear(Color.Black);
                        image = new NativeImage(blank);
                    }
                }
                return image;
            }
        }

        public void StartSnap()
        {
            Command("StartSnap");
            Snapping = true;
        }

        public void StopSnap()
        {
            Command("StopSnap");
            Snapping = false;
        }
    }
}
