// Stand-in for the maker's Storm.Command.Common.AutoWindow.TowerBuzzerCommand: the alarm reset; Run silences the
// tower buzzer through the PLC switch device.
using AT.Kernel;
using AT.Products.Devices;

namespace Storm.Command.Common.AutoWindow
{
    public partial class TowerBuzzerCommand
    {
        public bool IsOpen
        {
            get
            {
                ISwitch plc = PluginProvider.QueryPlugin<ISwitch>();
                return plc != null && plc.Query(SwitchDevice.Buzzer) == SwitchDeviceStatus.Open;
            }
        }

        public void Run()
        {
            ISwitch plc = PluginProvider.QueryPlugin<ISwitch>();
            if (plc != null) plc.Close(SwitchDevice.Buzzer);
        }
    }
}
