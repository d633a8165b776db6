// Stand-in for the maker's Bach.Job.WaferNoGraphic.WaferNoGraphicJobKeys: the job's registry key.
namespace Bach.Job.WaferNoGraphic
{
    public enum WaferNoGraphicJobKeys { WaferNoGraphic }
}
