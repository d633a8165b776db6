/*
 * Inspect job states: inactive values use the single bits 1, 2 and 4, while active values also set
 * the 0x100 bit.
 */
namespace AT.Workflow.WinForms
{
    public enum InspectJobState
    {
        None = 0,
        InactiveReady = 1,
        InactiveSelectedItem = 2,
        InactiveSelectedRecipe = 4,
        ActiveInspecting = 0x101,
        ActivePausing = 0x102
    }
}
