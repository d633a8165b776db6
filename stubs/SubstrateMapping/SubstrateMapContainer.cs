// Stand-in for the maker's SubstrateMapping.SubstrateMapContainer: the substrate (wafer) map formats the program can
// write, each named by a flag. Built in: the plain text map "C001".
using System.Collections.Generic;

namespace SubstrateMapping
{
    public static partial class SubstrateMapContainer
    {
        private static readonly List<SubstrateMap> maps = new List<SubstrateMap> { new SubstrateMap("C001", "Text map") };

        public static IEnumerable<SubstrateMap> List()
        {
            lock (maps)
                return maps.ToArray();
        }
    }
}
