// Stand-in base for the maker's device plugins (AT.Products.Devices): a device stand-in keeps its state and
// writes each command it receives as one line to standard output, so a run shows what reached the hardware.
using System;
using AT.Kernel;

namespace AT.Products.Devices
{
    public abstract partial class DeviceStandIn : IPlugin
    {
        protected DeviceStandIn(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Initialized
        {
            get { return true; }
        }

        public virtual string GetSummary()
        {
            return Name;
        }

        public virtual void Release()
        {
            Command("Release");
        }

        /// <summary>Writes one command line: "Name.Command args".</summary>
        protected void Command(string command, params object[] args)
        {
            Console.WriteLine(args.Length == 0 ? Name + "." + command : Name + "." + command + " " + string.Join(" ", args));
        }

        /// <summary>The handle of a command that is already done.</summary>
        protected static PluginResetEvent Done()
        {
            return new PluginResetEvent(true);
        }

        public bool WaitDone(PluginResetEvent evt)
        {
            if (evt != null) evt.WaitOne();
            return evt == null || evt.Exception == null;
        }
    }
}
