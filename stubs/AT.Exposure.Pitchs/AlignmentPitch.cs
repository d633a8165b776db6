// Stand-in for an alignment pitch field (AT.Exposure.Pitchs).
using System;

namespace AT.Exposure.Pitchs
{
    public partial class AlignmentPitch
    {
    }
}
