namespace AT.Workflow.UserControls
{
    /// <summary>
    /// Where on a die the stage is moved to. The move-to combo lists the members after None in
    /// this order, so its index plus one gives the member.
    /// </summary>
    public enum enMoveToDie
    {
        None = 0,
        SpotPoint = 1,
        LeftTop = 2,
        LeftBottom = 3,
        RightTop = 4,
        RightBottom = 5,
    }
}
