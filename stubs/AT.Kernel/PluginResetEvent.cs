// Stand-in for the maker's AT.Kernel.PluginResetEvent (framework): signalled when a plugin's asynchronous command is done.
using System;
using System.Threading;

namespace AT.Kernel
{
    public partial class PluginResetEvent : EventWaitHandle
    {
        public PluginResetEvent(bool initialState)
            : base(initialState, EventResetMode.ManualReset)
        {
        }

        /// <summary>Set by the plugin when the command failed; null when it succeeded.</summary>
        public Exception Exception { get; set; }
    }
}
