/*
 * Names four test items, valued 0 through 3 in declared order.
 */
namespace AT.Workflow.Forms
{
    public enum TestItems
    {
        Orthogonality,
        Parallism,
        CCDOffDMD,
        FudicialMark
    }
}
