// Stand-in for a camera image buffer (AT.Products.Devices): holds the image as a bitmap.
using System;
using System.Drawing;

namespace AT.Products.Devices
{
    public partial class NativeImage
    {
        public NativeImage(Image image)
        {
            Bitmap = image as Bitmap ?? new Bitmap(image);
        }

        public Bitmap Bitmap { get; private set; }

        public Image Image
        {
            get { return Bitmap; }
        }

        public Size Size
        {
            get { return Bitmap.Size; }
        }

        public Bitmap ToBitmap()
        {
            return new Bitmap(Bitmap);
        }
    }

    public static partial class NativeImageUtil
    {
        /// <summary>The image's grey levels (one byte a pixel, rows from the top) at size; channel is not used.</summary>
        public static byte[] ConvertTo8bppQuick(Bitmap image, Size size, int channel)
        {
            using (Bitmap scaled = new Bitmap(image, size))
            {
                byte[] grey = new byte[size.Width * size.Height];
                for (int y = 0; y < size.Height; y++)
                    for (int x = 0; x < size.Width; x++)
                    {
                        Color c = scaled.GetPixel(x, y);
                        grey[y * size.Width + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    }
                return grey;
            }
        }

        /// <summary>A copy of image drawn at size.</summary>
        public static Image ConvertFrom(Image image, Size size)
        {
            return new Bitmap(image, size);
        }
    }
}
