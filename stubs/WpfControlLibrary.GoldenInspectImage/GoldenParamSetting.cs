// Stand-in for the maker's WpfControlLibrary.GoldenInspectImage.GoldenParamSetting.
using System;
using System.Collections.Generic;

namespace WpfControlLibrary.GoldenInspectImage
{
    public partial class GoldenParamSetting
    {
    }
}
