// Stand-in for the maker's Bach.Job.WaferWithoutPrealignment.WaferWithoutPrealignmentJobKeys: the job's registry key.
namespace Bach.Job.WaferWithoutPrealignment
{
    public enum WaferWithoutPrealignmentJobKeys { WaferWithoutPrealignment }
}
