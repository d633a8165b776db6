namespace Storm.Defect
{
    /// <summary>
    /// 缺陷结果状态
    /// </summary>
    public enum DefectResultState
    {
        /// <summary>
        /// 检测中
        /// </summary>
        Inspecting,
        /// <summary>
        /// 检测完成
        /// </summary>
        Finished,
        /// <summary>
        /// 检测完成，已确认
        /// </summary>
        Finished_Confirmed,
        /// <summary>
        /// 检测终止
        /// </summary>
        Aborted,
        /// <summary>
        /// 检测终止，已确认
        /// </summary>
        Aborted_Confirmed,
        /// <summary>
        /// 跳片
        /// </summary>
        Skipped,
        /// <summary>
        /// 未知
        /// </summary>
        Unknow = 0xff
    }
}
