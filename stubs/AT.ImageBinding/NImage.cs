// Stand-in for the image type of the image binding library (AT.ImageBinding); only named by an alias in
// FormInspectWindow.LoadAndMap.cs.
using System;

namespace AT.ImageBinding
{
    public partial class NImage
    {
    }
}
