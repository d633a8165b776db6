// Stand-in for the maker's Picasso.Auto.Device.WaferLoader.CleanLoader: the two-fork wafer robot. Keeps its forks
// and writes each command as one line.
using System;
using Picasso.Auto.Device.Interface;
using Picasso.General.Model;

namespace Picasso.Auto.Device.WaferLoader
{
    public partial class CleanLoader : IConnection
    {
        public CleanLoader()
        {
            ForkA = new Fork("A");
            ForkB = new Fork("B");
        }

        public Fork ForkA { get; private set; }
        public Fork ForkB { get; private set; }

        /// <summary>True while single actions are run by hand (no flow drives the robot).</summary>
        public bool OnlyAction { get; set; }

        public void Connect()
        {
            Console.WriteLine("CleanLoader.Connect");
        }

        public void Home()
        {
            Console.WriteLine("CleanLoader.Home");
        }

        /// <summary>Runs one robot action with the fork at the station on the given slot.</summary>
        public static void Excute(WaferSize waferSize, Fork fork, CleanLoaderAction action, Station station, int waferId, int overload)
        {
            Console.WriteLine("CleanLoader.Excute Action={0} Fork={1} Station={2} Slot={3} Size={4} Overload={5}",
                action, fork.Name, station, waferId, waferSize, overload);
        }
    }
}
