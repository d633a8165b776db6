// Stand-in for the maker's typed settings base (framework): a typed view of one CustomSetting group.
// Property P is stored under key "#P"; a missing key reads as the property's default.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using AT.Kernel;

namespace AT.Settings
{
    public abstract partial class SettingBase
    {
        protected readonly CustomSetting Setting;

        protected SettingBase(CustomSetting setting, string id)
        {
            Setting = setting ?? new CustomSetting(id);
            if (Setting.ID == null) Setting.ID = id;
        }

        protected T Get<T>(string name, T defaultValue)
        {
            object value = Setting["#" + name];
            return Convert<T>(value, defaultValue);
        }

        protected void Set(string name, object value)
        {
            Setting["#" + name] = value;
        }

        internal static T Convert<T>(object value, T defaultValue)
        {
            if (value == null || (value is string && (string)value == "")) return defaultValue;
            if (value is T) return (T)value;
            if (typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), value.ToString(), true);
            return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>The group written back as a CustomSetting (for SystemSettingsHelper.Submit).</summary>
        public CustomSetting ToSetting()
        {
            return Setting;
        }

        /// <summary>"ID: key=value, ..." for the logs.</summary>
        public virtual string GetSummary()
        {
            return Setting.ID + ": " + string.Join(", ", Setting.Keys.Select(k => k + "=" + Setting[k]));
        }
    }
}
