namespace AT.Workflow.Forms
{
    /// <summary>
    /// 曝光点的格式值
    /// </summary>
    [System.Flags]
    public enum ExposurePointsFormat
    {
        /// <summary>
        /// 左上至右下的格式
        /// </summary>
        Format01 = 1,
        /// <summary>
        /// 左下至右上的格式
        /// </summary>
        Format02 = 2,
        /// <summary>
        /// 右上到左下的格式
        /// </summary>
        Format03 = 4,
        /// <summary>
        /// 全部格式
        /// </summary>
        All = Format01 | Format02 | Format03,
    }
}
