namespace TimeImportAddin.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("377a3940-ce99-4ade-8773-69090b31732d")]
        public string hotelAccount {
            get {
                return ((string)(this["hotelAccount"]));
            }
            set {
                this["hotelAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ca0d1583-c09f-4d7b-85a2-001cd5a1ba90")]
        public string transportAccount {
            get {
                return ((string)(this["transportAccount"]));
            }
            set {
                this["transportAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("b2fdc9a2-53a8-468f-b875-a013f47b1491")]
        public string fuelAccount {
            get {
                return ((string)(this["fuelAccount"]));
            }
            set {
                this["fuelAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("19da24cc-bcd1-4026-a41e-d9cb8233a6e9")]
        public string mealsAccount {
            get {
                return ((string)(this["mealsAccount"]));
            }
            set {
                this["mealsAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9d7f8c7f-9472-4dba-a7a3-c42e69b9e69a")]
        public string phoneAccount {
            get {
                return ((string)(this["phoneAccount"]));
            }
            set {
                this["phoneAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("85d42c9c-7e5c-4e44-9848-deec86855540")]
        public string entertainmentAccount {
            get {
                return ((string)(this["entertainmentAccount"]));
            }
            set {
                this["entertainmentAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6a7be1fd-6a21-43f4-b3c5-cefbc1a3a4d5")]
        public string miscAccount {
            get {
                return ((string)(this["miscAccount"]));
            }
            set {
                this["miscAccount"] = value;
            }
        }
    }
}
