// Stand-in for the maker's Picasso.Svcs.DataSvcs: values the set-up host and its steps share by key.
using System.Collections.Generic;

namespace Picasso.Svcs
{
    public static partial class DataSvcs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>What was written under key, default(T) when nothing (or another type) was.</summary>
        public static T Read<T>(string key)
        {
            lock (values)
            {
                object value;
                return values.TryGetValue(key, out value) && value is T ? (T)value : default(T);
            }
        }

        public static void Write(string key, object value)
        {
            lock (values)
                values[key] = value;
        }
    }
}
