// Stand-in for the maker's Bach.Job.PassiveFocus.PassiveFocus_Data: the passive focus settings a recipe carries.
namespace Bach.Job.PassiveFocus
{
    public partial class PassiveFocus_Data
    {
        public enZPosCalcMode ZPosCalcMode { get; set; }
    }
}
