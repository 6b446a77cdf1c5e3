using TorvoTor.PerfectIt.Core.Styles.Comparers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    /// <summary>
    /// Bespoke contains the data that is needed for the StyleChecker to 
    /// ignore results, do find and replace, and apply bespoke settings
    /// </summary>
    public class Bespoke
    {
        private List<string> exclude = null;
        private List<StyleFindReplace> findreplace = null;
        private List<StyleSetting> settings = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public Bespoke ()
        {
        }

        /// <summary>
        /// a list of strings that should not be considered in Abbreviation, Hyphenation, and Open / Closed / Hyphenated checks
        /// </summary>
        public List<string> Exclude {
            get {
                // Lazily creates the list, so the getter never returns null, even after null was
                // assigned through the setter.
                return this.exclude ?? ( this.exclude = new List<string> ());
            }
            set {
                // Null is accepted here. The next get replaces it with a new empty list.
                this.exclude = value;
            }
        }

        /// <summary>
        /// a list of strings that should be ignored for all checks, regardless of context (note this is different from Exclude)
        /// </summary>
        public List<StyleFindReplace> FindReplace {
            get {
                // Same lazy rule as Exclude: never null when read.
                return this.findreplace ?? ( this.findreplace = new List<StyleFindReplace> ());
            }
            set {
                this.findreplace = value;
            }
        }

        /// <summary>
        /// a list of settings to override regardless of what the current style has.
        /// April 2017: no longer used server side, settings that are bespoke have already got `IsBespoke = true` set on them when style is retrieved
        /// You can either pass in all the customs and set the IsBespoke(feels nicer) , or set a list of settings that are bespoke
        /// </summary>
        public List<StyleSetting> Settings {
            get {
                // Same lazy rule as Exclude: never null when read.
                return this.settings ?? ( this.settings = new List<StyleSetting> ());
            }
            set {
                this.settings = value;
            }
        }

        /// <summary>
        /// Calculates if there is any bespoke information included
        /// </summary>
        public bool Exists => this.Exclude.Count + this.FindReplace.Count + this.Settings.Count (s => s != null) > 0;

        /// <summary>
        /// Retrieves the list of exceptions, comma-separated
        /// </summary>
        [System.Obsolete ("GetDelimitedExcludeString should only be used for compatibility with old code")]
        public string GetDelimitedExcludeString ()
        {
            // The result always starts with a comma. An empty list gives ",", and ["a","b"] gives
            // ",a,b".
            return "," + string.Join ("," , this.Exclude.ToArray ());
        }

        /// <summary>
        /// Retrieves the settings as an array of strings
        /// </summary>
        [System.Obsolete (  "GetLegacySettings should only be used for compatibility with old code" )]
        public string [ , ] GetLegacySettings ()
        {
            // One row per setting, including null ones, so row i always matches Settings[i]. The
            // enum values pick the four columns.
            string [ , ] toReturn = new string [ this.Settings.Count , 4 ];

            for (int i = 0 ; i < this.Settings.Count ; i++) {
                var setting = this.Settings [ i ];
                // A null setting leaves its row as four nulls instead of shifting later rows up.
                if (setting == null)
                    continue;

                toReturn [ i , (int)LegacySettingsProperties.Description ] = setting.Description;
                toReturn [ i , (int)LegacySettingsProperties.Id ] = setting.Id.ToString ();
                toReturn [ i , (int)LegacySettingsProperties.Pass ] = setting.Comment;
                toReturn [ i , (int)LegacySettingsProperties.Name ] = setting.Name;
            }
            return toReturn;
        }

        /// <summary>
        /// Retrieves the FindReplace as an array of strings
        /// </summary>
        [System.Obsolete ("GetLegacyFindReplace should only be used for compatibility with old code")]
        public string [ , ] GetLegacyFindReplace ()
        {
            // One row per entry, including null ones, with five columns picked by the enum values.
            string [ , ] toReturn = new string [ this.FindReplace.Count , 5 ];

            for (int i = 0 ; i < this.FindReplace.Count ; i++) {
                var findReplace = this.FindReplace[ i ];
                // A null entry leaves an all-null row so indices stay aligned with FindReplace.
                if (findReplace == null)
                    continue;

                toReturn [ i , (int)LegacyFindReplaceProperties.SearchFor ] = findReplace.SearchFor;
                toReturn [ i , (int)LegacyFindReplaceProperties.ReplaceWith ] = findReplace.ReplaceWith;
                toReturn [ i , (int)LegacyFindReplaceProperties.Comment ] = findReplace.Comment;
                toReturn [ i , (int)LegacyFindReplaceProperties.CaseSensitive ] = findReplace.CaseSensitive.ToString ();
                toReturn [ i , (int)LegacyFindReplaceProperties.Description ] = findReplace.Description;
            }

            return toReturn;
        }
    }
}
