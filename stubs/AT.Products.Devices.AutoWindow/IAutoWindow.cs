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

    /// <summary>Keeps the window enabled or disabled.</summary>
    public partial class AutoWindowStandIn : DeviceStandIn, IAutoWindow
    {
        public AutoWindowStandIn()
            : base("AutoWindow")
        {
        }

        public bool WindowEnabled { get; private set; }

        public void SetWindowEnabled()
        {
            Command("SetWindowEnabled");
            WindowEnabled = true;
        }

        public void SetWindowDisabled()
        {
            Command("SetWindowDisabled");
            WindowEnabled = false;
        }
    }
}
