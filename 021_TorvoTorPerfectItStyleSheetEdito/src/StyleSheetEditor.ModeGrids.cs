// Written new: members of the style sheet editor that its pieces call and the first commit does not hold
// (those of StyleSheetEditor.cs, StyleSheetEditorV2.cs and StyleSheetEditor-WinForms.cs).
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TorvoTor.Controls;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.DataTypes;
    using TorvoTor.PerfectIt.Styles.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
    using TorvoTor.PerfectIt.StyleSheetEditor.Services;
    using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
    using LanguageExt;

    public partial class StyleSheetEditor : Form
    {
        // Controls of the generation in StyleSheetEditor.cs (details, always-find, never-find,
        // wildcard and fine-tuning areas).
        private TextBox aboutTextBox;
        private Button BrandingButton;
        private GroupBox importGroupBox;
        private System.Windows.Forms.Label caseSensitiveLabel;
        private Button alwaysFindButton;
        private Button leftButton;
        private Button advancedAddButton;
        private Button advancedRemoveButton;
        private Button neverFindButton;
        private Button wildcardButton;
        private Button wildcardRemoveButton2;
        private TextBox superscriptSampleBox;
        private TextBox italicsPatternBox;
        private TextBox italicsTextBox;
        private TextBox superscriptTextBox;
        private TextBox fineTuningTextBox;
        private TextBox checksTextBox;
        private System.Windows.Forms.CheckBox italicsEnabledCheckBox;
        private System.Windows.Forms.CheckBox fineTuningEnabledCheckBox;
        private System.Windows.Forms.CheckBox checksEnabledCheckBox;
        private NumericUpDown checksCountNumeric;
        private NumericUpDown checksThresholdNumeric;
        private NumericUpDown fineTuningNumeric;
        private NumericUpDown checksNumeric;
        private DataTable fineTuningTable;

        // The fine-tuning values as loaded, one per fine-tuning control.
        private string pendingText1;
        private string pendingText2;
        private string pendingText3;
        private string pendingText4;
        private string pendingText5;
        private string pendingText6;
        private string pendingText7;
        private string pendingText8;
        private string pendingText9;
        private string pendingText10;
        private string pendingText11;
        private string pendingText12;
        private string pendingText13;

        // Controls of the generation in StyleSheetEditor-WinForms.cs (one grid for the rules of
        // the current mode, with its table).
        private ComboBox preferenceComboBox;
        private Button secondActionButton;
        private DataGridView mainGrid;
        private DataTable dataTable;

        private bool isChangingMode;
        private bool isDirty;

        /// <summary>The form is loading until its constructor has set it up.</summary>
        private bool isLoading => !this.isLoaded;

        private bool isCurrentStyleReadOnly => this.styleIsReadOnly;

        /// <summary>The style the editor works on.</summary>
        private StyleId TargetStyleId => this.CurrentStyle;

        private void ShowErrorDialog(Failure failure)
        {
            this.ReportFailure(failure);
        }

        /// <summary>
        /// The returned state names the style now edited (a built-in style is replaced by the
        /// user's copy); the add and save buttons are then set for it.
        /// </summary>
        private void SetButtonEnabledStates(CustomStyleReturnState state)
        {
            this.CurrentStyle = state.GetStyleId();
            this.RefreshState();
        }

        /// <summary>A new or existing custom style becomes the style the editor works on.</summary>
        private void CustomStyle(CustomStyleReturnState state)
        {
            this.CurrentStyle = state.GetStyleId();
        }

        /// <summary>
        /// The details of the style with its parent and upgrade status. A view-only style is shown
        /// as it is, with no change of style.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleDetailsViewModel)> StyleDetailsState(StyleId styleId, BuiltInStyleUpgraderStatus upgradeStatus, bool isViewOnly)
        {
            return this.styleService.GetStyleAsEither(styleId)
                .Bind(style => StyleDetailsService.BuildViewModel(style, this.styleService.GetParentStyleAsEither(style).ToOption(), upgradeStatus)
                    .Map(m => isViewOnly ? (CustomStyleReturnStateCon.NoStyleChange(style), m.Item2) : m));
        }

        private CustomComboBoxItemInt CreateComboItem(CheckPreferenceType preference)
        {
            return CustomComboBoxItemInt.New(preference.Value.Key.Value, preference.Value.Value);
        }

        /// <summary>
        /// Shows the mode's tab; the grid and table of the mode become the ones the rule buttons
        /// work on.
        /// </summary>
        private void SetMode(EditorMode mode)
        {
            this.StyleSheetEditMode = mode;
            this.mainGrid = this.GetModeGrid(mode);
            this.dataTable = this.mainGrid?.DataSource as DataTable;
        }

        private DataGridView GetModeGrid(EditorMode mode)
        {
            switch (mode)
            {
                case EditorMode.styleFindReplace: return this.alwaysFindGrid;
                case EditorMode.styleExcludeWords: return this.excludeWordsGrid;
                case EditorMode.styleWildcards: return this.wildcardGrid;
                case EditorMode.styleSettings: return this.settingsGrid;
                case EditorMode.stylePrefixes: return this.prefixesGrid;
                case EditorMode.styleItalics: return this.checkGrid;
                case EditorMode.styleSuperscripts: return this.superscriptsGrid;
                default: return null;
            }
        }

        /// <summary>
        /// The grid shows the rules only: its id columns are hidden, and a read-only style can't
        /// be edited in it.
        /// </summary>
        private void setDataGridFormat(DataGridView grid)
        {
            foreach (DataGridViewColumn column in new[] { grid.UniqueId(), grid.CheckId(), grid.PreferenceId() })
            {
                if (column != null)
                {
                    column.Visible = false;
                }
            }

            grid.ReadOnly = this.isCurrentStyleReadOnly;
        }

        /// <summary>The index of the first selected row of the rules grid, or -1.</summary>
        private int GetSelectedRowIndex()
        {
            return this.mainGrid == null || this.mainGrid.SelectedRows.Count == 0 ? -1 : this.mainGrid.SelectedRows[0].Index;
        }

        /// <summary>A row bound to a table can be hidden only while its binding is suspended.</summary>
        private void MakeRowNotVisible(DataGridViewRow row)
        {
            var currencyManager = (CurrencyManager)this.BindingContext[row.DataGridView.DataSource];
            currencyManager.SuspendBinding();
            row.Visible = false;
            currencyManager.ResumeBinding();
        }

        // A check picked in a drop-down shows that check's rule entry.
        private void OnAlwaysFindDropdownChanged(object sender, EventArgs e)
        {
            this.styleService.GetStyleAsEither(this.CurrentStyle)
                .Bind(style => AlwaysFindPresenter.BuildViewModel(style, this.featuresService, CheckTypes.GetByDisplayName(this.alwaysFindCheckComboBox.Text), this.alwaysFindReplaceTextBox.Text, this.alwaysFindTextBox.Text))
                .Match(model => this.ShowAlwaysFind(model, null), this.ShowErrorDialog);
        }

        private void OnNeverFindDropdownChanged(object sender, EventArgs e)
        {
            this.styleService.GetStyleAsEither(this.CurrentStyle)
                .Bind(style => NeverFindPresenter.BuildViewModel(style, this.featuresService, CheckTypes.GetByDisplayName(this.advancedComboBox.Text).Map(x => x.Id), this.advancedTextBox.Text))
                .Match(model => this.ShowNeverFind(model, null), this.ShowErrorDialog);
        }

        private void OnWildcardDropdownChanged(object sender, EventArgs e)
        {
            this.styleService.GetStyleAsEither(this.CurrentStyle)
                .Bind(style => WildcardPresenter.BuildViewModel(style, this.featuresService, CheckTypes.GetByDisplayName(this.prefixComboBox.Text).Map(x => x.Id), this.prefixTextBox.Text, this.prefixNoteTextBox.Text))
                .Match(model => this.ShowWildcard(model, null), this.ShowErrorDialog);
        }

        // An edited cell saves its row to the style, through the save of the row's area
        // (StyleSheetEditor.RuleSaves.cs), which writes the result back into the same table.
        private void changingAlways_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            // A row is saved once it holds a term.
            if (string.IsNullOrEmpty(row.SearchFor().ToString()))
            {
                return;
            }

            var checkId = RowCheckId(row);
            var searchTerm = SearchTerm.New(row.SearchFor().ToString());
            var replaceTerm = ReplaceTerm.New(row.ReplaceWith().ToString());
            var caseSensitive = row.CaseSensitive() as bool? ?? false;
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(RowInstructions(row));
            this.CursorWait(() => this.SaveAlwaysFindStyle(checkId, searchTerm, replaceTerm, caseSensitive, uniqueId, null, instructions));
        }

        private void ChangingExclude_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            if (string.IsNullOrEmpty(row.SearchFor().ToString()))
            {
                return;
            }

            var checkId = RowCheckId(row);
            var searchTerm = SearchTerm.New(row.SearchFor().ToString());
            var uniqueId = row.UniqueId();
            this.CursorWait(() => this.SaveNeverFindStyle(checkId, searchTerm, uniqueId, null));
        }

        private void ChangingWildcards_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            if (string.IsNullOrEmpty(row.SearchFor().ToString()))
            {
                return;
            }

            var checkId = RowCheckId(row);
            var searchTerm = SearchTerm.New(row.SearchFor().ToString());
            var replaceTerm = ReplaceTerm.New(row.ReplaceWith().ToString());
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(RowInstructions(row));
            var annotations = StyleAnnotations.New((row.Table.Columns.Contains("ReportDescription") ? row["ReportDescription"] : row.StyleAnnotations()).ToString());
            this.CursorWait(() => this.SaveWildcardStyle(checkId, searchTerm, replaceTerm, uniqueId, null, instructions, annotations));
        }

        private void ChangingStyleSettings_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The settings table (StyleSheetEditorQuery, EditorMode.styleSettings) holds the option in
            // StyleRuleDescription and the chosen preference in StyleRulePreferenceId.
            var row = e.Row;
            var checkType = CheckTypes.GetById(RowCheckId(row)).IfNone(CheckType.Empty);
            var optionKey = CheckOptionTypeExtensions.FromValue(checkType.Options, row["StyleRuleDescription"].ToString()).Key;
            var preferenceKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row["StyleRulePreferenceId"]));
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(RowInstructions(row));
            this.CursorWait(() => this.SaveSettingsOptions(checkType.Id, optionKey, preferenceKey, uniqueId, instructions, null));
        }

        private void changingPrefixes_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var (checkId, preferenceKey, term, uniqueId, instructions) = ReadPreferenceRow(e.Row);
            this.CursorWait(() => this.SavePrefixesStyle(checkId, preferenceKey, term, uniqueId, instructions, null));
        }

        private void changingItalics_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var (checkId, preferenceKey, term, uniqueId, instructions) = ReadPreferenceRow(e.Row);
            this.CursorWait(() => this.SaveItalicsStyle(checkId, preferenceKey, term, uniqueId, instructions, null));
        }

        private void changingSuperscripts_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var (checkId, preferenceKey, term, uniqueId, instructions) = ReadPreferenceRow(e.Row);
            this.CursorWait(() => this.SaveSuperscriptOption(checkId, preferenceKey, term, uniqueId, instructions, null));
        }

        /// <summary>
        /// The grids' tables (StyleSheetEditorQuery's rows, StyleChoiceItemModel's) hold the check in
        /// TestNumber, and a style item's instructions in WordComment.
        /// </summary>
        private static CheckId RowCheckId(DataRow row) =>
            (CheckId)(row.Table.Columns.Contains("TestNumber") ? row["TestNumber"] : row.CheckId()).ToString();

        private static string RowInstructions(DataRow row) =>
            (row.Table.Columns.Contains("WordComment") ? row["WordComment"] : row.StyleInstructions()).ToString();

        /// <summary>
        /// A prefix, italics or superscript row: its term is the rule description, its preference
        /// the preference id.
        /// </summary>
        private static (CheckId, CheckPreferenceTypeKey, string, StyleUniqueId, StyleInstructions) ReadPreferenceRow(DataRow row)
        {
            // A style item's row (StyleSheetEditorQuery) holds them in StyleRuleDescription and StyleRulePreferenceId.
            var legacy = row.Table.Columns.Contains("StyleRuleDescription");
            return (RowCheckId(row),
                CheckPreferenceTypeKey.New(Convert.ToInt32(legacy ? row["StyleRulePreferenceId"] : row.PreferenceId())),
                (legacy ? row["StyleRuleDescription"] : row.RuleDescription()).ToString(),
                row.UniqueId(),
                StyleInstructions.New(RowInstructions(row)));
        }
    }
}
