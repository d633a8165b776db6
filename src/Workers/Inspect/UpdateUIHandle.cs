/*
 * Callback with a sender and a flag saying whether the list view is refreshed.
 */
namespace AT.Workflow.Workers.Inspect
{
    public delegate void UpdateUIHandle(object sender ,bool bUpdateListView);
}
