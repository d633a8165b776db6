/*
 * Contract for an exposure executor. Callers read its recipe, settings and working path, drive it
 * through Exposure, Pause, Resume, Halt and Clear, and follow its outcome and progress through
 * events. The interface itself enforces no call order, so that is left to implementations.
 */
using AT.Kernel;
using AT.Misc;
using AT.Products.Recipes;
using AT.Settings;
using System;
using AT.Workflow.PreAlignment;

namespace AT.Workflow.Workers
{
    /// <summary> Exposure执行器的状态。</summary>
    public interface IExposureWorker
    {
        // 曝光配方的提供者。
        IExposureRecipe ExposureRecipe { get; }

        /// <summary> 正在进行曝光操作。</summary>
        bool Exposuring { get; }

        bool MulJudge { get; set; }

        /// <summary>当前曝光任务的工作目录。</summary>
        string WorkPath { get; set; }

        /// <summary>当前曝光机的配置。</summary>
        WorkflowSetting FlowSetting { get; }

        /// <summary>开始曝光。</summary>
        void Exposure();
        /// <summary> 恢复"暂停"任务的继续执行。</summary>
        void Resume();
        /// <summary> 进行"暂停中"的任务。</summary>
        void Pause();

        event ExceptionRaisedEventHandler RaisedException;

        event EventHandler LockerStateChanged;

        /// <summary> 曝光成功之后的回调事件。</summary>
        event EventHandler Sucessed;

        /// <summary> 曝光失败之后的回调事件。</summary>
        event EventHandler Failed;
        /// <summary> 曝光被中止之后的回调事件。</summary>
        event EventHandler Halted;
        /// <summary> 曝光被重启之后的回调事件。</summary>
        event EventHandler Resumed;
        /// <summary> 曝光被暂停之后的回调事件。</summary>
        event EventHandler Paused;

        /// <summary>
        /// ProgressChangedDelegate and LocalAlignmentEventHandler here bind to the
        /// AT.Workflow.Workers declarations, because the enclosing namespace is searched before
        /// imported ones.
        /// </summary>
        event ProgressChangedDelegate ProgressChanged;

        /// <summary>
        /// Started passes ProgressActionEventArgs, the same argument type that ProgressChanged
        /// uses.
        /// </summary>
        event ExposureWorkerStartedEventHandler Started;

        event LocalAlignmentEventHandler LocalMatched;


        /// <summary> 中止曝光。</summary>
        void Halt();

        /// <summary> 清除当前执行器的状态到最初始状态。</summary>
        void Clear();
    }
}
