namespace Storm.Defect
{
    /// <summary>
    /// 缺陷确认状态. Confirming a defect with a defect-type button marks it a true defect
    /// (KillConfirmation), the "ignore" button marks it false (Ignore); the report reads the same
    /// values as Defect_true / Defect_false.
    /// </summary>
    public enum DefectState
    {
        Unknown = 0,
        Defect_true = 1,
        KillConfirmation = 1,
        Defect_false = 2,
        Ignore = 2,
    }
}
