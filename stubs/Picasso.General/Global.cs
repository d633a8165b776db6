// Stand-in for the maker's Picasso.General.Global: the run-state flags the Picasso libraries share; the program reads
// only the simulation flag. It is the program's own flag (AT.Global), so both names see one state.
namespace Picasso.General
{
    public static partial class Global
    {
        public static bool IsSimulate
        {
            get { return AT.Global.IsSimulate; }
            set { AT.Global.IsSimulate = value; }
        }
    }
}
