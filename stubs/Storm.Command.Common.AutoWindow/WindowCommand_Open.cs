// Stand-in for the maker's Storm.Command.Common.AutoWindow.WindowCommand_Open: opens the automatic window (door)
// through the auto window device.
using AT.Kernel;
using AT.Products.Devices.AutoWindow;

namespace Storm.Command.Common.AutoWindow
{
    public partial class WindowCommand_Open
    {
        public void Run()
        {
            IAutoWindow window = PluginProvider.QueryPlugin<IAutoWindow>();
            if (window != null) window.SetWindowEnabled();
        }
    }
}
