// Stand-in for the 3D camera device interface (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface I3DCamera : IPlugin
    {
        int GetYBin();
    }

    public partial class Camera3DStandIn : DeviceStandIn, I3DCamera
    {
        public Camera3DStandIn()
            : base("Camera3D")
        {
        }

        public int GetYBin()
        {
            return 1;
        }
    }
}
