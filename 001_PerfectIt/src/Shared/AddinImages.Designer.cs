namespace PerfectIt.Shared {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AddinImages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AddinImages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PerfectIt.Shared.AddinImages", typeof(AddinImages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap abbreviationsTable_16 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_20 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_24 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_32 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_40 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_48 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_64 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_80 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap abbreviationsTable_96 {
            get {
                object obj = ResourceManager.GetObject("abbreviationsTable_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_16 {
            get {
                object obj = ResourceManager.GetObject("about_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_20 {
            get {
                object obj = ResourceManager.GetObject("about_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_24 {
            get {
                object obj = ResourceManager.GetObject("about_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_32 {
            get {
                object obj = ResourceManager.GetObject("about_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_40 {
            get {
                object obj = ResourceManager.GetObject("about_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_48 {
            get {
                object obj = ResourceManager.GetObject("about_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_64 {
            get {
                object obj = ResourceManager.GetObject("about_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_80 {
            get {
                object obj = ResourceManager.GetObject("about_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap about_96 {
            get {
                object obj = ResourceManager.GetObject("about_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_16 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_20 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_24 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_32 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_40 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_48 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_64 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_80 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap activatePerfectIt_96 {
            get {
                object obj = ResourceManager.GetObject("activatePerfectIt_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap allcolors {
            get {
                object obj = ResourceManager.GetObject("allcolors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_16 {
            get {
                object obj = ResourceManager.GetObject("checkSections_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_20 {
            get {
                object obj = ResourceManager.GetObject("checkSections_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_24 {
            get {
                object obj = ResourceManager.GetObject("checkSections_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_32 {
            get {
                object obj = ResourceManager.GetObject("checkSections_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_40 {
            get {
                object obj = ResourceManager.GetObject("checkSections_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_48 {
            get {
                object obj = ResourceManager.GetObject("checkSections_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_64 {
            get {
                object obj = ResourceManager.GetObject("checkSections_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_80 {
            get {
                object obj = ResourceManager.GetObject("checkSections_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap checkSections_96 {
            get {
                object obj = ResourceManager.GetObject("checkSections_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_16 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_20 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_24 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_32 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_40 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_48 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_64 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_80 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap chooseChecks_96 {
            get {
                object obj = ResourceManager.GetObject("chooseChecks_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap close_line {
            get {
                object obj = ResourceManager.GetObject("close_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_16 {
            get {
                object obj = ResourceManager.GetObject("cog_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_20 {
            get {
                object obj = ResourceManager.GetObject("cog_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_24 {
            get {
                object obj = ResourceManager.GetObject("cog_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_32 {
            get {
                object obj = ResourceManager.GetObject("cog_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_40 {
            get {
                object obj = ResourceManager.GetObject("cog_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_48 {
            get {
                object obj = ResourceManager.GetObject("cog_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_64 {
            get {
                object obj = ResourceManager.GetObject("cog_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_80 {
            get {
                object obj = ResourceManager.GetObject("cog_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap cog_96 {
            get {
                object obj = ResourceManager.GetObject("cog_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        
        internal static System.Drawing.Bitmap compileComments_16 {
            get {
                object obj = ResourceManager.GetObject("compileComments_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_20 {
            get {
                object obj = ResourceManager.GetObject("compileComments_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_24 {
            get {
                object obj = ResourceManager.GetObject("compileComments_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_32 {
            get {
                object obj = ResourceManager.GetObject("compileComments_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_40 {
            get {
                object obj = ResourceManager.GetObject("compileComments_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_48 {
            get {
                object obj = ResourceManager.GetObject("compileComments_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_64 {
            get {
                object obj = ResourceManager.GetObject("compileComments_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_80 {
            get {
                object obj = ResourceManager.GetObject("compileComments_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap compileComments_96 {
            get {
                object obj = ResourceManager.GetObject("compileComments_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_16 {
            get {
                object obj = ResourceManager.GetObject("editStyle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_20 {
            get {
                object obj = ResourceManager.GetObject("editStyle_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_24 {
            get {
                object obj = ResourceManager.GetObject("editStyle_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_32 {
            get {
                object obj = ResourceManager.GetObject("editStyle_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_40 {
            get {
                object obj = ResourceManager.GetObject("editStyle_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_48 {
            get {
                object obj = ResourceManager.GetObject("editStyle_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_64 {
            get {
                object obj = ResourceManager.GetObject("editStyle_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_80 {
            get {
                object obj = ResourceManager.GetObject("editStyle_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap editStyle_96 {
            get {
                object obj = ResourceManager.GetObject("editStyle_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_16 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_20 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_24 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_32 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_40 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_48 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_64 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_80 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap errorSummary_96 {
            get {
                object obj = ResourceManager.GetObject("errorSummary_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap fixed_mistake_16 {
            get {
                object obj = ResourceManager.GetObject("fixed_mistake_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap fixed_mistake_20 {
            get {
                object obj = ResourceManager.GetObject("fixed_mistake_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap fixed_mistake_24 {
            get {
                object obj = ResourceManager.GetObject("fixed_mistake_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap fixed_mistake_28 {
            get {
                object obj = ResourceManager.GetObject("fixed_mistake_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap fixed_mistake_32 {
            get {
                object obj = ResourceManager.GetObject("fixed_mistake_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap found_mistake_16 {
            get {
                object obj = ResourceManager.GetObject("found_mistake_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap found_mistake_20 {
            get {
                object obj = ResourceManager.GetObject("found_mistake_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap found_mistake_24 {
            get {
                object obj = ResourceManager.GetObject("found_mistake_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap found_mistake_28 {
            get {
                object obj = ResourceManager.GetObject("found_mistake_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap found_mistake_32 {
            get {
                object obj = ResourceManager.GetObject("found_mistake_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_16 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_20 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_24 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_32 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_40 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_48 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_64 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_80 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap gettingStarted_96 {
            get {
                object obj = ResourceManager.GetObject("gettingStarted_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Icon Icon {
            get {
                object obj = ResourceManager.GetObject("Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_128 {
            get {
                object obj = ResourceManager.GetObject("Icon_128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_16 {
            get {
                object obj = ResourceManager.GetObject("Icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_20 {
            get {
                object obj = ResourceManager.GetObject("Icon_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_24 {
            get {
                object obj = ResourceManager.GetObject("Icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_32 {
            get {
                object obj = ResourceManager.GetObject("Icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_40 {
            get {
                object obj = ResourceManager.GetObject("Icon_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_48 {
            get {
                object obj = ResourceManager.GetObject("Icon_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_64 {
            get {
                object obj = ResourceManager.GetObject("Icon_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_80 {
            get {
                object obj = ResourceManager.GetObject("Icon_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Icon_96 {
            get {
                object obj = ResourceManager.GetObject("Icon_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap keyboard_32 {
            get {
                object obj = ResourceManager.GetObject("keyboard_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_16 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_20 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_24 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_32 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_40 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_48 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_64 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_80 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap manageStyles_96 {
            get {
                object obj = ResourceManager.GetObject("manageStyles_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap Nag_Background {
            get {
                object obj = ResourceManager.GetObject("Nag_Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItDarkText_150 {
            get {
                object obj = ResourceManager.GetObject("PerfectItDarkText_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItDarkText_200 {
            get {
                object obj = ResourceManager.GetObject("PerfectItDarkText_200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItDarkText_225 {
            get {
                object obj = ResourceManager.GetObject("PerfectItDarkText_225", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItDarkText_275 {
            get {
                object obj = ResourceManager.GetObject("PerfectItDarkText_275", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItDarkText_300 {
            get {
                object obj = ResourceManager.GetObject("PerfectItDarkText_300", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItWhiteText_150 {
            get {
                object obj = ResourceManager.GetObject("PerfectItWhiteText_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItWhiteText_200 {
            get {
                object obj = ResourceManager.GetObject("PerfectItWhiteText_200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItWhiteText_225 {
            get {
                object obj = ResourceManager.GetObject("PerfectItWhiteText_225", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItWhiteText_275 {
            get {
                object obj = ResourceManager.GetObject("PerfectItWhiteText_275", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PerfectItWhiteText_300 {
            get {
                object obj = ResourceManager.GetObject("PerfectItWhiteText_300", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_16 {
            get {
                object obj = ResourceManager.GetObject("play_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_20 {
            get {
                object obj = ResourceManager.GetObject("play_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_24 {
            get {
                object obj = ResourceManager.GetObject("play_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_32 {
            get {
                object obj = ResourceManager.GetObject("play_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_40 {
            get {
                object obj = ResourceManager.GetObject("play_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_48 {
            get {
                object obj = ResourceManager.GetObject("play_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_64 {
            get {
                object obj = ResourceManager.GetObject("play_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_80 {
            get {
                object obj = ResourceManager.GetObject("play_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap play_96 {
            get {
                object obj = ResourceManager.GetObject("play_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PoweredByPerfectItDarkText_150 {
            get {
                object obj = ResourceManager.GetObject("PoweredByPerfectItDarkText_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap PoweredByPerfectItWhiteText_150 {
            get {
                object obj = ResourceManager.GetObject("PoweredByPerfectItWhiteText_150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_16 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_20 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_24 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_32 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_40 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_48 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_64 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_80 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap usingPerfectIt_96 {
            get {
                object obj = ResourceManager.GetObject("usingPerfectIt_96", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap view_changes_32 {
            get {
                object obj = ResourceManager.GetObject("view_changes_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
