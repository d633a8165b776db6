// Stand-in for the maker's SubstrateMapping.SubstrateMap: one substrate map format.
namespace SubstrateMapping
{
    public partial class SubstrateMap
    {
        public SubstrateMap(string flag, string name)
        {
            Flag = flag;
            Name = name;
        }

        public string Flag { get; private set; }
        public string Name { get; private set; }
    }
}
