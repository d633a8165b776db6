// Stand-in for the DMD image objects (AT.Products.Devices): an image prepared for the DMD and the callback that
// hands it on; only named by the exposure device manager's signatures.
using System;

namespace AT.Products.Devices
{
    public partial class ExposureImage
    {
    }

    public partial class DMDObject
    {
    }

    public delegate void PrepareObjectQueueCallback(DMDObject obj);
}
