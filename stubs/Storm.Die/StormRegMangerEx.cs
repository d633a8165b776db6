// Stand-in for the maker's Storm.Die.StormRegMangerEx: registers the collected strips with the compare regions.
namespace Storm.Die
{
    public partial class StormRegMangerEx
    {
        /// <summary>Strips registered so far.</summary>
        public int RegisteredStrips { get; private set; }

        public void CalcCurStripReg()
        {
            RegisteredStrips++;
        }
    }
}
