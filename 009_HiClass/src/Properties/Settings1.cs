namespace HiClass
{
    /// <summary>
    /// User settings of the licence: the stored key and its validity text, both empty until set.
    /// </summary>
    internal sealed class Settings1 : System.Configuration.ApplicationSettingsBase
    {
        private static Settings1 defaultInstance = (Settings1)Synchronized(new Settings1());

        public static Settings1 Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string LicenseKey
        {
            get { return (string)this["LicenseKey"]; }
            set { this["LicenseKey"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string ValidityDateTime
        {
            get { return (string)this["ValidityDateTime"]; }
            set { this["ValidityDateTime"] = value; }
        }
    }
}
