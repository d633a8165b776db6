// Stand-in for the auto window device interface (AT.Products.Devices.AutoWindow).
using System;
using AT.Kernel;
using AT.Products.Devices;

namespace AT.Products.Devices.AutoWindow
{
    public partial interface IAutoWindow : IPlugin
    {
        void SetWindowEnabled();

        void SetWindowDisabled();
    }

    public partial class AutoWindowStandIn : DeviceStandIn, IAutoWindow
    {
        public AutoWindowStandIn()
            : base("AutoWindow")
        {
        }

        public void SetWindowEnabled()
        {
            Command("SetWindowEnabled");
        }

        public void SetWindowDisabled()
        {
            Command("SetWindowDisabled");
        }
    }
}
