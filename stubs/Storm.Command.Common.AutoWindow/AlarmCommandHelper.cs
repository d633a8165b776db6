// Stand-in for the maker's Storm.Command.Common.AutoWindow.AlarmCommandHelper: switches tower lights, buzzer and
// alarms through the PLC switch device (ISwitch).
using System;
using System.Threading.Tasks;
using AT.Kernel;
using AT.Products.Devices;

namespace Storm.Command.Common.AutoWindow
{
    public static partial class AlarmCommandHelper
    {
        public static void OpenDevice(SwitchDevice device)
        {
            ISwitch plc = PluginProvider.QueryPlugin<ISwitch>();
            if (plc != null) plc.Open(device);
        }

        /// <summary>Opens device for the given seconds, then closes it and runs afterClose.</summary>
        public static void OpenDevice(SwitchDevice device, int seconds, Action afterClose)
        {
            OpenDevice(device);
            Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(t =>
            {
                ISwitch plc = PluginProvider.QueryPlugin<ISwitch>();
                if (plc != null) plc.Close(device);
                if (afterClose != null) afterClose();
            });
        }
    }
}
