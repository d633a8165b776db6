// Stand-in for the maker's plugin table behind AT.Kernel.PluginProvider.Plugins (framework): plugins by name.
using System.Collections.Generic;
using System.Linq;

namespace AT.Kernel
{
    public partial class PluginCollection
    {
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public bool Contains(string name)
        {
            lock (items) return items.ContainsKey(name);
        }

        public object this[string name]
        {
            get { lock (items) { object value; return items.TryGetValue(name, out value) ? value : null; } }
            set { lock (items) items[name] = value; }
        }

        /// <summary>The plugins of the table (entries that are not IPlugin, e.g. image providers, are left out).</summary>
        public IEnumerable<IPlugin> Values
        {
            get { lock (items) return items.Values.OfType<IPlugin>().Distinct().ToList(); }
        }

        internal void Remove(string name)
        {
            lock (items) items.Remove(name);
        }
    }
}
