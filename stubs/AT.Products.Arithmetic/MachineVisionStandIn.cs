// Stand-in for the machine vision pattern engine (AT.Products.Arithmetic): a plain grey-level template match
// (sum of absolute differences on images scaled down to at most 160 pixels wide) that returns match centres in
// source pixels. A blank (uniform) camera frame has nothing to match: there the mark is shown where it would lie in
// the frame, from its stage position (set by the auto alignment stand-in), the stage's position and the lens ratio.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AT.Kernel;
using AT.Misc;
using AT.Settings;
using AT.Products.Devices;

namespace AT.Products.Arithmetic
{
    public partial class MachineVisionStandIn : DeviceStandIn, IMachineVision
    {
        private const int WorkWidth = 160;

        public MachineVisionStandIn()
            : base("MachineVision")
        {
        }

        /// <summary>Stage position of the mark last found on a uniform camera image (see AutoAlignmentStandIn).</summary>
        internal static PointD Mark;

        public event MatchingPatternEventHandler MatchingPattern;

        public event MatchedPatternEventHandler MatchedPattern;

        public PointD PatternPosition(string patternFile, string sourceFile)
        {
            using (Image pattern = Image.FromFile(patternFile))
            using (Image source = Image.FromFile(sourceFile))
                return PatternPosition(pattern, source);
        }

        public PointD PatternPosition(Image pattern, Image source)
        {
            return Match(pattern, source, 1).FirstOrDefault();
        }

        public List<PointD> MultiplePatternPosition(Image pattern, Image source)
        {
            return Match(pattern, source, int.MaxValue);
        }

        /// <summary>Up to count non-overlapping match centres whose score is within 10 % of the best, best first.</summary>
        private List<PointD> Match(Image pattern, Image source, int count)
        {
            Command("Match", "Pattern=" + pattern.Width + "x" + pattern.Height, "Source=" + source.Width + "x" + source.Height);
            MatchingPatternEventHandler matching = MatchingPattern;
            if (matching != null) matching(new MatchingPatternEventArgs());
            List<PointD> found = Mark != null && IsUniform(source) ? new List<PointD> { MarkPixel(source.Size) } : FindPattern(pattern, source, count);
            MatchedPatternEventHandler matched = MatchedPattern;
            if (matched != null && found.Count > 0) matched(new MatchedPatternEventArgs());
            return found;
        }

        internal static List<PointD> FindPattern(Image pattern, Image source, int count)
        {
            double scale = Math.Min(1.0, (double)WorkWidth / source.Width);
            int[,] src = Grey(source, scale);
            int[,] pat = Grey(pattern, scale);
            int sw = src.GetLength(0), sh = src.GetLength(1), pw = pat.GetLength(0), ph = pat.GetLength(1);
            List<PointD> result = new List<PointD>();
            if (pw > sw || ph > sh) return result;
            List<Tuple<long, int, int>> scores = new List<Tuple<long, int, int>>();
            for (int y = 0; y <= sh - ph; y++)
                for (int x = 0; x <= sw - pw; x++)
                {
                    long sad = 0;
                    for (int j = 0; j < ph; j++)
                        for (int i = 0; i < pw; i++)
                            sad += Math.Abs(src[x + i, y + j] - pat[i, j]);
                    scores.Add(Tuple.Create(sad, x, y));
                }
            long best = scores.Min(s => s.Item1);
            List<Tuple<long, int, int>> taken = new List<Tuple<long, int, int>>();
            foreach (var s in scores.Where(s => s.Item1 <= best + best / 10 + 1).OrderBy(s => s.Item1))
            {
                if (taken.Count >= count) break;
                if (taken.Any(t => Math.Abs(t.Item2 - s.Item2) < pw && Math.Abs(t.Item3 - s.Item3) < ph)) continue;
                taken.Add(s);
                result.Add(new PointD((s.Item2 + pw / 2.0) / scale, (s.Item3 + ph / 2.0) / scale));
            }
            return result;
        }

        /// <summary>True for an image of (nearly) one grey level, e.g. the blank camera frame.</summary>
        internal static bool IsUniform(Image image)
        {
            int[,] grey = Grey(image, Math.Min(1.0, (double)WorkWidth / image.Width));
            int min = 255, max = 0;
            foreach (int g in grey)
            {
                min = Math.Min(min, g);
                max = Math.Max(max, g);
            }
            return max - min < 8;
        }

        /// <summary>The pixel where the mark shows in a camera image of that size at the stage's position.</summary>
        private static PointD MarkPixel(Size size)
        {
            IWaferStage stage = PluginProvider.QueryPlugin<IWaferStage>();
            ICamera camera = PluginProvider.QueryPlugin<ICamera>();
            SystemLensSetting lens = SystemLensSetting.Current();
            double ratioX = lens == null ? 1 : lens.RatioX, ratioY = lens == null ? 1 : lens.RatioY;
            return new PointD(size.Width / 2.0 + (Mark.X - stage.GetCurrentPosition("X")) * ratioX / camera.PixelSize.Width,
                size.Height / 2.0 - (Mark.Y - stage.GetCurrentPosition("Y")) * ratioY / camera.PixelSize.Height);
        }

        /// <summary>The image's grey levels (NativeImageUtil.ConvertTo8bppQuick) at scale, by [x, y].</summary>
        private static int[,] Grey(Image image, double scale)
        {
            int w = Math.Max(1, (int)(image.Width * scale)), h = Math.Max(1, (int)(image.Height * scale));
            byte[] bytes = NativeImageUtil.ConvertTo8bppQuick(image as Bitmap ?? new Bitmap(image), new Size(w, h), 0);
            int[,] grey = new int[w, h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    grey[x, y] = bytes[y * w + x];
            return grey;
        }
    }
}
