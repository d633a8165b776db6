// Stand-in for the maker's WpfControlLibrary.GoldenInspectImage.GoldenParamSetting: the set-up parameters of the
// recipe the golden-image inspection works with.
using AT.Exposure.Recipes;

namespace WpfControlLibrary.GoldenInspectImage
{
    public static partial class GoldenParamSetting
    {
        public static SetupParamSetting SetupParam { get; set; }
    }
}
