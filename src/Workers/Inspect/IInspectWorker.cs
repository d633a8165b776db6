/*
 * Contract for a surface inspection executor that handles products one after another. Callers
 * start it with Inspect and steer it with Pause, Resume, Skip, Halt and Clear. They follow each
 * product through StartingOne and FinishedOne, and the whole run through FinishedAll.
 */
using AT.Exposure;
using AT.ImageBinding;
using AT.Kernel;
using AT.MachineVision.Common;
using AT.Products;
using AT.Products.Recipes;
using AT.Settings;
using System;
using System.Threading;

namespace AT.Workflow.Workers.Inspect
{
    /// <summary> 表面检测过程的执行器。</summary>
    public interface IInspectWorker
    {
        /// <summary>检查当前任务的配方信息。</summary>
        IAlignmentRecipe InspectRecipe { get; }
        /// <summary> 正在进行检测操作。</summary>
        bool Inspecting { get; }

        /// <summary>
        /// AutoResetEvent lets one waiting thread through per Set and then resets itself, and
        /// InitCoreResult is a separate settable flag beside it.
        /// </summary>
        bool InitCoreResult { get; set; }
        AutoResetEvent InitCoreEvent { get; set; }


        string InspectLogPath { get; set; }

        string DefectImagePath { get; set; }

        /// <summary>当前曝光机的配置。</summary>
        WorkflowSetting FlowSetting { get; }

        /// <summary>是否是Load</summary>
        bool IsManualLoad { get; set; }

        /// <summary>开始检测。</summary>
        void Inspect();
        /// <summary> 恢复"暂停"任务的继续执行。</summary>
        void Resume();
        /// <summary> 进行"暂停中"的任务。</summary>
        void Pause();
        /// <summary> 跳过当前产品，让传送系统把当前产品弹出，然后开始检测下一片产品。</summary>
        void Skip();

        event ExceptionRaisedEventHandler RaisedException;

        event EventHandler LockerStateChanged;

        event EventHandler StartingOne;
        event EventHandler FinishedOne;

        event EventHandler Failed;
        event EventHandler Halted;
        event EventHandler Resumed;
        event EventHandler Paused;

        /// <summary>
        /// This ProgressChangedDelegate and LocalMatched's handler type bind to the
        /// AT.Workflow.Workers.Inspect declarations, because the enclosing namespace wins over
        /// imports.
        /// </summary>
        event ProgressChangedDelegate ProgressChanged;

        event EventHandler FinishedAll;

        event LocalAlignmentEventHandler LocalMatched;

        event UpdateUIHandle UpdateUI;

        /// <summary> 中止检测。</summary>
        void Halt();

        /// <summary> 清除当前执行器的状态到最初始状态。</summary>
        void Clear();
    }
}
