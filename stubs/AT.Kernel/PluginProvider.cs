// Stand-in for the maker's AT.Kernel.PluginProvider (framework): the plugin registry. Initialize() creates one
// instance of every public class of this (stubs) assembly that implements IPlugin and has a parameterless
// constructor, i.e. the device stand-ins; QueryPlugin serves the instance that implements the asked type.
// Register() adds an instance by hand, optionally for a selector key/value ("#camType", CamType.LineCamera).
using System;
using System.Collections.Generic;
using System.Linq;
using AT.Logging;

namespace AT.Kernel
{
    public partial class PluginProvider
    {
        private class Entry
        {
            public Type Type;
            public string Key;
            public object Value;
            public object Plugin;
        }

        private static readonly object syncRoot = new object();
        private static readonly List<Entry> entries = new List<Entry>();
        private static bool initialized;

        public static readonly PluginCollection Plugins = new PluginCollection();

        public static void Initialize()
        {
            lock (syncRoot)
            {
                if (initialized) return;
                initialized = true;
                foreach (Type type in typeof(PluginProvider).Assembly.GetTypes())
                {
                    if (!type.IsClass || type.IsAbstract || !type.IsPublic || type.ContainsGenericParameters
                        || !typeof(IPlugin).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    if (entries.Any(e => e.Plugin.GetType() == type)) continue;
                    try
                    {
                        Register(type, Activator.CreateInstance(type));
                    }
                    catch (Exception ex)
                    {
                        Log.Error(typeof(PluginProvider), "Plugin " + type.FullName + " not created", ex);
                    }
                }
            }
        }

        /// <summary>Serves plugin for type (and for every type it implements); with key/value only to keyed queries asking that value.</summary>
        public static void Register(Type type, object plugin, string key = null, object value = null)
        {
            lock (syncRoot)
            {
                entries.Add(new Entry { Type = type, Key = key, Value = value, Plugin = plugin });
                if (key == null && !Plugins.Contains(plugin.GetType().FullName))
                    Plugins[plugin.GetType().FullName] = plugin;
            }
        }

        private static object Find(Type type, string key, object value)
        {
            Initialize();
            lock (syncRoot)
            {
                Entry entry = null;
                if (key != null)
                    entry = entries.FirstOrDefault(e => e.Key == key && SameValue(e.Value, value) && type.IsInstanceOfType(e.Plugin));
                if (entry == null)
                    entry = entries.FirstOrDefault(e => e.Key == null && e.Type == type)
                        ?? entries.FirstOrDefault(e => e.Key == null && type.IsInstanceOfType(e.Plugin));
                return entry == null ? null : entry.Plugin;
            }
        }

        private static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            try { return Convert.ToInt64(a) == Convert.ToInt64(b); }
            catch (Exception) { return false; }
        }

        /// <summary>The plugin that implements type; NotFoundException when none does.</summary>
        public static IPlugin QueryPlugin(Type type)
        {
            return QueryPlugin(type, true);
        }

        /// <summary>The plugin that implements type (one shared instance); NotFoundException when none does.</summary>
        public static IPlugin QueryPlugin(Type type, bool shared)
        {
            object plugin = Find(type, null, null);
            if (plugin == null) throw new NotFoundException("Plugin not found: " + type.FullName);
            return (IPlugin)plugin;
        }

        /// <summary>The plugin of type whose selector key has value, else the type's plugin.</summary>
        public static IPlugin QueryPlugin(Type type, bool shared, string key, object value)
        {
            object plugin = Find(type, key, value);
            if (plugin == null) throw new NotFoundException("Plugin not found: " + type.FullName + " " + key + "=" + value);
            return (IPlugin)plugin;
        }

        /// <summary>The plugin of type T, or null.</summary>
        public static T QueryPlugin<T>() where T : class
        {
            return Find(typeof(T), null, null) as T;
        }

        public static IPlugin QueryPlugin(string name)
        {
            return QueryPlugin(name, true);
        }

        /// <summary>The plugin inserted under name, or the one whose class or interface has that name; null when none.</summary>
        public static IPlugin QueryPlugin(string name, bool shared)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Initialize();
            IPlugin plugin = Plugins[name] as IPlugin;
            if (plugin != null) return plugin;
            lock (syncRoot)
            {
                Entry entry = entries.FirstOrDefault(e => e.Key == null && (e.Plugin.GetType().Name == name || e.Plugin.GetType().FullName == name
                    || e.Plugin.GetType().GetInterfaces().Any(i => i.Name == name || i.FullName == name)));
                return entry == null ? null : entry.Plugin as IPlugin;
            }
        }

        public static void InsertPlugin(string name, object plugin)
        {
            Plugins[name] = plugin;
        }

        public static void RemovePlugin(string name, IPlugin plugin)
        {
            Plugins.Remove(name);
        }
    }
}
