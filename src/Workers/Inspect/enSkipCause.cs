/*
 * Reasons for skipping a product, where the later values count 1, 2 and 3.
 */
namespace AT.Workflow.Workers.Inspect
{
    public enum enSkipCause
    {
        none = 0, // 没有跳片

        YieldTooLess,

        UserSkip,

        RescanTooMore,
    }
}
