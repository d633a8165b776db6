// Stand-in for the recipe checking state (AT.Exposure.WinForms).
using System;

namespace AT.Exposure.WinForms
{
    public enum CheckingState
    {
    }
}
