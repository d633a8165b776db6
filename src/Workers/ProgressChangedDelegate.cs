namespace AT.Workflow.Workers
{
    /// <summary> 当进度更新就会被实体类调用的方法。</summary>
    /// <param name="state">描述改时间携带的信息。</param>
    public delegate void ProgressChangedDelegate(ProgressActionEventArgs state);
}
