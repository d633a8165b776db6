// Stand-in for the maker's Bach.Job.Measure.MeasureData (measurement job data; imported with using static).
namespace Bach.Job.Measure
{
    public partial class MeasureData
    {
    }
}
