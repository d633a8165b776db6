// Stand-in for the maker's Storm.Die.StormRegMangerEx: registers the collected strips with the compare regions (here
// there are no regions, so nothing is done).
namespace Storm.Die
{
    public partial class StormRegMangerEx
    {
        public void CalcCurStripReg()
        {
        }
    }
}
