// Stand-in for the image providers of the image view (AT.ImageBinding): a provider hands the view its current
// image; the camera provider takes it from the camera plugin, the file provider from a loaded file.
using System;
using System.Drawing;
using AT.Kernel;
using AT.Products.Devices;

namespace AT.ImageBinding
{
    public partial class ProviderSettings
    {
        public string Name { get; set; }
    }

    /// <summary>The region of interest of the view; none is drawn, so its bound is empty.</summary>
    public partial class ImageROI
    {
        public Rectangle GetBound()
        {
            return Rectangle.Empty;
        }
    }

    public abstract partial class ImageProvider
    {
        protected ImageProvider()
        {
            Settings = new ProviderSettings();
            ROI = new ImageROI();
        }

        public string Name { get; set; }

        public string Title { get; set; }

        public ProviderSettings Settings { get; private set; }

        public ImageROI ROI { get; private set; }

        public virtual void Initialize()
        {
        }

        public abstract NativeImage GetCurrentImage();
    }

    public partial class CameraProvider : ImageProvider, ICameraProvider, IPlugin
    {
        public bool Enabled
        {
            get { return true; }
        }

        public string GetSummary()
        {
            return Name;
        }

        public void Release()
        {
            Stop();
        }

        private static ICamera Camera
        {
            get { return PluginProvider.QueryPlugin<ICamera>(); }
        }

        public void Start()
        {
            ICamera camera = Camera;
            if (camera != null) camera.StartSnap();
        }

        public void Stop()
        {
            ICamera camera = Camera;
            if (camera != null) camera.StopSnap();
        }

        public override NativeImage GetCurrentImage()
        {
            ICamera camera = Camera;
            return camera == null ? null : camera.CurrentNativeImage;
        }
    }

    public partial class FileProvider : ImageProvider
    {
        public Image Image { get; set; }

        public string FilePath { get; set; }

        public override NativeImage GetCurrentImage()
        {
            return Image == null ? null : new NativeImage(Image);
        }
    }
}
