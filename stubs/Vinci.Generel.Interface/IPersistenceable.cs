// Stand-in for the maker's Vinci.Generel.Interface.IPersistenceable (framework): marks a set-up step that saves its
// data. No member of it is called.
namespace Vinci.Generel.Interface
{
    public partial interface IPersistenceable
    {
    }
}
