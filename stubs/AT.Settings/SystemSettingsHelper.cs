// Stand-in for the maker's AT.Settings.SystemSettingsHelper (framework): submits groups to the settings of a
// profile and saves them. The settings file is XML:
//   <Settings><Setting ID="System Lens"><Item Key="5X"><Item Key="#RatioX" Value="2.5"/>...</Item></Setting>...</Settings>
// An Item with a Value is a value; an Item with child Items is a nested group.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using AT.Kernel;
using AT.Misc;

namespace AT.Settings
{
    public partial class SystemSettingsHelper
    {
        private readonly string profile;

        public SystemSettingsHelper(string profile)
        {
            this.profile = profile;
        }

        public void Submit(string id, CustomSetting setting)
        {
            SystemSettingsProvider.Submit(id, setting);
        }

        public void Save()
        {
            if (profile == Global.Profile)
                SystemSettingsProvider.Save();
            else
            {
                Dictionary<string, CustomSetting> groups = Read(profile);
                foreach (CustomSetting setting in Read(Global.Profile).Values)
                    groups[setting.ID] = SystemSettingsProvider.Query(setting.ID);
                Write(profile, groups.Values);
            }
        }

        internal static Dictionary<string, CustomSetting> Read(string fileName)
        {
            Dictionary<string, CustomSetting> groups = new Dictionary<string, CustomSetting>();
            if (!File.Exists(fileName)) return groups;
            foreach (XElement group in XDocument.Load(fileName).Root.Elements("Setting"))
            {
                CustomSetting setting = new CustomSetting((string)group.Attribute("ID"));
                foreach (XElement item in group.Elements("Item"))
                    setting.Add((string)item.Attribute("Key"), ReadItem(item));
                groups[setting.ID] = setting;
            }
            return groups;
        }

        private static object ReadItem(XElement item)
        {
            if (item.Attribute("Value") != null || !item.HasElements) return (string)item.Attribute("Value") ?? "";
            Dictionary<string, object> group = new Dictionary<string, object>();
            foreach (XElement child in item.Elements("Item"))
                group[(string)child.Attribute("Key")] = ReadItem(child);
            return group;
        }

        internal static void Write(string fileName, IEnumerable<CustomSetting> groups)
        {
            XElement root = new XElement("Settings");
            foreach (CustomSetting setting in groups)
            {
                XElement group = new XElement("Setting", new XAttribute("ID", setting.ID ?? ""));
                foreach (string key in setting.Keys)
                    group.Add(WriteItem(key, setting[key]));
                root.Add(group);
            }
            new XDocument(root).Save(fileName);
        }

        private static XElement WriteItem(string key, object value)
        {
            XElement item = new XElement("Item", new XAttribute("Key", key));
            IDictionary<string, object> group = value as IDictionary<string, object>;
            if (group == null)
                item.Add(new XAttribute("Value", Convert.ToString(value, CultureInfo.InvariantCulture) ?? ""));
            else
                foreach (KeyValuePair<string, object> pair in group)
                    item.Add(WriteItem(pair.Key, pair.Value));
            return item;
        }
    }
}
