// Written anew: the generated part of the add-in's application settings (the first commit has
// only the hand-written part, Settings.Designer.cs). The members are those the code reads; the
// settings file with the shipped values is not part of the first commit, so the defaults below
// are neutral (off, empty, 0).
namespace PerfectIt.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// This single instance is created when the class is first used.
        /// ApplicationSettingsBase.Synchronized wraps it so that property reads and writes from
        /// different threads are synchronized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// This always returns that one shared instance, so a value set through Default is seen by
        /// every later reader in the process.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// This setting is user-scoped, so it has a setter. A new value stays in memory until Save
        /// is called on the instance, which writes it to the current user's settings file. With no
        /// stored value, the default text "False" is converted to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MultiDoc {
            get {
                return ((bool)(this["MultiDoc"]));
            }
            set {
                this["MultiDoc"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowFirstResult {
            get {
                return ((bool)(this["ShowFirstResult"]));
            }
            set {
                this["ShowFirstResult"] = value;
            }
        }
        
        /// <summary>
        /// RunOnce and ShowFirstResult follow the same per-user pattern as MultiDoc: writable, and
        /// false until a stored value or a set says otherwise.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunOnce {
            get {
                return ((bool)(this["RunOnce"]));
            }
            set {
                this["RunOnce"] = value;
            }
        }
        
        /// <summary>
        /// Application-scoped settings have no setter. The value comes from the application's
        /// configuration file, or else from the DefaultSettingValue, and cannot be changed at run
        /// time through this class.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StyleCleaner {
            get {
                return ((bool)(this["StyleCleaner"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Beta {
            get {
                return ((bool)(this["Beta"]));
            }
        }
        
        /// <summary>
        /// The default text "0" is converted to the int 0.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TraceLevel {
            get {
                return ((int)(this["TraceLevel"]));
            }
        }
        
        /// <summary>
        /// With nothing configured this returns the empty string rather than null, so a test for an
        /// unset culture has to check for empty.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultCulture {
            get {
                return ((string)(this["DefaultCulture"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultStyle {
            get {
                return ((string)(this["DefaultStyle"]));
            }
        }
        
        /// <summary>
        /// Unlike the other string settings, this one defaults to "about:blank", so with nothing
        /// configured it still yields a URL rather than empty text.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("about:blank")]
        public string DocsUrl {
            get {
                return ((string)(this["DocsUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Solriza {
            get {
                return ((bool)(this["Solriza"]));
            }
        }
    }
}
