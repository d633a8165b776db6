// Stand-in for the shared die brushes of the map (AT.Exposure.Recipes): the die colours ([0] to inspect, [1] OK,
// [2] inspecting, [3] NG) and solid legend images.
using System;
using System.Drawing;

namespace AT.Exposure.Recipes
{
    public partial class ShareBrush
    {
        public static Color[] InspectDieColor = { Color.Yellow, Color.LimeGreen, Color.DeepSkyBlue, Color.Red };

        /// <summary>A bitmap of the rectangle's size filled with the colour.</summary>
        public static Image GetSolidImage(Rectangle rect, Color color)
        {
            Bitmap image = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, 0, 0, image.Width, image.Height);
            }
            return image;
        }

        public Image GetImage(Rectangle rect, Color color)
        {
            return GetSolidImage(rect, color);
        }
    }
}
