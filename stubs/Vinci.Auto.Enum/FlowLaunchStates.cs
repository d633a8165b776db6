// Stand-in for the maker's Vinci.Auto.Enum.FlowLaunchStates (framework): the states a job flow reports.
namespace Vinci.Auto.Enum
{
    public enum FlowLaunchStates
    {
        Init,
        Owning,
        Owner,
        Starting,
        Start,
        Started,
        Pausing,
        Paused,
        Interrupted,
        Stoping,
        Stop,
        Stoped,
        Finish
    }
}
