/*
 * Holds the four hotkeys as read-only application settings, defaulting to F9 through F12, shared
 * through one synchronized instance.
 */
using System.Configuration;
using System.Windows.Forms;

namespace Tools.Properties
{
    sealed class Hotkey : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so the several hotkey threads can read it at once.
        /// </summary>
        public static Hotkey Default { get; } = (Hotkey)Synchronized(new Hotkey());

        /// <summary>
        /// With no config entry, the text F9 is converted to the Keys member of that name.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("F9")]
        public Keys internetkey => (Keys)this["internetkey"];

        [ApplicationScopedSetting, DefaultSettingValue("F10")]
        public Keys internetkey2 => (Keys)this["internetkey2"];

        [ApplicationScopedSetting, DefaultSettingValue("F11")]
        public Keys solopkey => (Keys)this["solopkey"];

        [ApplicationScopedSetting, DefaultSettingValue("F12")]
        public Keys closegta5key => (Keys)this["closegta5key"];
    }
}
