// Stand-in for the maker's Common.Devices.DeviceExtension.Stage.InjectEject.Stage_injectEject: moves the stage out to
// the ejected (loading) position of the "Workflow Setting" and waits until it is there.
using System;
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Settings;

namespace Common.Devices.DeviceExtension.Stage.InjectEject
{
    public static partial class Stage_injectEject
    {
        public static void Eject(IWaferStage stage)
        {
            PointV position = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting")).EjectedPosition;
            stage.WaitDone(stage.BeginMoveA("XY", position.X, position.Y));
        }
    }
}
