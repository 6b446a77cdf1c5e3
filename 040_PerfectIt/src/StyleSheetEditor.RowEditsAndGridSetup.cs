/*
 * Connects the style sheet editor's grids and input controls to the presenter. The Add* helpers
 * read the check id, check name and comment cells from a DataRow and pass them, with the user's
 * new values, to the matching presenter Modify* call. Row lookups find the target row in one of
 * three ways: by the grid's selection, by matching the text in txtFindStyle, or by a fine-tuning
 * control name. The setup methods lay out grid columns and headers for the current EditorMode,
 * resolve the numeric check id used by deletion and preference lists, and fill the option and
 * preference combo boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PerfectIt.Presenters;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using static LanguageExt.Prelude;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.Spelling;
using static PerfectIt.Helpers.PrefixHelper;
using PerfectIt.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using PerfectIt.CustomControls;
using PerfectIt.Compatibility;

namespace PerfectIt
{
    public partial class StyleSheetEditor : Form
    {
        #region "Event Handling"

        /// <summary>
        /// Takes the check id, check name and comments from the selected row, and the new text,
        /// note and case flag from the caller, then passes them to ModifyAlwaysFindItem. A null row
        /// skips the presenter call entirely.
        /// </summary>
        private void AddPersonalName(DataRow selectedRow, string NewText, string NewNote, bool IgnoreCase)
        {
            if (selectedRow != null)
            {
                CheckId CheckId = (CheckId)selectedRow[Fields.CheckId].ToString();
                var StyleName = selectedRow[Fields.CheckName].ToString();
                var Comment = selectedRow[Fields.CheckComments].ToString();
                presenter.ModifyAlwaysFindItem(CheckId, StyleName, NewText, NewNote, IgnoreCase, Comment)
                    .Match(value =>
                           {
                           },
                        failure =>
                        {
                        });
            }
        }


        /// <summary>
        /// Sends only values already stored in the row to the presenter: its always-find text and
        /// its never-replace text. A null row means no call.
        /// </summary>
        private void AddNeverFindItem(DataRow selectedRow)
        {
            if (selectedRow != null)
            {
                CheckId CheckId = (CheckId)selectedRow[Fields.CheckId].ToString();
                var StyleName = selectedRow[Fields.CheckName].ToString();
                var AlwaysReplace = (selectedRow[Fields.AlwaysFindItem].ToString());
                // This reads the NeverReplaceItem column, whereas AddWildcard reads NeverFindItem
                // for the same argument position.
                var NeverFind = (selectedRow[Fields.NeverReplaceItem].ToString());
                presenter.ModifyNeverFindItem(CheckId, StyleName, AlwaysReplace, NeverFind)
                    .Match(value =>
                    {
                    },
                    failure =>
                    {
                    });
            }
        }

        /// <summary>
        /// Builds a setting change from the row's id, name and comments plus two combo choices. The
        /// combo keys are cast straight to the option and preference key enums, so the combo items
        /// must carry keys that are valid values of those enums.
        /// </summary>
        private void AddSetting(DataRow selectedRow, ComboItem newOption, ComboItem newPref)
        {
            if (selectedRow != null)
            {
                CheckId CheckId = (CheckId)selectedRow[Fields.CheckId].ToString();
                var StyleName = selectedRow[Fields.CheckName].ToString();
                var Comment = selectedRow[Fields.CheckComments].ToString();
                // No note is gathered for settings, so an empty note is always sent.
                var Note = string.Empty;
                presenter.ModifySetting(CheckId, StyleName, (CheckOptionTypeKey)newOption.GetKey(), (CheckPreferenceTypeKey)newPref.GetKey(), Comment, Note)
                         .Match(StyleOption =>
                         {
                         },
                                failure =>
                                {
                                });

            }
        }
        /// <summary>
        /// Same as AddSetting but carries only a preference key. This is the shape used where a
        /// check has preferences but no option choice.
        /// </summary>
        private void AddPrefix(DataRow selectedRow, ComboItem newPref)
        {
            if (selectedRow != null)
            {
                CheckId CheckId = (CheckId)selectedRow[Fields.CheckId].ToString();
                var StyleName = selectedRow[Fields.CheckName].ToString();
                var Comment = selectedRow[Fields.CheckComments].ToString();
                var Note = string.Empty;
                presenter.ModifyPrefix(CheckId, StyleName, (CheckPreferenceTypeKey)newPref.GetKey(), Comment, Note)
                         .Match(StyleOption =>
                         {
                         },
                                failure =>
                                {
                                });

            }
        }

        /// <summary>
        /// Unlike the guarded helpers above, there is no null check here, so callers must pass a
        /// real row. A null row throws when the first cell is read.
        /// </summary>
        private void AddItalic(DataRow selectedRow, ComboItem newPref)
        {
            CheckId CheckId = (CheckId)selectedRow[Fields.CheckId].ToString();
            var StyleName = selectedRow[Fields.CheckName].ToString();
            var Comment = selectedRow[Fields.CheckComments].ToString();
            var Note = string.Empty;
            presenter.ModifyItalic(CheckId, StyleName, (CheckPreferenceTypeKey)newPref.GetKey(), Comment, Note)
                     .Match(StyleCustomOption =>
                     {
                     },
                            failure =>
                            {
                            });
        }

        /// <summary>
        /// Mirrors AddItalic for sub/superscript preferences and has the same non-null precondition
        /// on the row.
        /// </summary>
        private void AddSubSuperscript(DataRow selectedRow, ComboItem newPref)
        {
            CheckId CheckId = (CheckId)selectedRow[Fields.CheckId].ToString();
            var StyleName = selectedRow[Fields.CheckName].ToString();
            var Comment = selectedRow[Fields.CheckComments].ToString();
            var Note = string.Empty;
            presenter.ModifySubSuperscriptOption(CheckId, StyleName, (CheckPreferenceTypeKey)newPref.GetKey(), Comment, Note)
                     .Match(StyleCustomOption =>
                     {
                     },
                            failure =>
                            {
                            });
        }


        /// <summary>
        /// Picks the row to act on. If exactly one row is selected, it uses that row. Otherwise it
        /// falls back to the row of the current cell, so clicking a cell is enough even with no or
        /// several rows selected. It returns null when there is no current cell either.
        /// </summary>
        private DataGridViewRow GetCurentRowNo()
        {
            bool bOne = GetActiveGrid().SelectedRows.Count == 1;
            DataGridViewRow selectedRow = null;

            if (bOne)
            {
                selectedRow = GetActiveGrid().SelectedRows[0];
            }
            else
            {
                var cell = GetActiveGrid().CurrentCell;
                selectedRow = cell != null ? (GetActiveGrid().Rows[cell.RowIndex]) : null;
            }

            return selectedRow;
        }
        /// <summary>
        /// Uses the grid row's index directly as the index into dt, so it relies on the grid and
        /// the table listing rows in the same order. It returns null when GetCurentRowNo finds
        /// nothing.
        /// </summary>
        private DataRow GetCurrentStyle(DataTable dt, string currId, string currItem)
        {
            // returns the selected row from the grid

            DataRow selectedRow = null;

            var rowNo = GetCurentRowNo()?.Index;
            if (rowNo != null)
            {
                selectedRow = dt.Rows[rowNo.Value];
            }

            return selectedRow;
        }
        /// <summary>
        /// Has no null guard, so the row must exist. It forwards the find, never-find, comment and
        /// note cells to ModifyWildcard, which takes no check id.
        /// </summary>
        private void AddWildcard(DataRow selectedRow)
        {
            var CheckId = selectedRow[Fields.CheckId].ToString();
            var StyleName = selectedRow[Fields.CheckName].ToString();
            var AlwaysReplace = (selectedRow[Fields.AlwaysFindItem].ToString());
            var NeverFind = (selectedRow[Fields.NeverFindItem].ToString());
            var Comment = selectedRow[Fields.CheckComments].ToString();
            var Note = selectedRow[Fields.CheckNotes].ToString();
            presenter.ModifyWildcard(StyleName, AlwaysReplace, NeverFind, Comment, Note).Match(style =>
            {
            }, failure =>
            {
            });
        }

        /// <summary>
        /// Saves one fine-tuning value, identified by Name, from the control bound to it. The check
        /// id and name come from dtStyleCheck. If no row's ItemName matches Name, both stay null
        /// and those nulls are what reach SaveFineTuning.
        /// </summary>
        private void dtb_SaveHandler(string Name, Control c)
        {
            string CheckName = null;
            CheckId CheckId = null;
            // The loop does not stop at the first hit, so if several rows share the name (compared
            // ignoring case), the last matching row supplies the id and name.
            foreach (DataRow dr in dtStyleCheck.Rows)
            {
                if (dr[Fields.ItemName].ToString().ToLower() == Name.ToLower())
                {
                    CheckId = (CheckId)dr[Fields.CheckId].ToString();
                    CheckName = dr[Fields.CheckName].ToString();
                }
            }
            Either<Failure, StyleFineTuning> st;

            // Unlike the row search above, this switch is case-sensitive. For example,
            // "minlinelen" can find its row in the table but still falls to the default branch and
            // produces the unknown-setting warning.
            switch (Name)
            {
                case "MinLineLen":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, txtMinLineLen.Text, string.Empty, string.Empty);
                    break;
                case "RelMaxLen":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, txtRelMaxLen.Text, string.Empty, string.Empty);
                    break;
                case "DataCheckDivisions":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, txtDCDivisions.Text, string.Empty, string.Empty);
                    break;
                case "TemperatureSwitch":
                    // Check boxes are saved as the text of Convert.ToString(bool), which is "True"
                    // or "False".
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(cbTemperatureSwitch.Checked), string.Empty, string.Empty);
                    break;
                case "AccentMode":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, txtAccentMode.Text, string.Empty, string.Empty);
                    break;
                case "CenturyYears":
                    // NumericUpDown.Value is a decimal and Convert.ToString formats it with the
                    // current culture, so the decimal separator of a fractional value depends on
                    // the user's locale.
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(nudCenturyYears.Value), string.Empty, string.Empty);
                    break;
                case "ShortLongYears":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(cbShortLongYears.Checked), string.Empty, string.Empty);
                    break;
                case "LinkedHyphenMode":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(cbLinkedHyphenMode.Checked), string.Empty, string.Empty);
                    break;
                case "NonDashChar":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, txtNonDashChar.Text, string.Empty, string.Empty);
                    break;
                case "InapplicableMaxWDistance":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(nudInapplicableMaxWDistance.Value), string.Empty, string.Empty);
                    break;
                case "InlistFormat":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(nudInlistFormat.Value), string.Empty, string.Empty);
                    break;
                case "InlistMinItems":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, Convert.ToString(nudInlistMinItems.Value), string.Empty, string.Empty);
                    break;
                case "PunctuationASign":
                    st = presenter.SaveFineTuning(CheckId, CheckName, Name, txtASign.Text, string.Empty, string.Empty);
                    break;
                default:
                    // An unrecognised name becomes a Warning failure with the name appended to the
                    // message. Nothing is sent to the presenter in that case.
                    st = new Failure(Strings.MSG_UNKNOWNFINETUNING + Name, FailureType.Warning);
                    break;
            }

            st.Match
                (
                    stylefinetuning =>
                    {
                    },
                    failure =>
                    {
                    }
                );
        }

        /// <summary>
        /// Finds the first row of the active table whose ItemName equals the search box text,
        /// ignoring case. It returns null if none matches, including when the box is empty and no
        /// row has an empty name.
        /// </summary>
        private DataRow GetCurrentDataRow()
        {
            var txt = txtFindStyle.Text;
            DataRow foundRow = null;

            foreach (DataRow dr in GetCurrentTable().Rows)
            {
                if (dr[Fields.ItemName].ToString().ToLower() == txt.ToLower())
                {
                    foundRow = dr;
                    break;
                }
            }
            return foundRow;
        }

        /// <summary>
        /// Searches dtItalics rather than the active table. The comparison is delegated to
        /// IsPrefixValuesSame, applied to a quoted form of the search text.
        /// </summary>
        private DataRow GetCurrentPrefixRow()
        {
            DataRow foundRow = null;

            var searchStr = txtFindStyle.Text;

            foreach (DataRow dr in dtItalics.Rows)
            {
                // Text without any double quote is trimmed and wrapped in quotes, so  pre  becomes
                // "pre". Text that already contains a quote is left as typed. After the first pass
                // the string holds quotes, so it is never wrapped twice.
                if (searchStr.IndexOf("\"") == -1)
                {
                    searchStr = "\"" + searchStr.Trim() + "\"";
                }
                if (IsPrefixValuesSame(dr[Fields.ItemName].ToString(), searchStr))
                {
                    foundRow = dr;
                    break;
                }
            }
            return foundRow;
        }

        /// <summary>
        /// The "as" cast gives null both when nothing is selected and when the selected item is not
        /// a ComboItem, so callers must handle null.
        /// </summary>
        private ComboItem GetSelectedPreference()
        {
            return cbPreference.SelectedItem as ComboItem;
        }

        /// <summary>
        /// Deletion runs only if VerifyEntry accepts the clicked button's state. The work itself is
        /// wrapped in CursorWait.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (VerifyEntry(sender))
            {
                this.CursorWait((() => DeleteItem()));
            }
        }

        /// <summary>
        /// Same gate as delete: VerifyEntry must pass before SaveItem runs under CursorWait.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (VerifyEntry(sender))
            {
                this.CursorWait((() => SaveItem()));
            }
        }

        /// <summary>
        /// Resolves the target grid row with the same single-selection-or-current-cell rule as
        /// GetCurentRowNo. It does nothing when neither exists.
        /// </summary>
        private void DeleteItem()
        {
            // process deletion

            bool bOne = GetActiveGrid().SelectedRows.Count == 1;
            DataGridViewRow selectedRow = null;

            if (bOne)
            {
                selectedRow = GetActiveGrid().SelectedRows[0];
            }
            else
            {
                var obj = GetActiveGrid().CurrentCell;
                selectedRow = obj != null ? (GetActiveGrid().Rows[obj.RowIndex]) : null;
            }

            if (selectedRow != null)
            {
                // successful, row is selected
                var newText = selectedRow.Cells[Fields.CheckName].Value.ToString();

                // The check id comes from the editor's own check name via SetArrayNo, not from the
                // row. So every deletion in one editor session targets the same check, and only
                // the name cell varies.
                var CheckId = new CheckId(SetArrayNo(string.Empty));

                // The presenter's result is routed to DeleteSuccessfulAction or
                // DeleteFailedAction, which decide how the grid and user are updated.
                presenter.DeleteFindItem(CheckId, newText)
                         .Match(DeleteSuccessfulAction, DeleteFailedAction);
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Adjusts layout only when the screen DPI is above 96. At 96 DPI the designer sizes are
        /// kept unchanged.
        /// </summary>
        private void PositionDataGridIfNecessary()
        {
            // Base row height in 96-DPI units. ToPx scales it for the current DPI and the result
            // is applied to every grid's row template.
            const int gridHeight = 20;

            if (Utils.DPI > 96)
            {
                this.dgWildcard.RowTemplate.Height = gridHeight.ToPx();
                this.dgPersonalSetting.RowTemplate.Height = gridHeight.ToPx();

                this.dgStyle.RowTemplate.Height = gridHeight.ToPx();
                this.dgStyle2.RowTemplate.Height = gridHeight.ToPx();
                this.dgOption.RowTemplate.Height = gridHeight.ToPx();
                this.dgItalics.RowTemplate.Height = gridHeight.ToPx();
                this.dgSubSuper.RowTemplate.Height = gridHeight.ToPx();

                // Each combo box is resized to match the width of the text box it pairs with, so
                // the two stay aligned after scaling.
                this.cbPersonalFind.Width = this.txtPersonalFindText.Width;
                this.cbResult.Width = this.txtFindText.Width;
                this.cbStylePreference.Width = this.txtFindText.Width;
                this.cbIgnore.Width = this.txtFindText.Width;
                this.cbWildcardReplace.Width = this.txtFindText.Width;
                this.cbFind.Width = this.txtPersonalFind.Width;

                this.cbFineOption.Width = this.txtFine.Width;
                this.cbSearchOption.Width = this.txtSearch.Width;
                this.cbAcronymWords.Width = this.txtAcronyms.Width;
            }
        }

        /// <summary>
        /// Fills cbWildcardMenu with the entries from SpecialMenu in order and makes the box
        /// pick-only.
        /// </summary>
        public void AddWildcardMenu()
        {
            var gl = new GlobalVars.WildcardOptions();
            var entries = gl.SpecialMenu();

            for (var a = 0; a <= entries.GetUpperBound(0); a++)
            {
                this.cbWildcardMenu.Items.Add(entries[a]);
            }

            this.cbWildcardMenu.DropDownStyle = ComboBoxStyle.DropDownList;
            // Selects entry 25 by position, so SpecialMenu must return at least 26 entries. With
            // fewer, setting SelectedIndex throws ArgumentOutOfRangeException.
            this.cbWildcardMenu.SelectedIndex = 25;
        }

        /// <summary>
        /// Configures columns on the given grid by matching each upper-cased header text against
        /// the Strings column constants. This means it depends on the headers still holding their
        /// original text at that point, before the header renames at the end of this method.
        /// </summary>
        private void SetDataGridViewColumns(System.Windows.Forms.DataGridView toSet)
        {
            // In the preference-style modes, the id, style name and notes columns are locked and
            // the preference, comment and note columns are hidden.
            if (GetEditorMode() == EditorMode.CustomPref || GetEditorMode() == EditorMode.CompoundMark
                || GetEditorMode() == EditorMode.Italics || GetEditorMode() == EditorMode.Superscript)
            {
                foreach (DataGridViewColumn dgc in toSet.Columns)
                {
                    string txt = dgc.HeaderText.ToUpper();
                    switch (txt)
                    {
                        case Strings.COL_CHECKID:
                            dgc.ReadOnly = true;
                            break;

                        case Strings.COL_CUSTOMPREF:
                            dgc.Visible = false;
                            break;

                        case Strings.COL_GENPREF:
                            dgc.Visible = false;
                            break;
                        case Strings.COL_STYLEPREF:
                            dgc.Visible = false;
                            break;

                        case Strings.COL_STYLENAME:
                            dgc.ReadOnly = true;

                            break;

                        case Strings.COL_NOTES:
                            dgc.ReadOnly = true;
                            // Notes stay visible only in CustomPref. The three modes listed here
                            // hide the column after making it read-only.
                            if (GetEditorMode() == EditorMode.CompoundMark | GetEditorMode() == EditorMode.Italics | GetEditorMode() == EditorMode.Superscript)
                            {
                                // compound words don't have notes
                                dgc.Visible = false;
                            }

                            break;

                        case Strings.COL_COMMENTS:
                            dgc.Visible = false;
                            break;

                        case Strings.COL_NOTE:
                            dgc.Visible = false;
                            break;
                    }

                    // A read-only editor locks every column regardless of the per-column rules
                    // above.
                    if (this.readOnly)
                    {
                        dgc.ReadOnly = true;
                    }
                }
            }
            else
            {
                // In the find/replace modes, notes are read-only and the general preference,
                // always-replace, comments and note columns are hidden.
                foreach (DataGridViewColumn dgc in toSet.Columns)
                {
                    switch (dgc.HeaderText.ToUpper())
                    {
                        case Strings.COL_NOTES:
                            dgc.ReadOnly = true;
                            if (GetEditorMode() == EditorMode.MarkFindNoStyles)
                            {
                                // In MarkFindNoStyles, the notes column is shown only when the
                                // Solriza setting is on.
                                if (PerfectIt.Properties.Settings.Default.Solriza == false)
                                {
                                    dgc.Visible = false;
                                }
                            }

                            break;

                        case Strings.COL_GENPREF:
                            dgc.Visible = false;
                            break;

                        case Strings.COL_ALWAYSREPLACE:
                            dgc.Visible = false;
                            break;

                        case Strings.COL_COMMENTS:
                            dgc.Visible = false;
                            break;

                        case Strings.COL_NOTE:
                            dgc.Visible = false;
                            break;
                    }

                    // The option column is shown only in MarkFindNoStyles and is hidden in every
                    // other mode that reaches this branch.
                    if (GetEditorMode() != EditorMode.MarkFindNoStyles)
                    {
                        if (dgc.HeaderText.ToUpper() == Strings.COL_OPTION)
                        {
                            dgc.Visible = false;
                        }
                    }

                    if (this.readOnly)
                    {
                        dgc.ReadOnly = true;
                    }
                }
            }

            // Header renames happen after the visibility pass, which matched on the original
            // header text.
            toSet.Columns[Fields.StyleName].HeaderText = Strings.COL_READONLYSTYLENAME;

            // Gives the visible columns mode-specific captions. The same caption constants are
            // reused across modes, but on different fields: AlwaysFindItem and NeverFindItem in
            // the Mark modes, ItemName and ReplaceItem in the preference modes.
            switch (GetEditorMode())
            {
                case EditorMode.MarkNames:
                    toSet.Columns[Fields.AlwaysFindItem].HeaderText = Strings.COL_ALWAYSNEVERREPLACENAMESTEXT;
                    break;

                case EditorMode.Mark:
                case EditorMode.MarkFindNoStyles:
                    toSet.Columns[Fields.AlwaysFindItem].HeaderText = Strings.COL_FINDTEXTTYPO;
                    toSet.Columns[Fields.NeverFindItem].HeaderText = Strings.COL_REPLACEWITHCORRECT;
                    toSet.Columns[Fields.CheckComments].HeaderText = Strings.COL_FOUNDAS;
                    // Only MarkFindNoStyles relabels the notes column, which matches its
                    // Solriza-dependent visibility rule above.
                    if (GetEditorMode() == EditorMode.MarkFindNoStyles)
                        toSet.Columns[Fields.CheckNotes].HeaderText = Strings.COL_PARENTSTYLE;
                    break;

                case EditorMode.CustomPref:
                case EditorMode.Italics:
                case EditorMode.Superscript:
                case EditorMode.CompoundMark:
                    toSet.Columns[Fields.ItemName].HeaderText = Strings.COL_FINDTEXTTYPO;
                    toSet.Columns[Fields.ReplaceItem].HeaderText = Strings.COL_REPLACEWITHCORRECT;
                    toSet.Columns[Fields.CheckComments].HeaderText = Strings.COL_FOUNDAS;
                    break;
            }
        }

        /// <summary>
        /// Populates the grid unless the editor is showing a bespoke group, where bGroup is set.
        /// </summary>
        private void LoadStyleSheet()
        {
            try
            {
                if (!bGroup)
                {
                    PopulateGrid();
                }
                // bLoading is cleared only after a successful load. If PopulateGrid throws, the
                // flag keeps its previous value.
                bLoading = false;
            }
            catch (Exception ex)
            {
                // On any load error the exception is logged, HitError is set for callers to
                // inspect, the user is told which style sheet failed, and the form closes.
                loggingService.LogDebug(ex);
                HitError = true;
                DialogHelper.ShowBox(this, styleSheetName + Strings.MSG_STYLESHEETLOADERROR, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                Close();
            }
        }

        /// <summary>
        /// Maps a check display name to its numeric check id by building a Test for each id from 0
        /// to 60 and comparing its display name. The first match wins.
        /// </summary>
        private int SetArrayNo(string checkName)
        {
            int arrayNo = 0;
            // An empty or null argument means "use this editor's CheckName field", which is how
            // DeleteItem and UpdateDataGridFromChoices call it.
            if (string.IsNullOrEmpty(checkName)) checkName = CheckName;

            for (int i = 0; i < 61; i++)
            {
                var test = new Test(CheckTypes.GetById((CheckId)i), CheckRunTypes.None, string.Empty, spellingService, loggingService);
                if (test.Data.TestType.DisplayName == checkName)
                {
                    arrayNo = i;
                    break;
                }
            }

            // A result of 0 is treated as "not found", so a genuine match at id 0 is handled the
            // same as no match. In that case the editor mode supplies a fixed id: Italics gives
            // 20, Superscript 42, CompoundMark 19, MarkFindNoStyles 7, and any other mode leaves
            // 0.
            if (arrayNo == 0)
            {
                if (GetEditorMode() == EditorMode.Italics) arrayNo = 20;
                else if (GetEditorMode() == EditorMode.Superscript) arrayNo = 42;
                else if (GetEditorMode() == EditorMode.CompoundMark) arrayNo = 19;
                else if (GetEditorMode() == EditorMode.MarkFindNoStyles) arrayNo = 7;
            }

            return arrayNo;
        }
        
        /// <summary>
        /// Rebuilds the option and preference combos for the given mode. bV14 is raised while this
        /// runs and cleared at the end.
        /// </summary>
        private void UpdateDataGridFromChoices(TorvoTor.PerfectIt.Core.DataTypes.EditorMode mode)
        {
           
            bV14 = true;
            if (mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.CustomPref)
            {
                // Both the number and the CheckId come from the same lookup on the editor's
                // CheckName. A result of 0 leaves both combos empty.
                var iCheck = SetArrayNo(string.Empty);
                var CheckId = new CheckId(SetArrayNo(string.Empty));
                this.cbOption.Items.Clear();
                this.cbPreference.Items.Clear();
                if (iCheck > 0)
                {
                    var p = new TorvoTor.PerfectIt.Core.Checks.PunctuationSigns();
                    PopCheckOptions(CheckId);

                    // Check 14 switches the editor into group mode. Its options come from
                    // BespokeOptions for the style named in the current grid row, not from the
                    // standard check options alone.
                    if (iCheck == 14)
                    {
                        this.bGroup = true;

                        var index = GetCurentRowNo().Index;

                        // Reads the ItemName of the current grid row. GetCurentRowNo must
                        // therefore find a row here.
                        var txt = GetActiveGrid().Rows[index].Cells[Fields.ItemName].Value.ToString().ToLower();
                        int StyleIndex = 0;
                        var p2 = new StyleObject();
                        var st = p2.StyleNames();
                        // Finds the style's position in StyleNames, ignoring case. If nothing
                        // matches, the index stays 0, so the first style's bespoke options are
                        // used.
                        for (var a = 0; a <= st.GetUpperBound(0); a++)
                        {
                            if (txt == st[a].ToLower())
                            {
                                StyleIndex = a;
                                break;
                            }
                        }
                        this.groupItems = p.BespokeOptions((CheckId)iCheck, StyleIndex);
                        

                    }
              }
            }
            else if (mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.Italics || mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.Superscript || mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.CompoundMark)
            {
                // These modes have no option list, only preferences. Each mode pairs a fixed
                // preference list with the same fixed check number that SetArrayNo falls back to.
                var iCheck = 0;
                LanguageExt.Lst<CheckPreferenceType> preferences = Lst<CheckPreferenceType>.Empty;
                if (mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.Italics)
                {
                    preferences = CheckPreferenceTypes.ItalicsStylePreferences;
                    iCheck = 20;
                }
                else if (mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.Superscript)
                {
                    preferences = CheckPreferenceTypes.SuperscriptStylePreferences;
                    iCheck = 42;
                }
                else if (mode == TorvoTor.PerfectIt.Core.DataTypes.EditorMode.CompoundMark)
                {
                    preferences = CheckPreferenceTypes.CompoundWordsStylePreferences;
                    iCheck = 19;
                }

                // Only cbPreference is cleared in this branch. cbOption keeps whatever it already
                // holds.
                this.cbPreference.Items.Clear();
                if (iCheck > 0)
                {
                    foreach (var item in preferences)
                    {
                        var comboOption = new ComboItem();
                        // Each combo item stores the preference key as an int, which the Add*
                        // helpers later cast back to CheckPreferenceTypeKey.
                        comboOption.SetKey((int)item.Value.Key);
                        comboOption.SetText(item.Value.Value);
                        var ky = (ComboItem)comboOption;
                        this.cbPreference.Items.Add(ky);
                    }
                }
            }

            // The flag is reset only on normal completion. If an exception escapes earlier, bV14
            // stays true.
            this.bV14 = false;
        }

        /// <summary>
        /// Appends items without clearing either combo first, so the caller must clear them to
        /// avoid duplicates. Every check option goes into cbOption.
        /// </summary>
        private void PopCheckOptions(CheckId id)
        {
            var CheckOptions = id.ToData().CheckOptions.ToArray();
            for (var a = 0; a <= CheckOptions.GetUpperBound(0); a++)
            {
                var Option = CheckOptions[a];
                var comboOption = new ComboItem();
                comboOption.SetKey((int)Option.Key);
                comboOption.SetText(Option.Value);
                var ky = (ComboItem)comboOption;
                this.cbOption.Items.Add(ky);
            }
            // Only the first option's preferences are loaded, so the check must have at least one
            // option. An empty option array throws on CheckOptions[0].
            for (var b = 0; b <= CheckOptions[0].Preferences.Count - 1; b++)
            {
                var pref = CheckOptions[0].Preferences[b];
                var comboPref = new ComboItem();
                comboPref.SetKey((int)pref.Value.Key);
                comboPref.SetText(pref.Value.Value);
                var kPref = (ComboItem)comboPref;
                this.cbPreference.Items.Add(kPref);
            }
        }
        #endregion
    }
}
