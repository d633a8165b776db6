// Stand-in for the maker's Picasso.Auto.Device.WaferLoader.Fork: one arm of the wafer robot; keeps where it stands.
using System;

namespace Picasso.Auto.Device.WaferLoader
{
    public partial class Fork
    {
        public Fork(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Station the fork stands in front of; null at home.</summary>
        public Station? Station { get; set; }

        public void MoveToFontOfStation(Station station)
        {
            Station = station;
            Console.WriteLine("Fork{0}.MoveToFontOfStation {1}", Name, station);
        }
    }
}
