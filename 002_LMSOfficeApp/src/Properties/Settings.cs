namespace LMSOfficeApp.Properties
{
    /// <summary>
    /// The learner's own settings, kept per user by the framework's settings store
    /// (user.config); Upgrade carries them over from an earlier build.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired
        {
            get { return ((bool)(this["UpgradeRequired"])); }
            set { this["UpgradeRequired"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastAccesCode
        {
            get { return ((string)(this["LastAccesCode"])); }
            set { this["LastAccesCode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastExamType
        {
            get { return ((string)(this["LastExamType"])); }
            set { this["LastExamType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WorkingDirectory
        {
            get { return ((string)(this["WorkingDirectory"])); }
            set { this["WorkingDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OutlookDefaultProfile
        {
            get { return ((string)(this["OutlookDefaultProfile"])); }
            set { this["OutlookDefaultProfile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WordUserName
        {
            get { return ((string)(this["WordUserName"])); }
            set { this["WordUserName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WordUserInitials
        {
            get { return ((string)(this["WordUserInitials"])); }
            set { this["WordUserInitials"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QuestionsFontSize
        {
            get { return ((string)(this["QuestionsFontSize"])); }
            set { this["QuestionsFontSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int InstructionPaneOrientation
        {
            get { return ((int)(this["InstructionPaneOrientation"])); }
            set { this["InstructionPaneOrientation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double InstructionPaneSizeWidth
        {
            get { return ((double)(this["InstructionPaneSizeWidth"])); }
            set { this["InstructionPaneSizeWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double InstructionPaneSizeHeight
        {
            get { return ((double)(this["InstructionPaneSizeHeight"])); }
            set { this["InstructionPaneSizeHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OfficeCompatibilityNotShowAgain
        {
            get { return ((bool)(this["OfficeCompatibilityNotShowAgain"])); }
            set { this["OfficeCompatibilityNotShowAgain"] = value; }
        }
    }
}
