// Stand-in for the maker's Bach.Job.PassiveFocus.enZPosCalcMode.
namespace Bach.Job.PassiveFocus
{
    public enum enZPosCalcMode { Plane, FocusMap }
}
