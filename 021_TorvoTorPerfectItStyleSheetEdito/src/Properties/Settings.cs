/*
 * Holds the application settings class with one shared instance wrapped by
 * SettingsBase.Synchronized, so access through Default() is synchronized.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        #region Public Constructors
        public Settings()
        {
        }
        #endregion

        #region Private Static Fields
        /// <summary>
        /// Created once when the class first loads; Default() hands back this same instance on
        /// every call.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        #endregion

        #region Public Static Methods
        public static Settings Default() {
            return defaultInstance;
        }
        #endregion
    }
}
