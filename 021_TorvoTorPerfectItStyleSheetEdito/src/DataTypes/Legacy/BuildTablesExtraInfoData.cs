// Written new (missing from the first commit): the data the style sheet editor's PopulateScreens binds
// its grids to, built from the style's legacy table rows (StyleItemViewModel) through
// StyleSheetEditorQuery, one single-table DataSet per area. Areas the style's rows do not describe
// (articles) get one empty table, as PopulateScreens expects exactly one table each. Sections to skip
// are the style's global settings, one row each, as StyleGlobalSettingExtensions reads them.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;
using static TorvoTor.PerfectIt.Styles.StyleCombiner;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy
{
    /// <summary>
    /// Nothing is cached: every read of a Ds property builds a new DataSet from whatever
    /// LegacyTableData, StyleDefinitionData and FeaturesService hold at that moment.
    /// </summary>
    public class BuildTablesExtraInfoData
    {
        /// <summary>
        /// Defaults to an empty sequence so that the FromRows properties have rows to read even
        /// when none were set.
        /// </summary>
        public IEnumerable<StyleItemViewModel> LegacyTableData { get; set; } = Enumerable.Empty<StyleItemViewModel>();
        public Lst<Combiner> Combiners { get; set; }
        public bool SelectedStyleStateResult { get; set; }
        public Lst<Failure> SelectedStyleErrors { get; set; }
        public StyleDefinition StyleDefinitionData { get; set; }
        public IFeaturesService FeaturesService { get; set; }

        /// <summary>
        /// False when no definition is set; otherwise the value is read from the definition's
        /// global settings.
        /// </summary>
        public bool SelectedStyleIsReadOnly => StyleDefinitionData?.GlobalSettings.GetReadOnly() ?? false;

        /// <summary>
        /// The style model has no bibliography warnings setting, so none is given and the checkbox keeps its state.
        /// </summary>
        public string SelectedStyleShowWarningsInBibliography => null;

        /// <summary>
        /// Each of these DataSets is named after the EditorMode it was built for, and its single
        /// table comes from CreateDataTable for that mode.
        /// </summary>
        public DataSet DsAlwaysFind => FromRows(EditorMode.styleFindReplace);
        public DataSet DsNeverFind => FromRows(EditorMode.styleExcludeWords);
        public DataSet DsPhrasesToIgnore => FromRows(EditorMode.stylePrefixes);
        public DataSet DsItalics => FromRows(EditorMode.styleItalics);
        public DataSet DsSuperscripts => FromRows(EditorMode.styleSuperscripts);
        public DataSet DsWildCards => FromRows(EditorMode.styleWildcards);
        public DataSet DsChecksToInclude => FromRows(EditorMode.styleChecksToInclude);
        public DataSet DsSettings => FromRows(EditorMode.styleSettings);

        public DataSet DsSectionsToSkip
        {
            get
            {
                // With no definition, settings is an empty list, and each Skip value is whatever
                // the Get extensions return for an empty list.
                var settings = StyleDefinitionData?.GlobalSettings ?? Lst<StyleGlobalSetting>.Empty;
                var dataSet = Empty(nameof(DsSectionsToSkip));
                var table = dataSet.Tables[0];
                // Making Section read-only means the only editable cell in a row is the Skip
                // checkbox.
                table.Columns.Add("Section", typeof(string)).ReadOnly = true;
                table.Columns.Add("Skip", typeof(bool));
                // Rows appear in the order of this array, one row per global settings key.
                foreach (var (key, skip) in new[]
                {
                    (GlobalSettingsKeys.IgnoreReferences, settings.GetIgnoreReferences()),
                    (GlobalSettingsKeys.IgnoreItalics, settings.GetIgnoreItalics()),
                    (GlobalSettingsKeys.CheckFootnotes, settings.GetIgnoreFootnotes()),
                    (GlobalSettingsKeys.CheckSectionsWithNoProofing, settings.GetIgnoreSectionsWithDoNotCheckSpelling()),
                    (GlobalSettingsKeys.StraightDoubleQuotes, settings.GetIgnoreStraightDouble()),
                    (GlobalSettingsKeys.StraightSingleQuotes, settings.GetIgnoreStraightSingle()),
                    (GlobalSettingsKeys.Guillemet, settings.GetIgnoreGuillemet()),
                    (GlobalSettingsKeys.SmartDoubleQuotes, settings.GetIgnoreSmartDouble()),
                    (GlobalSettingsKeys.SmartSingleQuotes, settings.GetIgnoreSmartSingle()),
                    (GlobalSettingsKeys.IgnoreTables, settings.GetIgnoreTables()),
                    (GlobalSettingsKeys.IgnoreTableBoxFigureTitles, settings.GetIgnoreTableBoxFigureTitles()),
                    (GlobalSettingsKeys.IgnoreAbstracts, settings.GetIgnoreAbstracts()),
                })
                {
                    // The Section text is the display value that GlobalSettingsStyleOptions holds
                    // under the key's Value, so the grid shows a label rather than the raw key.
                    table.Rows.Add(CheckOptionTypes.GlobalSettingsStyleOptions[key.Value].Value, skip);
                }

                return dataSet;
            }
        }
        /// <summary>
        /// The article grids get a DataSet with one table that has no columns and no rows.
        /// </summary>
        public DataSet DsIndefiniteArticles => Empty(nameof(DsIndefiniteArticles));
        public DataSet DsDefiniteArticles => Empty(nameof(DsDefiniteArticles));
        public DataSet DsExemptionsForIndefiniteArticleBeforeRegex => Empty(nameof(DsExemptionsForIndefiniteArticleBeforeRegex));
        /// <summary>
        /// These properties always return null, so whatever binds them gets no DataSet at all.
        /// </summary>
        public DataSet DsAdditions => null;
        public DataSet DsLocalCurrencies => null;
        public DataSet DsAutomaticCapitalisationAfterSlash => null;
        public DataSet DsUnitsAndHeadingFormats => null;
        public DataSet DsCapitalisationOfFirstWord => null;
        public DataSet DsBibliographyEntryTypes => null;

        private DataSet FromRows(EditorMode mode)
        {
            var dataSet = new DataSet(mode.ToString());
            // The table is built with the FeaturesService held at the time of the call, null
            // included.
            dataSet.Tables.Add(LegacyTableData.CreateDataTable(mode, FeaturesService));
            return dataSet;
        }

        private static DataSet Empty(string name)
        {
            // One bare table under the property's name, the same single-table shape that FromRows
            // gives.
            var dataSet = new DataSet(name);
            dataSet.Tables.Add(new DataTable());
            return dataSet;
        }
    }
}
