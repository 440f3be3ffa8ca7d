namespace kyuyo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string light {
            get {
                return ((string)(this["light"]));
            }
            set {
                this["light"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("8.2")]
        public string kenpo_ritsu1 {
            get {
                return ((string)(this["kenpo_ritsu1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("9.39")]
        public string kenpo_ritsu2 {
            get {
                return ((string)(this["kenpo_ritsu2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("16.766")]
        public string kousei_ritsu {
            get {
                return ((string)(this["kousei_ritsu"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("2013")]
        public int YearVersion {
            get {
                return ((int)(this["YearVersion"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTrialVersion {
            get {
                return ((bool)(this["IsTrialVersion"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LogDebug {
            get {
                return ((bool)(this["LogDebug"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SaveLog {
            get {
                return ((bool)(this["SaveLog"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("RoyalBlue")]
        public global::System.Drawing.Color MainFormGradationColor1 {
            get {
                return ((global::System.Drawing.Color)(this["MainFormGradationColor1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200, 245")]
        public global::System.Drawing.Color MainFormGradationColor2 {
            get {
                return ((global::System.Drawing.Color)(this["MainFormGradationColor2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/app/ErrorSender/senderror.php")]
        public string SendErrorUrl {
            get {
                return ((string)(this["SendErrorUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/app/UpdateInfo/index.html")]
        public string UpdateInfoUrl {
            get {
                return ((string)(this["UpdateInfoUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/app/UpdateInfo/InfoVersion.txt")]
        public string UpdateInfoVersionUrl {
            get {
                return ((string)(this["UpdateInfoVersionUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.product.example")]
        public string HomepageUrl {
            get {
                return ((string)(this["HomepageUrl"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastInfoVersion {
            get {
                return ((int)(this["LastInfoVersion"]));
            }
            set {
                this["LastInfoVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContinueRegister {
            get {
                return ((bool)(this["ContinueRegister"]));
            }
            set {
                this["ContinueRegister"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SameLater {
            get {
                return ((bool)(this["SameLater"]));
            }
            set {
                this["SameLater"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("NavajoWhite")]
        public global::System.Drawing.Color HighlightButtonBack {
            get {
                return ((global::System.Drawing.Color)(this["HighlightButtonBack"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("246, 246, 204")]
        public global::System.Drawing.Color TextBoxActiveColor {
            get {
                return ((global::System.Drawing.Color)(this["TextBoxActiveColor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MinDBVersion {
            get {
                return ((int)(this["MinDBVersion"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int CurrentDBVersion {
            get {
                return ((int)(this["CurrentDBVersion"]));
            }
            set {
                this["CurrentDBVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int EmployeeTreeSearchKey {
            get {
                return ((int)(this["EmployeeTreeSearchKey"]));
            }
            set {
                this["EmployeeTreeSearchKey"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 128, 192")]
        public global::System.Drawing.Color TreeNodeBackColor {
            get {
                return ((global::System.Drawing.Color)(this["TreeNodeBackColor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("44, 36, 91")]
        public global::System.Drawing.Color LabelBackColor {
            get {
                return ((global::System.Drawing.Color)(this["LabelBackColor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color LabelForeColor {
            get {
                return ((global::System.Drawing.Color)(this["LabelForeColor"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmployeeCodeAutoNumbering {
            get {
                return ((bool)(this["EmployeeCodeAutoNumbering"]));
            }
            set {
                this["EmployeeCodeAutoNumbering"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("236, 230, 206")]
        public global::System.Drawing.Color MyFormBackColor {
            get {
                return ((global::System.Drawing.Color)(this["MyFormBackColor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 255, 244")]
        public global::System.Drawing.Color ESLColorNotRegistered {
            get {
                return ((global::System.Drawing.Color)(this["ESLColorNotRegistered"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("202, 255, 192")]
        public global::System.Drawing.Color ESLColorRegistered {
            get {
                return ((global::System.Drawing.Color)(this["ESLColorRegistered"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 192, 202")]
        public global::System.Drawing.Color ESLColorModified {
            get {
                return ((global::System.Drawing.Color)(this["ESLColorModified"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("/manual/manual.pdf")]
        public string ManualPath {
            get {
                return ((string)(this["ManualPath"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int DefaultKoyouRitsu {
            get {
                return ((int)(this["DefaultKoyouRitsu"]));
            }
            set {
                this["DefaultKoyouRitsu"] = value;
            }
        }
    }
}
