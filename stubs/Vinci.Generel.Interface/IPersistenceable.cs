// Stand-in for the maker's Vinci.Generel.Interface.IPersistenceable (framework): a set-up step that saves its data.
namespace Vinci.Generel.Interface
{
    public partial interface IPersistenceable
    {
        /// <summary>True while the step holds changes that are not saved.</summary>
        bool HasUnsaved();

        bool PersistentData();
    }
}
