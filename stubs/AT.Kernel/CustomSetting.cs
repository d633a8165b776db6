// Stand-in for the maker's AT.Kernel.CustomSetting (framework): one named group of the settings file, key -> value,
// where a value is text/number or a nested group (IDictionary<string, object>, e.g. one lens of "System Lens").
using System;
using System.Collections.Generic;
using System.Linq;

namespace AT.Kernel
{
    [Serializable]
    public partial class CustomSetting
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public CustomSetting()
        {
        }

        public CustomSetting(string id)
        {
            ID = id;
        }

        public string ID { get; set; }

        /// <summary>The value of key, or null when the key is not set.</summary>
        public object this[string key]
        {
            get { object value; return values.TryGetValue(key, out value) ? value : null; }
            set { values[key] = value; }
        }

        public ICollection<string> Keys
        {
            get { return values.Keys; }
        }

        public void Add(string key, object value)
        {
            values[key] = value;
        }

        public void Clear()
        {
            values.Clear();
        }

        /// <summary>A deep copy (nested groups copied too).</summary>
        public CustomSetting Clone()
        {
            CustomSetting copy = new CustomSetting(ID);
            foreach (KeyValuePair<string, object> pair in values)
                copy.values[pair.Key] = CopyValue(pair.Value);
            return copy;
        }

        private static object CopyValue(object value)
        {
            IDictionary<string, object> group = value as IDictionary<string, object>;
            return group == null ? value : group.ToDictionary(p => p.Key, p => CopyValue(p.Value));
        }
    }
}
