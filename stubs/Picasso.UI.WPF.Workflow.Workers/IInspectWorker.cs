// Stand-in for the maker's Picasso.UI.WPF.Workflow.Workers.IInspectWorker: marks a class as an inspection worker
// the Picasso hosts can drive. No member of it is called.
namespace Picasso.UI.WPF.Workflow.Workers
{
    public partial interface IInspectWorker
    {
    }
}
