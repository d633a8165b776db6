// Stand-in for a folder tree node (AT.Exposure.WinForms).
using System;

namespace AT.Exposure.WinForms
{
    public partial class CFolderNode
    {
    }
}
