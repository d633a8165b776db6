// Stand-in for the maker's Picasso.Auto.WorkFlow.FlowActor: who or what a loader work flow runs for.
namespace Picasso.Auto.WorkFlow
{
    public enum FlowActor
    {
        Wafer, InspectByLoader, JustUnload, RestoreWafer, CassetteRead, ContinuesInspect, OnAligner, PreAlignOCRFocus,
        WaferIDFront, WaferIDBack, EngineerAccessNoRecipe, EngineerAccessWithRecipe, MachineOP, MachineMaintenance,
        SystemHealthCheck, SystemHealthProtection
    }
}
