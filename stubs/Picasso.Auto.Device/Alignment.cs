// Stand-in for the maker's Picasso.Auto.Device.Alignment: the wafer pre-aligner of the loader. Keeps the wafer it
// holds; each command is written as one line.
using System;
using AT.Kernel;
using Picasso.Auto.Device.Interface;
using Picasso.General.Model;

namespace Picasso.Auto.Device
{
    public partial class Alignment : IConnection, IPlugin
    {
        public bool Enabled
        {
            get { return true; }
        }

        public string GetSummary()
        {
            return "Pre-aligner";
        }

        public void Release()
        {
        }

        public void Connect()
        {
            Console.WriteLine("Alignment.Connect");
        }

        /// <summary>Takes the wafer onto the aligner, then runs the loader action that puts it there.</summary>
        public void LoadOne(WaferData wafer, Action loaderAction)
        {
            Console.WriteLine("Alignment.LoadOne Size={0}", wafer.ParentLot.WaferSize);
            if (loaderAction != null) loaderAction();
            WaferInspector.Instance.WaferOnAlignment = wafer;
        }

        /// <summary>Readies the aligner for the loader to take its wafer, then runs that loader action.</summary>
        public void UnloadOne(WaferData wafer, Action loaderAction)
        {
            Console.WriteLine("Alignment.UnloadOne Size={0}", wafer.ParentLot.WaferSize);
            if (loaderAction != null) loaderAction();
            WaferInspector.Instance.WaferOnAlignment = null;
        }

        public void Run()
        {
            Console.WriteLine("Alignment.Run");
        }
    }
}
