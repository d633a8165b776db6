// Stand-in for the die selection type (AT.Exposure.Pitchs).
using System;

namespace AT.Exposure.Pitchs
{
    public enum InspectDieSelectedType
    {
    }
}
