namespace EasyUIControl.Properties {
    
    /// <summary>
    ///   The user-scoped settings of the recording (MP3ConfigControl) and speech
    ///   (TTSConfigurationControl) panels, kept in the user's config file between runs.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string Volume {
            get { return ((string)(this["Volume"])); }
            set { this["Volume"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public string BitRate {
            get { return ((string)(this["BitRate"])); }
            set { this["BitRate"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string spkVolume {
            get { return ((string)(this["spkVolume"])); }
            set { this["spkVolume"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Device {
            get { return ((string)(this["Device"])); }
            set { this["Device"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Line {
            get { return ((string)(this["Line"])); }
            set { this["Line"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ttsWhere {
            get { return ((string)(this["ttsWhere"])); }
            set { this["ttsWhere"] = value; }
        }
        
        /// <summary>
        ///   Empty by default: restorePrevious_TTSConf matches it with Contains, which throws on null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ttsCountry {
            get { return ((string)(this["ttsCountry"])); }
            set { this["ttsCountry"] = value; }
        }
    }
}
