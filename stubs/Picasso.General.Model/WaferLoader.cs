// Stand-in for the maker's Picasso.General.Model.WaferLoader: what the loader's slot mapping found in a slot.
namespace Picasso.General.Model
{
    public static partial class WaferLoader
    {
        public enum SlotState { Normal, CrossSlot, DoubleSlot, ThinSlot }
    }
}
