namespace PlaylistEditor.Properties
{
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string vlcpath
        {
            get { return (string)this["vlcpath"]; }
            set { this["vlcpath"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string smppath
        {
            get { return (string)this["smppath"]; }
            set { this["smppath"] = value; }
        }
    }
}
