// Stand-in for the line camera real-time data transfer definitions (AT.Camera.Common).
using System;

namespace AT.Camera.Common
{
    public partial class IRT_DTP
    {
        public enum DataType
        {
            Image2D,
            Image3D
        }
    }
}
