namespace Storm.Defect
{
    /// <summary>
    /// 量测类型
    /// </summary>
    public enum enMeasureType
    {
        NoneTest = 0,
    }
}
