// Stand-in for the maker's Picasso.Auto.Device.WaferLoader.Fork: one arm of the wafer robot; writes
// each move as one line.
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

        public void MoveToFontOfStation(Station station)
        {
            Console.WriteLine("Fork{0}.MoveToFontOfStation {1}", Name, station);
        }
    }
}
