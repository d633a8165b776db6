// Stand-in for the PLC (AT.Products.Devices): keeps each output open/closed and the last value written for each
// command code (a write is printed only when the value changes; queries are not printed).
using System;
using System.Collections.Generic;

namespace AT.Products.Devices
{
    public partial class SwitchStandIn : DeviceStandIn, ISwitch
    {
        private readonly HashSet<SwitchDevice> open = new HashSet<SwitchDevice>();
        private readonly Dictionary<PLCCmdCode, object> written = new Dictionary<PLCCmdCode, object>();

        public SwitchStandIn()
            : base("PLC")
        {
        }

        public void Open(SwitchDevice device)
        {
            Command("Open", device);
            lock (open) open.Add(device);
        }

        public void Close(SwitchDevice device)
        {
            Command("Close", device);
            lock (open) open.Remove(device);
        }

        public SwitchDeviceStatus Query(SwitchDevice device)
        {
            lock (open) return open.Contains(device) ? SwitchDeviceStatus.Open : SwitchDeviceStatus.Close;
        }

        public void SetSystemStatus(SystemStatusEnum status)
        {
            Command("SetSystemStatus", status);
        }

        public int WriteDeviceCmd(PLCCmdCode code, object value)
        {
            lock (written)
            {
                object old;
                if (written.TryGetValue(code, out old) && Equals(old, value)) return 0;
                written[code] = value;
            }
            Command("WriteDeviceCmd", code + "=" + value);
            return 0;
        }
    }
}
