// Stand-in for the HALCON helpers of the alignment library (AT.Alignment): bitmap to HALCON image, and the
// preloaded NCC models of the die-to-die inspection (ids and whether each is loaded).
using System;
using System.Drawing;
using HalconDotNet;

namespace AT.Alignment
{
    public static partial class ImageProcessor
    {
        public static HImage Bitmap8toHImage(Bitmap bitmap)
        {
            return new HImage(bitmap);
        }
    }

    public static partial class HalconModelPreload
    {
        public static bool Enabled;
        public static bool LeftEnabled;
        public static bool RightEnabled;
        public static bool LeftCoarseEnabled;
        public static bool RightCoarseEnabled;
        public static HTuple LeftModelID;
        public static HTuple RightModelID;
        public static HTuple LeftCoarseModelID;
        public static HTuple RightCoarseModelID;
    }
}
