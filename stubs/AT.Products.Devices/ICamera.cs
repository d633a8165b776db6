// Stand-in for the area camera device interface (AT.Products.Devices).
using System;
using System.Drawing;
using AT.Kernel;
using AT.Misc;

namespace AT.Products.Devices
{
    public partial interface ICamera : IPlugin
    {
        bool Initialized { get; }

        Size CurrentSize { get; }

        SizeD PixelSize { get; }

        double ExposureTime { get; set; }

        NativeImage CurrentNativeImage { get; }

        void StartSnap();

        void StopSnap();
    }
}
