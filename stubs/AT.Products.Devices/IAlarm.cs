// Stand-in for the alarm device interface (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface IAlarm : IPlugin
    {
        bool Initialized { get; }
    }

    public partial class AlarmStandIn : DeviceStandIn, IAlarm
    {
        public AlarmStandIn()
            : base("Alarm")
        {
        }
    }
}
