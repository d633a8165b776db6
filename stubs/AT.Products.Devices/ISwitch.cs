// Stand-in for the PLC output switch device interface (AT.Products.Devices).
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public partial interface ISwitch : IPlugin
    {
        bool Initialized { get; }

        void Open(SwitchDevice device);

        void Close(SwitchDevice device);

        SwitchDeviceStatus Query(SwitchDevice device);

        void SetSystemStatus(SystemStatusEnum status);

        int WriteDeviceCmd(PLCCmdCode code, object value);
    }
}
