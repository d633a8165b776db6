// Stand-in for the maker's Vinci.Auto.Job (framework): the job registry. Job types are registered by key
// (RegistSingleMainJob<T>); GetMainJob(key) creates the job once and hands out that instance.
using System;
using System.Collections.Generic;

namespace Vinci.Auto
{
    public partial class Job
    {
        private static readonly object syncRoot = new object();
        private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        private static readonly Dictionary<string, object> jobs = new Dictionary<string, object>();

        public static void RegistSingleMainJob<T>(string key) where T : new()
        {
            lock (syncRoot)
            {
                types[key] = typeof(T);
                jobs.Remove(key);
            }
        }

        /// <summary>The single job of key, created on first use; null when no job is registered under key.</summary>
        public static object GetMainJob(string key)
        {
            lock (syncRoot)
            {
                Type type;
                if (!types.TryGetValue(key, out type)) return null;
                object job;
                if (!jobs.TryGetValue(key, out job))
                    jobs[key] = job = Activator.CreateInstance(type);
                return job;
            }
        }
    }
}
