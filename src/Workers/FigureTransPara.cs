namespace AT.Workflow.Workers
{
    /// <summary>
    /// 图形转换参数: the pattern transform handed to a mask exposure worker.
    /// </summary>
    public class FigureTransPara
    {
    }
}
