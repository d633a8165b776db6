// Stand-in for the maker's Storm.Net.ResultDataReceivedEventHandler: the inspection core hands its results (a list).
namespace Storm.Net
{
    public delegate void ResultDataReceivedEventHandler(object result);
}
