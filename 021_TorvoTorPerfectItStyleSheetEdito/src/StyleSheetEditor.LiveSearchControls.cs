// Written new: members of the style sheet editor that its pieces call and the first commit does not hold
// (those of StyleSheetEditor.RuleSaves.cs, .LiveSearch.cs, .TextBoxSearch.cs and .OptionUpdates.cs).
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TorvoTor.Controls;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.Services;
    using TorvoTor.PerfectIt.Core;
    using TorvoTor.PerfectIt.Core.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Helpers;
    using TorvoTor.PerfectIt.Styles;
    using LanguageExt;

    public partial class StyleSheetEditor : Form
    {
        private DataGridView settingsGrid;

        private DataGridView prefixesGrid;

        private System.Windows.Forms.Label importLabel;

        /// <summary>
        /// Delegates to CheckWhatIsSelected, so both names give the same selected item.
        /// </summary>
        private CustomComboBoxItemInt ReturnStyleChoiceFromCombobox()
        {
            return CheckWhatIsSelected();
        }

        /// <summary>
        /// Redraws from a return state through SetComponentData, the same path that the
        /// Handle...Updated callbacks below take.
        /// </summary>
        private void UpdateUi(CustomStyleReturnState returnState)
        {
            SetComponentData(returnState);
        }

        #region Members of StyleSheetEditor.LiveSearch.cs

        private DataGridView dataGridViewResults;

        private DataGridView dataGridViewLiveSearch;

        private DataGridView dataGridViewLiveInstructions;

        private Button buttonAdvancedOptions;

        private Button checkAll4;

        private Button checkAll5;

        private System.Windows.Forms.Label labelNoFilterResults;

        private System.Windows.Forms.Label labelNoFilterResultsAdditionalText;

        private ComboBox comboBoxChecks4;

        private ComboBox comboBoxPreferences;

        private ComboBox comboBoxSearchChecks;

        private ComboBox comboBoxFindReplaceChecks;

        private ComboBox comboBoxCheckTypeChoices;

        private ComboBox findingRules;

        private TextBox textBoxSearchTerm;

        private TextBox textBoxReplaceTerm;

        private System.Windows.Forms.CheckBox checkBoxMatchCase;

        /// <summary>
        /// SelectSavedChoice and SelectSavedOptions both mark rows in this table, not in
        /// _includedChecks.
        /// </summary>
        private DataTable _availableChecks;

        private DataTable _includedChecks;

        private string _checkNameSource;

        private PrefixesService _liveSearchOptionRepository;

        private PrefixesService _customOptionRepository;

        private PrefixesService _liveInstructionOptionRepository;

        /// <summary>
        /// This and the other arrow properties below are read again on every use, so they always
        /// follow the editor's current service fields, even if those fields are reassigned.
        /// </summary>
        private IFeaturesService _options => this.featuresService;

        private IStyleReaderWriterService _repository => this.styleService;

        /// <summary>
        /// Binds to Prepare on the current styleCustomizationPreparer each time it is read.
        /// UpdateLiveInstructions passes it to CreateCustomCheck as the function that turns a
        /// StyleDefinition into a return state or a Failure.
        /// </summary>
        private Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> _uniqueIdsRepository => this.styleCustomizationPreparer.Prepare;

        private NeverFindService _searchTermRepository => this.neverFindService;

        private AlwaysFindService _findReplaceRepository => this.alwaysFindService;

        private WildcardService _checkTypeChoiceRepository => this.wildcardService;

        private SettingsService _optionRepository => this.settingsService;

        /// <summary>
        /// The filter of the results grid is built for the mode the editor is in.
        /// </summary>
        private EditorMode MultipleFilterMode => this.StyleSheetEditMode;

        private void FormatGrid(DataGridView grid)
        {
            ConfigureGridCommonProperties(grid);
        }

        /// <summary>
        /// Select all applies only to the list of checks to include.
        /// </summary>
        private void buttonSelectAll(EditorMode editorMode)
        {
            // Enabled is assigned rather than toggled, so switching to any other mode disables the
            // button again.
            this.cmdChecksSelectAll.Enabled = editorMode == EditorMode.styleChecksToInclude;
        }

        /// <summary>
        /// Removing the handler first keeps a table from being wired to it twice.
        /// </summary>
        private void AddPropertyChangedEventHandler(DataTable table, DataColumnChangeEventHandler handler)
        {
            // Removing a handler that was never added does nothing, so the first call only adds
            // it. Repeated calls with the same table and handler still leave a single
            // subscription, so the handler runs once per column change.
            table.ColumnChanged -= handler;
            table.ColumnChanged += handler;
        }

        /// <summary>
        /// Any column change on a table wired to this handler flags the checks to include as
        /// changed, whatever the column or value.
        /// </summary>
        private void CheckStatusChanged(object sender, DataColumnChangeEventArgs e)
        {
            SetChecksToIncludeChanged(true);
        }

        /// <summary>
        /// Blank search text clears the filter, so every row shows again.
        /// </summary>
        private void SetFilterOnDisplayData(DataGridView grid, string filterSearch, EditorMode editorMode)
        {
            // Whitespace-only text counts as blank, so a search box holding only spaces shows
            // every row. Any other text is turned by SearchQueryBuilder into a RowFilter
            // expression for the given editor mode.
            var rowFilterBinder = new RowFilterBinder();
            rowFilterBinder.RowFilter = string.IsNullOrWhiteSpace(filterSearch)
                ? string.Empty
                : SearchService.SearchQueryBuilder(editorMode, filterSearch);
            rowFilterBinder.ApplyRowFilter(grid);
        }

        private bool ShouldShowSaveBalloon()
        {
            return this.getShowAutosaveNotification();
        }

        private void SaveBalloonVisibilitySetting(bool showBalloon)
        {
            this.setShowAutosaveNotification(showBalloon);
        }

        /// <summary>
        /// PerformLayout makes the form lay out its controls again at once, instead of waiting for
        /// the next layout pass.
        /// </summary>
        private void StyleSheetEditor_Resize_actions()
        {
            this.PerformLayout();
        }

        private CustomComboBoxItemInt WhatCheckPreferenceIsThis()
        {
            // The as cast gives null when nothing is selected or the item is of another type, so
            // callers get null instead of an exception.
            return comboBoxPreferences.SelectedItem as CustomComboBoxItemInt;
        }

        /// <summary>
        /// These handlers finish the two branches of each Either. A failure is shown through
        /// ShowFailure, and a success redraws from the return state alone, dropping the other items
        /// of the tuple.
        /// </summary>
        private void HandleUpdateLiveCheckString_Error(Failure failure) => ShowFailure(failure);
        private void HandleUpdateLiveCheckString_Success((CustomStyleReturnState, StyleFineTuning) m) => SetComponentData(m.Item1);
        private void HandleSearchTermUpdated((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) m) => SetComponentData(m.Item1);
        private void HandleSearchTermFailed(Failure failure) => ShowFailure(failure);
        private void HandleFindReplaceUpdated((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) m) => SetComponentData(m.Item1);
        private void HandleFindReplaceFailed(Failure failure) => ShowFailure(failure);
        private void HandleLiveSearchOptionUpdated((CustomStyleReturnState, StyleCustomOption) m) => SetComponentData(m.Item1);
        private void HandleLiveSearchOptionFailed(Failure failure) => ShowFailure(failure);
        private void HandleCustomOptionUpdated((CustomStyleReturnState, StyleCustomOption) m) => SetComponentData(m.Item1);
        private void HandleCheckTypeChoiceUpdated((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) m) => SetComponentData(m.Item1);
        private void HandleCheckTypeChoiceFailed(Failure failure) => ShowFailure(failure);
        private void HandleLiveInstructionOptionUpdated((CustomStyleReturnState, StyleCustomOption) m) => SetComponentData(m.Item1);

        /// <summary>
        /// Saves the instructions of an included check with the preference chosen for it.
        /// </summary>
        private void UpdateLiveInstructions(CheckId checkId, CustomComboBoxItemInt preference, StyleUniqueId uniqueId, StyleInstructions instructions)
        {
            // CreateCustomCheck returns an Either: Left holds a Failure, and Right holds the new
            // return state paired with a StyleFineTuning.
            var result = LiveCheckStringsCon.CreateCustomCheck(CurrentStyle, _repository, checkId, uniqueId, instructions, preference, _uniqueIdsRepository);

            // Testing IsLeft first and then calling IfLeft or IfRight runs exactly one of the two
            // handlers.
            if (result.IsLeft)
                result.IfLeft(HandleUpdateLiveCheckString_Error);
            else
                result.IfRight(HandleUpdateLiveCheckString_Success);
        }

        private void SelectSavedChoice(CheckId checkId, StyleChoice choice)
        {
            // Both methods pass _availableChecks, so saved choices and options are marked in the
            // table of available checks.
            SelectChoiceRow(_availableChecks, checkId, choice);
        }

        private void SelectSavedOptions(CheckId checkId, Lst<StyleOption> options)
        {
            ReCheckOptionRowsForCheck(_availableChecks, checkId, options);
        }

        private void ShowReturnState(CustomStyleReturnState returnState)
        {
            // Repopulates every screen for the style id in the return state, with an empty string
            // as the second argument.
            PopulateScreens(returnState.GetStyleId(), string.Empty);
        }

        /// <summary>
        /// No style change and a new custom style pass the saved choice on; an existing custom
        /// style passes the state on.
        /// </summary>
        private void HandleChoiceUpdated((CustomStyleReturnState returnState, Option<StyleChoiceGroup> group, StyleChoice choice) result,
                                         Action<StyleChoice> selectSavedChoice, Action<CustomStyleReturnState> showReturnState)
        {
            // Which case each lambda handles depends on the order of the parameters of
            // CustomStyleReturnState.Match. Reordering the lambdas therefore changes which state
            // reloads the screens and which only reselects the saved choice.
            result.returnState.Match(
                () => HandleReturnState(result.returnState, () => selectSavedChoice(result.choice)),
                () => HandleReturnState(result.returnState, () => showReturnState(result.returnState)),
                () => HandleReturnState(result.returnState, () => selectSavedChoice(result.choice)));
        }

        private void HandleOptionsUpdated((CustomStyleReturnState returnState, Lst<StyleOption> options) result,
                                          Action<Lst<StyleOption>> selectSavedOptions, Action<CustomStyleReturnState> showReturnState)
        {
            // The same three-way split as HandleChoiceUpdated, with the saved options taking the
            // place of a single choice.
            result.returnState.Match(
                () => HandleReturnState(result.returnState, () => selectSavedOptions(result.options)),
                () => HandleReturnState(result.returnState, () => showReturnState(result.returnState)),
                () => HandleReturnState(result.returnState, () => selectSavedOptions(result.options)));
        }

        private void HandleChoiceUpdateFailed(CheckId checkId, Failure failure)
        {
            ShowFailure(failure);
        }

        private void MarkRowForChoice(DataRow row, StyleChoice choice)
        {
            // StyleChoice must be set on the updater before LoadRowAttributes writes to the row.
            var updater = new ChoiceRowUpdater();
            updater.StyleChoice = choice;
            updater.LoadRowAttributes(row);
        }

        /// <summary>
        /// Sets the row's preference key and gives back the results grid row that shows it.
        /// </summary>
        private DataGridViewRow PartialUpdateRowNumber(DataRow row, CheckPreferenceTypeKey preferenceKey)
        {
            // The preference id is written first. The grid row is then found by comparing each
            // bound DataRowView's Row with this row by reference.
            row.PreferenceId(preferenceKey.Value);
            // First throws InvalidOperationException when no results grid row is bound to this
            // row, for example when the current RowFilter hides it or the grid shows another
            // table.
            return dataGridViewResults.Rows.Cast<DataGridViewRow>().First(gridRow => (gridRow.DataBoundItem as DataRowView)?.Row == row);
        }

        #endregion

        #region Members of StyleSheetEditor.OptionUpdates.cs

        private DataTable byi;

        private TextBox bya;

        private TextBox byb;

        private DataGridView ccd;

        private DataGridView bxy;

        private ComboBox bxv;

        private DataGridViewColumn nbiAutocorrect;

        private TextBox ccn;

        private TextBox ccr;

        private TextBox cco;

        private TextBox ccl;

        private TextBox ccv;

        private TextBox cdl;

        private System.Windows.Forms.CheckBox cct;

        private System.Windows.Forms.CheckBox ccx;

        private System.Windows.Forms.CheckBox cdp;

        private NumericUpDown cdo;

        private NumericUpDown cdr;

        private NumericUpDown ccz;

        private NumericUpDown cdj;

        private static string SingularOrPlural(int count, string singular, string plural)
        {
            // Only a count of exactly 1 takes the singular. Zero and negative counts take the
            // plural, so (0, "rule", "rules") gives "rules".
            return count == 1 ? singular : plural;
        }

        /// <summary>
        /// Stores the loaded logo as the style's branding image.
        /// </summary>
        private void cfv(Bitmap logo)
        {
            // The bitmap goes through GraphicHelpers.ToSeq into BrandingImage, and the other two
            // details are passed as null. On success ShowStyleDetails runs with ReloadStyleSheet;
            // a failure goes to ShowSaveFailure.
            styleDetailsService.Update(CurrentStyle, null, null, BrandingImage.New(GraphicHelpers.ToSeq(logo)))
                .Match(result => ShowStyleDetails(result, ReloadStyleSheet), ShowSaveFailure);
        }

        /// <summary>
        /// Adds the prefix typed in the entry box with the chosen preference, or updates the row
        /// that already holds it.
        /// </summary>
        private void cpi()
        {
            var preferenceItem = GetSelectedComboBoxItem();
            var prefixRow = FindPrefixRow();
            // With no matching row, the unique id and the instructions are both null. Otherwise
            // the row's UniqueId text is parsed as a GUID, and text that does not parse gives
            // StyleUniqueId.Empty.
            var uniqueId = prefixRow == null
                ? null
                : GuidHelper.Parse(prefixRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
            var instructions = prefixRow == null ? null : StyleInstructions.New(prefixRow.StyleInstructions().ToValue());

            AddOrUpdatePrefix(AbsentCheckIds.Prefixes, CheckPreferenceTypeKey.New(preferenceItem.Value), bya.Text, uniqueId, instructions, null);
        }

        private void cpm()
        {
            // cpm and cpq do the same thing: both reload every screen for the current style, with
            // bym as the second argument.
            PopulateScreens(CurrentStyle, bym);
        }

        private void cpq()
        {
            PopulateScreens(CurrentStyle, bym);
        }

        #endregion

        private sealed partial class DelegateCache
        {
            /// <summary>
            /// The implicit conversion to Option turns a null row into None and any other row into
            /// Some.
            /// </summary>
            internal Option<DataRow> ToOptionRow(DataRow m)
            {
                return m;
            }
        }

        /// <summary>
        /// Filters a grid's table to the rows a search matches.
        /// </summary>
        private sealed class RowFilterBinder
        {
            /// <summary>
            /// Set by the caller before ApplyRowFilter runs; an empty string shows all rows.
            /// </summary>
            public string RowFilter;

            internal void ApplyRowFilter(DataGridView m)
            {
                // A grid not bound directly to a DataTable is left untouched.
                DataTable dataTable = m.DataSource as DataTable;
                if (dataTable != null)
                {
                    // The filter is set on the table's DefaultView, which is the view a grid bound
                    // to the table shows, so it applies to anything else bound to that view as
                    // well.
                    dataTable.DefaultView.RowFilter = this.RowFilter;
                }
            }
        }

        /// <summary>
        /// Upgrades the style to the latest version of its parent, under the next edition's id.
        /// </summary>
        private sealed class ParentUpgradeContext
        {
            /// <summary>
            /// Both fields are set by whoever builds the context; the methods reach the editor's
            /// combiners, styleService and screens through Editor.
            /// </summary>
            public StyleSheetEditor Editor;

            public StyleId StyleId;

            internal Either<Failure, StyleDefinition> Combine(StyleDefinition parentStyle, StyleDefinition style, StyleId styleId)
            {
                // The stripped style has lost its id, so it is combined under the new edition's id.
                return StyleCombiner.Combine(this.Editor.combiners, parentStyle, style, this.StyleId);
            }

            internal Either<Failure, IStyleReaderWriterService> AddStyle(StyleDefinition m)
            {
                // Returns the Either from AddStyle unchanged, so a Failure stays on the Left.
                return this.Editor.styleService.AddStyle(m);
            }

            internal void Refresh(IStyleReaderWriterService m)
            {
                // CurrentStyle moves to the new id before PopulateScreens runs, so the editor then
                // shows and edits the upgraded style.
                this.Editor.CurrentStyle = this.StyleId;
                this.Editor.PopulateScreens(this.StyleId, string.Empty);
            }
        }

        /// <summary>
        /// Writes the preference a custom option holds into its table row.
        /// </summary>
        private sealed class PreferenceMatcher
        {
            public Lst<CheckPreferenceType> Preferences;

            public StyleCustomOption CustomOption;

            internal void FindPreferenceForRow(DataRow m)
            {
                // FromKey looks up the option's Value among Preferences. The key and value it
                // finds are written into the row, followed by the option's instructions as they
                // are.
                CheckPreferenceType preferenceType = this.Preferences.FromKey(this.CustomOption.Value);
                m.PreferenceId(preferenceType.Value.Key.Value);
                m.PreferenceValue(preferenceType.Value.Value);
                m.StyleInstructions(this.CustomOption.Instructions);
            }
        }
    }
}
