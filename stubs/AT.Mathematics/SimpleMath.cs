// Stand-in for the maker's simple math helpers (AT.Mathematics).
using System;
using System.Collections.Generic;
using System.Linq;

namespace AT.Mathematics
{
    public static partial class SimpleMath
    {
        /// <summary>
        /// The mean of values after leaving out those more than two standard deviations from the mean
        /// (the plain mean for one or two values); NaN when there are none.
        /// </summary>
        public static double GetAverageAfterExcludeException(IEnumerable<double> values)
        {
            List<double> list = values.ToList();
            if (list.Count == 0) return double.NaN;
            double mean = list.Average();
            if (list.Count <= 2) return mean;
            double sigma = Math.Sqrt(list.Sum(v => (v - mean) * (v - mean)) / list.Count);
            List<double> kept = list.Where(v => Math.Abs(v - mean) <= 2 * sigma).ToList();
            return kept.Count == 0 ? mean : kept.Average();
        }
    }
}
