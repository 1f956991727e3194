namespace VB3XFileExport.Properties
{
    /// <summary>
    /// Console and TraceLevel are application settings read from App.config. The user settings keep
    /// their defaults here only: Mono never saves a user setting whose default also stands in the
    /// exe.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Console
        {
            get { return ((bool)(this["Console"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Error")]
        public global::System.Diagnostics.TraceLevel TraceLevel
        {
            get { return ((global::System.Diagnostics.TraceLevel)(this["TraceLevel"])); }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DownloadFolder
        {
            get { return ((string)(this["DownloadFolder"])); }
            set { this["DownloadFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDirectoryToProcess
        {
            get { return ((string)(this["LastDirectoryToProcess"])); }
            set { this["LastDirectoryToProcess"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowScheduled
        {
            get { return ((bool)(this["ShowScheduled"])); }
            set { this["ShowScheduled"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeSettings
        {
            get { return ((bool)(this["UpgradeSettings"])); }
            set { this["UpgradeSettings"] = value; }
        }
    }
}
