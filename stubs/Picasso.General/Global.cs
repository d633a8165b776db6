// Stand-in for the maker's Picasso.General.Global: the run-state flags the Picasso libraries share. They are the
// program's own flags (AT.Global), so both names see one state.
namespace Picasso.General
{
    public static partial class Global
    {
        public static bool IsSimulate
        {
            get { return AT.Global.IsSimulate; }
            set { AT.Global.IsSimulate = value; }
        }

        public static bool IsInspecting
        {
            get { return AT.Global.IsInspecting; }
            set { AT.Global.IsInspecting = value; }
        }
    }
}
