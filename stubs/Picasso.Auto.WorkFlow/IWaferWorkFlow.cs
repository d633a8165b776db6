// Stand-in for the maker's Picasso.Auto.WorkFlow.IWaferWorkFlow: a loader/robot job that runs for an actor.
using System.Threading.Tasks;

namespace Picasso.Auto.WorkFlow
{
    public partial interface IWaferWorkFlow
    {
        Task RunAsync(FlowActor actor, ModelRunOptionBuilder option);
    }
}
