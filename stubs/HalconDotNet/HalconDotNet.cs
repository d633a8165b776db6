// Stand-in for the HALCON .NET library (HalconDotNet): plain iconic objects, tuples and the two operators the
// code calls; an NCC model is only numbered, a shape-model inspection hands the image back as its regions.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace HalconDotNet
{
    public partial class HObject
    {
    }

    public partial class HImage : HObject
    {
        public HImage(Bitmap bitmap)
        {
        }
    }

    public partial class HTuple
    {
        private readonly object value;

        public HTuple(object value)
        {
            this.value = value;
        }

        public static implicit operator HTuple(int value)
        {
            return new HTuple(value);
        }

        public static implicit operator HTuple(double value)
        {
            return new HTuple(value);
        }

        public static implicit operator HTuple(string value)
        {
            return new HTuple(value);
        }

        public override string ToString()
        {
            return Convert.ToString(value);
        }
    }

    public partial class HDevEngine
    {
    }

    public static partial class HOperatorSet
    {
        private static int lastModelID;

        public static void InspectShapeModel(HObject image, out HObject modelImages, out HObject modelRegions, HTuple numLevels, HTuple contrast)
        {
            modelImages = image;
            modelRegions = image;
        }

        public static void CreateNccModel(HObject template, HTuple numLevels, HTuple angleStart, HTuple angleExtent, HTuple angleStep,
            HTuple metric, out HTuple modelID)
        {
            modelID = new HTuple(System.Threading.Interlocked.Increment(ref lastModelID));
        }
    }
}
