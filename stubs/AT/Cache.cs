// Stand-in for the maker's cache (framework): values kept by key, saved to Cache.dat under Global.DataPath
// (binary serialization) so they survive a restart; CacheMode.Temporary values stay in memory only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using AT.Kernel;

namespace AT
{
    public partial class Cache
    {
        private static readonly object syncRoot = new object();
        private static Dictionary<string, object> values;
        private static readonly HashSet<string> temporary = new HashSet<string>();

        private static string FileName
        {
            get { return Path.Combine(Global.DataPath, "Cache.dat"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    try
                    {
                        if (File.Exists(FileName))
                            using (FileStream fs = File.OpenRead(FileName))
                                foreach (DictionaryEntry entry in (Hashtable)new BinaryFormatter().Deserialize(fs))
                                    values[(string)entry.Key] = entry.Value;
                    }
                    catch (Exception ex)
                    {
                        AT.Logging.Log.Error(typeof(Cache), "Cache file not read", ex);
                    }
                }
                return values;
            }
        }

        public static bool ContainsKey(string key)
        {
            lock (syncRoot) return Values.ContainsKey(key);
        }

        public static object Get(string key)
        {
            return Get(key, null);
        }

        /// <summary>The cached value, or defaultValue when the key is not cached.</summary>
        public static object Get(string key, object defaultValue)
        {
            lock (syncRoot)
            {
                object value;
                return Values.TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public static int GetInt32(string key, int defaultValue)
        {
            object value = Get(key, null);
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        public static void Set(string key, object value)
        {
            Set(key, value, CacheMode.Application_On);
        }

        public static void Set(string key, object value, CacheMode mode)
        {
            lock (syncRoot)
            {
                Values[key] = value;
                if (mode == CacheMode.Temporary) temporary.Add(key); else temporary.Remove(key);
                Save();
            }
        }

        /// <summary>Writes every serializable, non-temporary value to the cache file.</summary>
        private static void Save()
        {
            Hashtable table = new Hashtable();
            BinaryFormatter formatter = new BinaryFormatter();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                if (temporary.Contains(pair.Key) || pair.Value == null) continue;
                try
                {
                    formatter.Serialize(Stream.Null, pair.Value);
                    table[pair.Key] = pair.Value;
                }
                catch (Exception)
                {
                    // kept in memory only: the value's type is not serializable
                }
            }
            using (FileStream fs = File.Create(FileName))
                formatter.Serialize(fs, table);
        }
    }
}
