/*
 * Holds four on/off switches, each defaulting to True, and the update-log address as read-only
 * application settings, shared through one synchronized instance.
 */
using System.Configuration;

namespace Tools.Properties
{
    sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// With no setter, code can still replace a value in memory through the indexer, as the
        /// tests do; nothing is saved.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool internetcontroll => (bool)this["internetcontroll"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool internetcontroll2 => (bool)this["internetcontroll2"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool solop => (bool)this["solop"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool autoquit => (bool)this["autoquit"];

        /// <summary>
        /// The tests point this at a local listener before running the version check, so the check
        /// reads its text from here.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("https://raw.githubusercontent.com/NORMEREN/GTA-5-Tools/main/UpdateLog.txt")]
        public string updatelog => (string)this["updatelog"];
    }
}
