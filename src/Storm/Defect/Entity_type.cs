/*
 * Measurement kinds for defect entities, numbered 0 to 8 as the comment above the enum lists.
 */
namespace Storm.Defect
{
    // 0：None、1：Area_um2、2：Gray_level、3：Diagonal_um、4：Distance_um、5：Diameter_um、6：Circularity、7：Height_um、8：WIDTH
    public enum Entity_type
    {
        None = 0,
        Area_um2 = 1,
        Gray_level = 2,
        /// <summary>
        /// Values from here on are implicit and continue after Gray_level, so Diagonal_um is 3 and
        /// WIDTH ends at 8.
        /// </summary>
        Diagonal_um,
        Distance_um,
        Diameter_um,
        Circularity,
        Height_um,
        /// <summary>
        /// A single measured width (BumpNg).
        /// </summary>
        WIDTH
    }
}
