// Stand-in for a pitch (die) field of a layout (AT.Exposure.Pitchs).
using System;

namespace AT.Exposure.Pitchs
{
    public partial class PitchField
    {
    }
}
