
/*
 * Interface with one parameterless void method that checks parameters.
 */
namespace AT.Workflow.Forms
{
    /// <summary>
    /// 实现检查参数功能的基础接口
    /// </summary>
    public interface IParameterCheck
    {
        void CheckParamerter();
    }
}
