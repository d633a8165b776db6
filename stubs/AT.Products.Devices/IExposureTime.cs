// Stand-in for the exposure time interface of a sensor (AT.Products.Devices): the active focus sensor's exposure
// time per lens switch position.
using System;

namespace AT.Products.Devices
{
    public partial interface IExposureTime
    {
        void SetExposureTime(int lensPosition, int exposureTime);
    }
}
