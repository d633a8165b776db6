// Stand-in for the maker's Storm.Command.Common.Move.StageBack: moves the wafer stage back in to the enclosed
// position of the "Workflow Setting" (IsSyn: wait until the move has ended).
using AT.Kernel;
using AT.Misc;
using AT.Products.Devices;
using AT.Settings;

namespace Storm.Command.Common.Move
{
    public partial class StageBack
    {
        public bool IsSyn { get; set; } = true;

        public void Run()
        {
            PointV position = new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting")).EnclosedPosition;
            StageMove.Run(position, IsSyn);
        }
    }

    internal static class StageMove
    {
        public static void Run(PointV position, bool wait)
        {
            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            if (stage == null) return;
            PluginResetEvent done = stage.BeginMoveA("XY", position.X, position.Y);
            if (wait) stage.WaitDone(done);
        }
    }
}
