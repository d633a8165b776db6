namespace AT.Workflow.Forms
{
    /// <summary>
    /// 检查参数
    /// </summary>
    public interface ParameterCheck
    {
        /// <summary>
        /// 检查参数
        /// </summary>
        void CheckParamerter();
    }
}
