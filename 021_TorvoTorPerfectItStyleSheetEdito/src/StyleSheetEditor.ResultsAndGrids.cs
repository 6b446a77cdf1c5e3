// Written new: members of the style sheet editor that its pieces call and the first commit does not hold
// (those of StyleSheetEditor.Callbacks.cs, .ControlEvents.cs and .RowActions.cs). Controls of those generations are plain fields,
// not laid out: the built generation (.Constructor) is the one that runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;
using StyleItemViewModel = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        #region Controls and fields of the other generations

        private DataGridView alwaysFindGrid;
        private DataGridView excludeWordsGrid;
        private DataGridView wildcardGrid;
        private DataGridView neverFindDataGridView;
        private DataGridView wildCardDataGridView;
        private DataTable alwaysFindTable;
        private DataTable alwaysFindTable2;
        private DataTable superscriptTable;
        private DataTable neverFindDataTable;
        private DataTable wildCardDataTable;
        private ComboBox checkOptionDropdown;
        private ComboBox styleComboxBox;
        private TextBox aboutVersionBox;
        private TextBox descriptionTextbox;
        private PictureBox logoPictureBox;
        private PictureBox styleIconPictureBox;
        private Button btnRemoveStyleIcon;
        private string currentCheckName;

        // Blank placeholders, as the editor's image resource is not in the first commit.
        private readonly Bitmap logoBitmap = new Bitmap(16, 16);
        private readonly Bitmap emptyBmp = new Bitmap(16, 16);

        // The style the wildcard items are read from in place of the current one. Nothing in the
        // first commit sets it: while it is empty, fetching by it fails as a style that does not exist.
        private StyleId legacyId = StyleId.Empty;

        // Controls of the generation in StyleSheetEditor.ControlEvents.cs.
        private ComboBox caa;
        private ComboBox cas;
        private ComboBox cax;
        private ComboBox cca;
        private ComboBox cmbFindRule;
        private DataGridView ccb;
        private DataGridView ccc;
        private ExTextBox cfc;
        private TextBox bxz;
        private TextBox bxw;
        private System.Windows.Forms.CheckBox ced;
        private System.Windows.Forms.CheckBox ceg;
        private System.Windows.Forms.CheckBox cel;
        private System.Windows.Forms.CheckBox cem;
        private System.Windows.Forms.CheckBox cen;
        private System.Windows.Forms.CheckBox ceo;
        private System.Windows.Forms.CheckBox cep;
        private System.Windows.Forms.CheckBox cfe;
        private System.Windows.Forms.CheckBox cfh;
        private System.Windows.Forms.Label searchFilterLabel;

        /// <summary>
        /// Text of the check combo box changed last; the screens are populated with it.
        /// </summary>
        private string bym;

        // The services of StyleSheetEditor.ControlEvents.cs and .Callbacks/.RowActions are the built form's own.
        private IStyleReaderWriterService styleReaderWriterService => styleService;
        private IStyleReaderWriterService bxm => styleService;
        private SectionsToSkipService bzt => sectionsToSkipService;
        private TorvoTor.Logging.ILoggerService bxl => logger;

        #endregion

        #region Results and failures

        /// <summary>
        /// Follows a change with what its return state asks: a new or an existing custom style
        /// becomes the current style, is announced and reloaded; with no style change the current
        /// style is refreshed.
        /// </summary>
        private void ChangeResult(CustomStyleReturnState state)
        {
            state.Match(
                NoStyleChange: RefreshCurrentStyle,
                ExistingCustomStyle: () =>
                {
                    CurrentStyle = state.GetStyleId();
                    ShowExistingCustomStyleMessage();
                    ReloadCurrentStyle();
                },
                NewCustomStyle: () =>
                {
                    CurrentStyle = state.GetStyleId();
                    ShowCustomStyleCreatedMessage();
                    ReloadCurrentStyle();
                });
        }

        private void SetComponentData(CustomStyleReturnState state) => ChangeResult(state);

        private void styleHasBeenLoaded(CustomStyleReturnState state) => RefreshAfterStyleChange(state);

        private void DisplayFailure(Failure failure)
        {
            DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void DisplayError(Failure failure) => DisplayFailure(failure);

        private void drawErrorMessageBox02(Failure failure) => DisplayFailure(failure);

        /// <summary>
        /// The style could not be loaded: the editor records the error and shows why.
        /// </summary>
        private void CantLoad(Failure failure)
        {
            HitError = true;
            DisplayFailure(failure);
        }

        /// <summary>
        /// Shows the style details of a result, then runs continueWith when one is given.
        /// </summary>
        private void DisplayCheckResult((CustomStyleReturnState, StyleDetailsViewModel) result, Action continueWith)
        {
            SetStyleDetailsModel(result.Item2);
            CurrentStyle = result.Item1.GetStyleId();

            descriptionTextbox.Text = StyleDetailsModel.Description.ToString();
            styleIconPictureBox.Image = StyleDetailsModel.Logo.IfNone(emptyBmp);
            btnRemoveStyleIcon.Visible = StyleDetailsModel.ShowRemoveIcon;
            DisplayStyleBrandingBalloonIfParent(StyleDetailsModel);

            continueWith?.Invoke();
        }

        /// <summary>
        /// Tells that the branding shown comes from the parent style named.
        /// </summary>
        private void ShowBallon(Control anchor, StyleId parentStyle)
        {
            DialogHelper.ShowBalloon(anchor, parentStyle.Name, string.Empty);
        }

        /// <summary>
        /// Repopulates the screens from the current style, with the wait cursor on owner.
        /// </summary>
        private void RefreshStyle(Control owner)
        {
            owner.CursorWait(() => PopulateScreens(CurrentStyle, bym ?? string.Empty));
        }

        private void refreshScreen() => PopulateScreens(CurrentStyle, bym ?? string.Empty);

        private void PopulateScreens() => PopulateScreens(CurrentStyle, bym ?? string.Empty);

        private void LogMethodCall(object argument, [CallerMemberName] string caller = "")
        {
            logger.LogDebug(caller, argument);
        }

        #endregion

        #region Loading

        /// <summary>
        /// Reports the step's progress and gives the current style as it stands, through the
        /// editor's default preparer. No fine tuning entry is involved in a reload.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> UpdateGridData(string progress)
        {
            logger.LogStatus(progress);

            return styleService.GetStyleAsEither(CurrentStyle)
                .Bind(StyleSheetEditorPresenterUtilities.DefaultStylePreparer)
                .Map(state => (state, StyleFineTuning.Empty));
        }

        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ExtendCustomTuningBind(string progress) => UpdateGridData(progress);

        private Either<Failure, IEnumerable<StyleItemViewModel>> loadStyle(StyleDefinition style) => FetchStyleItemsForDefinition(style);

        /// <summary>
        /// The loaded items go through the reload chain; its first failure says the style can't be
        /// worked on.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> isThisSaveable(IEnumerable<StyleItemViewModel> items) => SetStyleOptions(items);

        #endregion

        #region Grids

        /// <summary>
        /// Deletes the rule of the row the grid bound to table has current. The row leaves the
        /// table with columnChanged detached, so removing it is not taken for an edit.
        /// </summary>
        private void DeleteAction(
            Func<StyleId, CheckId, StyleUniqueId, StyleChoiceGroup, Either<Failure, (CustomStyleReturnState, StyleUniqueId)>> delete,
            DataTable table,
            DataColumnChangeEventHandler columnChanged)
        {
            var manager = (CurrencyManager)BindingContext[table];

            // With no rows, or no current row, there is nothing to delete.
            if (manager.Count == 0 || !(manager.Current is DataRowView rowView))
            {
                return;
            }

            var row = rowView.Row;

            delete(CurrentStyle, RowCheckId(row), row.UniqueId(), null)
                .Match(
                    result =>
                    {
                        table.ColumnChanged -= columnChanged;
                        try
                        {
                            table.Rows.Remove(row);
                        }
                        finally
                        {
                            table.ColumnChanged += columnChanged;
                        }

                        ChangeResult(result.Item1);
                    },
                    DisplayFailure);
        }

        /// <summary>
        /// Wires a grid's table to the current style: an edited cell saves through columnChanged,
        /// and a row the user deletes has its rule deleted.
        /// </summary>
        private void ConfigureDataGrid(
            Func<StyleId, CheckId, StyleUniqueId, StyleChoiceGroup, Either<Failure, (CustomStyleReturnState, StyleUniqueId)>> delete,
            DataTable table,
            DataColumnChangeEventHandler columnChanged)
        {
            table.ColumnChanged += columnChanged;
            table.RowDeleting += (sender, e) =>
                delete(CurrentStyle, (CheckId)e.Row.CheckId().ToString(), e.Row.UniqueId(), null)
                    .Match(result => ChangeResult(result.Item1), DisplayFailure);
        }

        /// <summary>
        /// Saves an edited always-find row: its search and replace terms, case sensitivity,
        /// instructions and annotations.
        /// </summary>
        private void DataGridView_CurrentCellChangedAddAlways(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;

            alwaysFindService.AddOrUpdate(CurrentStyle,
                    (CheckId)row.CheckId().ToString(),
                    SearchTerm.New(row.SearchFor().ToString()),
                    ReplaceTerm.New(row.ReplaceWith().ToString()),
                    Convert.ToBoolean(row.CaseSensitive()),
                    row.UniqueId(),
                    null,
                    StyleInstructions.New(row.StyleInstructions().ToString()),
                    StyleAnnotations.New(row.StyleAnnotations().ToString()))
                .Match(r => SetComponentData(r.returnState), DisplayError);
        }

        private void DataGridView_CurrentCellChangedAddNever(object sender, DataColumnChangeEventArgs e) => SaveNeverFindRow(e.Row);

        private void DataGridView_CurrentCellChangedAddWildcard(object sender, DataColumnChangeEventArgs e) => SaveWildcardRow(e.Row);

        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) => SaveNeverFindRow(e.Row);

        private void WildCardDataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) => SaveWildcardRow(e.Row);

        /// <summary>
        /// Saves an edited never-find row: its search term under its own unique id.
        /// </summary>
        private void SaveNeverFindRow(DataRow row)
        {
            neverFindService.AddOrUpdate(CurrentStyle,
                    (CheckId)row.CheckId().ToString(),
                    SearchTerm.New(row.SearchFor().ToString()),
                    row.UniqueId())
                .Match(ChangeBalloonClosed, ChangeBalloonClosedFail);
        }

        /// <summary>
        /// Saves an edited wildcard row. A check id that is not known is saved as a wildcard.
        /// </summary>
        private void SaveWildcardRow(DataRow row)
        {
            var checkType = CheckTypes.GetById((CheckId)row.CheckId().ToString()).IfNone(CheckTypes.Wildcards);

            wildcardService.AddOrUpdate(CurrentStyle,
                    checkType,
                    SearchTerm.New(row.SearchFor().ToString()),
                    ReplaceTerm.New(row.ReplaceWith().ToString()),
                    row.UniqueId(),
                    null,
                    StyleInstructions.New(row.StyleInstructions().ToString()),
                    StyleAnnotations.New(row.StyleAnnotations().ToString()))
                .Match(WildCardChangeResult, WildCardFail);
        }

        /// <summary>
        /// The row the grid bound to table has current, if any.
        /// </summary>
        private Option<DataRow> CurrentRowOf(DataTable table)
        {
            var manager = (CurrencyManager)BindingContext[table];
            return manager.Count > 0 && manager.Current is DataRowView rowView ? Prelude.Some(rowView.Row) : Option<DataRow>.None;
        }

        #endregion

        #region Wildcards and never-find rules

        /// <summary>
        /// The style chosen in the editor, which holds the rules being edited.
        /// </summary>
        private StyleId StyleChoice() => CurrentStyle;

        /// <summary>
        /// Saves the wildcard typed in the editor (the view model's find and replace texts) for
        /// checkId in style: over the rule of uniqueId when editing an existing row, as a new rule
        /// otherwise. A check id that is not known is saved as a wildcard.
        /// </summary>
        private void WildCardForm(StyleId style, CheckId checkId, StyleUniqueId uniqueId, StyleInstructions instructions, string value, bool existingRow)
        {
            var checkType = CheckTypes.GetById(checkId).IfNone(CheckTypes.Wildcards);

            wildcardService.AddOrUpdate(style,
                    checkType,
                    SearchTerm.New(WildcardViewModel.FindText),
                    ReplaceTerm.New(WildcardViewModel.ReplaceText),
                    existingRow ? uniqueId : null,
                    null,
                    instructions)
                .Match(WildCardChangeResult, WildCardFail);
        }

        /// <summary>
        /// Adds the wildcard typed in the editor for the check selected.
        /// </summary>
        private void AddRow()
        {
            var checkId = WildcardViewModel.ChecksSelectedItem.Map(x => x.checkId).IfNone(CheckTypes.Wildcards.Id);
            this.CursorWait(() => WildCardForm(StyleChoice(), checkId, StyleUniqueId.Empty, StyleInstructions.Empty, string.Empty, false));
        }

        /// <summary>
        /// Saves the wildcard typed in the editor over the rule of the grid's current row.
        /// </summary>
        private void EditRowForm()
        {
            if (wildCardDataGridView.CurrentRow != null)
            {
                EditWildCardRow(wildCardDataGridView.CurrentRow);
            }
        }

        /// <summary>
        /// Adds the never-find term typed in the editor for the check selected.
        /// </summary>
        private void AddNeverFind()
        {
            NeverFindViewModel.ChecksSelectedItem.IfSome(x =>
                this.CursorWait(() =>
                    neverFindService.AddOrUpdate(CurrentStyle, x.CheckId, SearchTerm.New(NeverFindViewModel.NeverFindText))
                        .Match(ChangeBalloonClosed, ChangeBalloonClosedFail)));
        }

        /// <summary>
        /// Saves the never-find term typed in the editor over the rule of the current row.
        /// </summary>
        private void EditNeverFindRowForm()
        {
            CurrentRowOf(neverFindDataTable).IfSome(row =>
                this.CursorWait(() =>
                    neverFindService.AddOrUpdate(CurrentStyle,
                            (CheckId)row.CheckId().ToString(),
                            SearchTerm.New(NeverFindViewModel.NeverFindText),
                            row.UniqueId())
                        .Match(ChangeBalloonClosed, ChangeBalloonClosedFail)));
        }

        /// <summary>
        /// Lists in styleCombo the groups of choices the current style holds for checkId, and
        /// selects the group given, or else the item showing styleName.
        /// </summary>
        private void FillStyleComboBox(ComboBox styleCombo, CheckId checkId, Option<object> group, string styleName)
        {
            var items = styleService.GetStyle(CurrentStyle)
                .Bind(style => style.Rules.Find(checkId))
                .Map(rules => rules.Choices.Keys.Map(g => (checkId, (object)g)).ToCustomComboBoxItemList())
                .IfNone(() => new List<CustomComboBoxItem>());

            styleCombo.Items.Clear();
            foreach (var item in items)
            {
                styleCombo.Items.Add(item);
            }

            styleCombo.SelectedIndex = group
                .Bind(g => Prelude.Optional(items.FirstOrDefault(i => Equals(i.FromCustomComboBoxItem().value, g))))
                .Map(i => items.IndexOf(i))
                .IfNone(() => styleCombo.FindStringExact(styleName));
        }

        #endregion

        #region Preferences and options (StyleSheetEditor.Callbacks.cs and .ControlEvents.cs)

        private CustomComboBoxItemInt GetSelectedValueType() => checkOptionDropdown.SelectedItem as CustomComboBoxItemInt;

        /// <summary>
        /// Saves the preference chosen for an option of a check.
        /// </summary>
        private void alwayschanged(CheckId checkId, CheckOptionTypeKey optionKey, CheckPreferenceTypeKey preferenceKey, StyleUniqueId uniqueId, StyleInstructions instructions)
        {
            settingsService.Update(CurrentStyle, checkId, optionKey, preferenceKey, uniqueId, instructions)
                .Match(r => styleHasBeenLoaded(r.returnState), drawErrorMessageBox02);
        }

        /// <summary>
        /// Saves a custom option of a check: its preference and the text it holds.
        /// </summary>
        private void neverChanged(CheckId checkId, CheckPreferenceTypeKey preferenceKey, string value, StyleUniqueId uniqueId, StyleInstructions instructions, StyleAnnotations annotations = null)
        {
            prefixesService.AddOrUpdate(CurrentStyle, checkId, preferenceKey, value, uniqueId, instructions, annotations)
                .Match(r => styleHasBeenLoaded(r.Item1), drawErrorMessageBox02);
        }

        /// <summary>
        /// Saves a find and replace rule of a check in the group given.
        /// </summary>
        private void replacechanged(CheckId checkId, StyleUniqueId uniqueId, SearchTerm searchTerm, ReplaceTerm replaceTerm, StyleInstructions instructions, StyleAnnotations annotations, StyleChoiceGroup group, bool caseSensitive)
        {
            alwaysFindService.AddOrUpdate(CurrentStyle, checkId, searchTerm, replaceTerm, caseSensitive, uniqueId, group, instructions, annotations)
                .Match(r => styleHasBeenLoaded(r.returnState), drawErrorMessageBox02);
        }

        /// <summary>
        /// Saves whether a check is included, as the check's include preference of that key.
        /// </summary>
        private void neverOptionsChanged(CheckId checkId, CheckPreferenceTypeKey preferenceKey, StyleUniqueId uniqueId, StyleInstructions instructions)
        {
            var preference = CheckTypes.GetById(checkId)
                .Bind(c => c.IncludeCheckPreferences.Find(p => p.Key == preferenceKey))
                .IfNone(CheckPreferenceType.Empty);

            checksToIncludeService.AddOrUpdate(CurrentStyle, checkId, uniqueId, preference, instructions)
                .Match(r => styleHasBeenLoaded(r.NewState), drawErrorMessageBox02);
        }

        /// <summary>
        /// Saves the option named by optionValue of the check selected, with the preference chosen
        /// in the options drop-down.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, Lst<StyleOption>)> applyPreference(string optionValue)
        {
            var checkId = cca.GetSelectedCheckIdAndGroupValue().checkId;
            var option = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options.FromValue(optionValue);
            var preference = GetSelectedValueType();

            // The option's entry in the current style keeps its unique id; an option the style
            // does not hold yet gets a new one.
            var uniqueId = styleService.GetStyle(CurrentStyle)
                .Bind(style => style.Rules.Find(checkId))
                .Bind(rules => rules.Options.Find(o => o.Key == option.Key))
                .Map(o => o.UniqueId)
                .IfNone(StyleUniqueId.New);

            return settingsService.Update(CurrentStyle, checkId, option.Key, CheckPreferenceTypeKey.New(preference?.Value ?? 0), uniqueId)
                .Map(r => (r.returnState, r.alternateOptions));
        }

        /// <summary>
        /// Shows the whole text of the find rule chosen, which the drop-down may cut.
        /// </summary>
        private void cmbFindRule_MouseHover()
        {
            new ToolTip().SetToolTip(cmbFindRule, cmbFindRule.Text);
        }

        /// <summary>
        /// Applies the changes: the cell being edited is committed, which saves it through its
        /// table's column-changed handler, and the screens are populated again.
        /// </summary>
        private void bxo()
        {
            Validate();
            PopulateScreens(CurrentStyle, bym ?? string.Empty);
        }

        /// <summary>
        /// Saves the cell being edited and closes the editor.
        /// </summary>
        private void saveHelper()
        {
            Validate();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Filters table rows of the grid on column; an empty value shows every row.
        /// </summary>
        private void FilterTable(DataGridView grid, string value, string column)
        {
            // A grid whose table has no such column can't be filtered on it and is left as it is.
            if (!(grid.DataSource is DataTable table) || !table.Columns.Contains(column))
            {
                return;
            }

            table.DefaultView.RowFilter = string.IsNullOrEmpty(value)
                ? string.Empty
                : $"{column} = '{value.Replace("'", "''")}'";
        }

        /// <summary>
        /// Shows, for a new check selection, the find and replace texts the model holds, and
        /// enables the grid when it has rows.
        /// </summary>
        private void PopulateNewCheckSelection(DataGridView grid, TextBox findBox, TextBox replaceBox, CheckId checkId, string checkName, string findText, string replaceText)
        {
            findBox.Text = findText;
            replaceBox.Text = replaceText;
            currentCheckName = checkName;
            grid.Enabled = grid.Rows.Count > 0;
        }

        /// <summary>
        /// Shows the label that goes with the search box, beside it.
        /// </summary>
        private void showLabel(ExTextBox textBox)
        {
            searchFilterLabel.Visible = textBox.Visible;
        }

        private void UpdateTitle()
        {
            TaskbarTitle = TaskbarTitle.RefreshStyleId(CurrentStyle);
        }

        private void Alwayswild(Failure failure) => DisplayFailure(failure);

        private void GetEditorMode(EditorMode mode)
        {
            StyleSheetEditMode = mode;
        }

        #endregion
    }
}
