// Stand-in for the maker's WP.inssl.Source.ModelingHelper: the running work-flow task, its actor and launch state.
using System;
using System.Threading.Tasks;
using Picasso.Auto.WorkFlow;
using Vinci.Auto.Enum;

namespace WP.inssl.Source
{
    public partial class ModelingHelper
    {
        private static readonly ModelingHelper instance = new ModelingHelper();

        public static ModelingHelper Instance
        {
            get { return instance; }
        }

        /// <summary>The work-flow task running now (null before the first one).</summary>
        public Task TaskForCheck { get; private set; }

        public FlowActor CurrentActor { get; set; }

        public FlowLaunchStates LaunchState { get; set; }

        /// <summary>True from Stop until the next task is launched.</summary>
        public bool StopRequested { get; private set; }

        public void Launch(Task task)
        {
            StopRequested = false;
            TaskForCheck = task;
            task.Start();
        }

        /// <summary>Asks the running task to stop and waits for it up to timeout ms.</summary>
        public bool Stop(int timeout, bool force)
        {
            StopRequested = true;
            Console.WriteLine("ModelingHelper.Stop Timeout={0} Force={1}", timeout, force);
            Task task = TaskForCheck;
            try { return task == null || task.Wait(timeout); }
            catch (AggregateException) { return true; }   // the task has ended, with an error
        }
    }
}
