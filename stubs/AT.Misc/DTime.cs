// Stand-in for the maker's AT.Misc.DTime (framework): time stamps as ticks and named stop watches (milliseconds).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace AT.Misc
{
    public partial class DTime
    {
        private static readonly Dictionary<string, Stopwatch> timers = new Dictionary<string, Stopwatch>();

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        public static long Ticks
        {
            get { return DateTime.Now.Ticks; }
        }

        public static DateTime ConvertTime(long ticks)
        {
            return new DateTime(ticks);
        }

        /// <summary>Milliseconds from begin to end ticks.</summary>
        public static double TimeSpan(long begin, long end)
        {
            return new TimeSpan(end - begin).TotalMilliseconds;
        }

        /// <summary>Starts (again) the timer of that name.</summary>
        public static void SetTimer(string name)
        {
            lock (timers) timers[name] = Stopwatch.StartNew();
        }

        /// <summary>Milliseconds since SetTimer(name); 0 when it was never set.</summary>
        public static double TimerSpan(string name)
        {
            Stopwatch watch;
            lock (timers)
                if (!timers.TryGetValue(name, out watch)) return 0;
            return watch.Elapsed.TotalMilliseconds;
        }
    }
}
