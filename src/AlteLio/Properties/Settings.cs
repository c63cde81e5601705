/*
 * Holds the user-scoped settings as typed properties over ApplicationSettingsBase's string-keyed
 * indexer, and each attribute gives the default used when nothing has been saved. Code reaches
 * them through the single synchronized Default instance. Save first writes every value back onto
 * itself so that defaults are stored explicitly.
 */
using System.Configuration;

namespace AlteLio.Properties
{
    /// <summary>
    /// The program's saved user settings.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so its indexer can be used from several threads; the
        /// static initializer builds it once.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves a setting that still holds its default as empty, which loses the default
        /// (e.g. CurrentLanguage), so every setting is set to its own value before saving.
        /// </summary>
        public override void Save()
        {
            // Reading an unset property through the indexer yields its default, so assigning that
            // value back marks the property as set with the default.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            // Runs after the loop so that the reassigned values are the ones persisted.
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("EN")]
        public string CurrentLanguage { get { return (string)this["CurrentLanguage"]; } set { this["CurrentLanguage"] = value; } }

        [UserScopedSetting, DefaultSettingValue("SM36NT2")]
        public string MonitorType { get { return (string)this["MonitorType"]; } set { this["MonitorType"] = value; } }

        [UserScopedSetting, DefaultSettingValue("SM36NT2_Config")]
        public string ConfigFilename { get { return (string)this["ConfigFilename"]; } set { this["ConfigFilename"] = value; } }

        /// <summary>
        /// Defaults are given as text; the settings system converts "False" to the bool type of the
        /// property.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ForcePhaseBalancing { get { return (bool)this["ForcePhaseBalancing"]; } set { this["ForcePhaseBalancing"] = value; } }

        /// <summary>
        /// Stored as an int; the text default "0" is converted on load.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int ConnType { get { return (int)this["ConnType"]; } set { this["ConnType"] = value; } }

        /// <summary>
        /// Until set, this and the other settings with an empty default read back as an empty
        /// string.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ConnURL { get { return (string)this["ConnURL"]; } set { this["ConnURL"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ConnProxyURL { get { return (string)this["ConnProxyURL"]; } set { this["ConnProxyURL"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UDPURL { get { return (string)this["UDPURL"]; } set { this["UDPURL"] = value; } }

        /// <summary>
        /// Kept as a string, so "54321" reaches callers as text and any parsing into a number is
        /// left to them.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("54321")]
        public string UDPPort { get { return (string)this["UDPPort"]; } set { this["UDPPort"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string MonitorPort { get { return (string)this["MonitorPort"]; } set { this["MonitorPort"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ModemPhoneNumber { get { return (string)this["ModemPhoneNumber"]; } set { this["ModemPhoneNumber"] = value; } }

        [UserScopedSetting, DefaultSettingValue("&F&K0&D0")]
        public string ModemInitString { get { return (string)this["ModemInitString"]; } set { this["ModemInitString"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseModemState { get { return (bool)this["UseModemState"]; } set { this["UseModemState"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RectifierLoggingDirectory { get { return (string)this["RectifierLoggingDirectory"]; } set { this["RectifierLoggingDirectory"] = value; } }
    }
}
