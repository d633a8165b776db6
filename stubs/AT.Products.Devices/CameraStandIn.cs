// Stand-in for the area camera (AT.Products.Devices): yields a blank image of its size, or the image file named by
// the environment variable AT_CAMERA_IMAGE (read again when it changes), or while the DMD projects an image that
// image; keeps the exposure time.
using System;
using System.Drawing;
using System.IO;
using AT.Kernel;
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
                string file = Environment.GetEnvironmentVariable("AT_CAMERA_IMAGE");
                if (file != imageFile)
                {
                    imageFile = file;
                    image = null;
                }
                // While the DMD projects an image, the camera sees it.
                DMDStandIn dmd = PluginProvider.QueryPlugin<IDMD>() as DMDStandIn;
                if (dmd != null && dmd.Projecting && dmd.CurrentImage != null)
                    return new NativeImage(new Bitmap(dmd.CurrentImage, CurrentSize));
                if (image == null)
                {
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
        }

        public void StopSnap()
        {
            Command("StopSnap");
        }
    }
}
