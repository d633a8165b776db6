// Stand-in for the maker's Common.Devices.DeviceExtension.Stage.AutoLoader.Stage_AutoLoader: the stage side of a
// robot hand-over (lift pins, vacuum). Each command is written as one line; the robot action runs in between.
using System;
using AT.Products.Devices;
using Picasso.General.Model;

namespace Common.Devices.DeviceExtension.Stage.AutoLoader
{
    public static partial class Stage_AutoLoader
    {
        public static void WaferLoadReset(IWaferStage stage)
        {
            Console.WriteLine("Stage_AutoLoader.WaferLoadReset");
        }

        public static void WaferSize(IWaferStage stage, WaferSize size)
        {
            Console.WriteLine("Stage_AutoLoader.WaferSize {0}", size);
        }

        /// <summary>Pins up, the robot puts the wafer (robotAction), pins down and vacuum on.</summary>
        public static void Load(IWaferStage stage, Action robotAction)
        {
            Console.WriteLine("Stage_AutoLoader.Load PinsUp");
            if (robotAction != null) robotAction();
            Console.WriteLine("Stage_AutoLoader.Load PinsDown VacuumOn");
        }

        /// <summary>Vacuum off, pins up, the robot takes the wafer (robotAction), pins down.</summary>
        public static void Unload(IWaferStage stage, Action robotAction)
        {
            Console.WriteLine("Stage_AutoLoader.Unload VacuumOff PinsUp");
            if (robotAction != null) robotAction();
            Console.WriteLine("Stage_AutoLoader.Unload PinsDown");
        }
    }
}
