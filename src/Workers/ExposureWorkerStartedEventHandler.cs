using AT.Kernel;

namespace AT.Workflow.Workers
{
    /// <summary> 当开始执行时将被唤起的回调代理。</summary>
    /// <param name="e">描述改事件携带的信息。</param>
    public delegate void ExposureWorkerStartedEventHandler(ProgressActionEventArgs e);
}
