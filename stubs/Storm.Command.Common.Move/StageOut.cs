// Stand-in for the maker's Storm.Command.Common.Move.StageOut: moves the wafer stage out to the ejected (loading)
// position of the "Workflow Setting" (IsSyn: wait until the move has ended).
using AT.Misc;
using AT.Settings;

namespace Storm.Command.Common.Move
{
    public partial class StageOut
    {
        public bool IsSyn { get; set; } = true;

        public void Run()
        {
            StageMove.Run(new WorkflowSetting(SystemSettingsProvider.Query("Workflow Setting")).EjectedPosition, IsSyn);
        }
    }
}
