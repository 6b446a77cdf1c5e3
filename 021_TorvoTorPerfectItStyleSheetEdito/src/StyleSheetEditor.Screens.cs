// Written new (missing from the first commit): the layout and binding steps the style sheet editor's
// constructor and PopulateScreens (StyleSheetEditor.Constructor.cs) call, written from those calls; and the wiring of
// the running form's controls to the members of the form's other generations that serve them: each grid's
// table is the one those members write back into, with the column-changed handler they expect, so an edited
// row is saved through StyleSheetEditor.RuleSaves.cs's Save* members; Save is .ControlEvents.cs's save and exit.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanguageExt;
using TorvoTor.Controls;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.Styles.Helpers;
using DataTable = System.Data.DataTable;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor
    {
        /// <summary>
        /// Lays out one mode's tab: a read-only style's grid can't be edited and its add button is off.
        /// </summary>
        private void SetupLayoutForAllSheetModes(EditorMode mode)
        {
            DataGridView grid = null;
            Button addButton = null;
            switch (mode)
            {
                case EditorMode.styleFindReplace: grid = gridAlwaysFind; addButton = cmdAlwaysFindNew; break;
                case EditorMode.styleExcludeWords: grid = gridNeverFind; addButton = cmdNeverFindNew; break;
                case EditorMode.stylePrefixes: grid = gridPhraseToIgnore; addButton = cmdPhraseToIgnoreNew; break;
                case EditorMode.styleItalics: grid = gridItalicWords; addButton = cmdItalicWordNew; break;
                case EditorMode.styleSuperscripts: grid = gridSuperScript; addButton = cmdSuperscriptNew; break;
                case EditorMode.styleWildcards: grid = gridWildcard; addButton = cmdWildcardNew; break;
                case EditorMode.styleChecksToInclude: grid = gridChecksInclude; break;
                case EditorMode.styleLocationsToSkip: grid = gridSectionToSkip; break;
            }

            if (grid != null)
            {
                grid.ReadOnly = this.styleIsReadOnly;
            }

            if (addButton != null)
            {
                FormatButton(addButton, !this.styleIsReadOnly);
            }
        }

        private static void FormatButton(Button button, bool enabled)
        {
            button.Enabled = enabled;
        }

        /// <summary>
        /// The wildcard tab's menu button opens a menu below it, whose item adds a wildcard.
        /// </summary>
        private void AddWildcardMenu()
        {
            var menu = new ContextMenuStrip(this.components);
            menu.Items.Add(this.cmdWildcardNew.Text, null, (s, e) => this.cmdWildcardNew.PerformClick());
            this.cmdWildcardMenu.Click += (s, e) => menu.Show(this.cmdWildcardMenu, 0, this.cmdWildcardMenu.Height);
        }

        /// <summary>
        /// What a read-only style may not do is turned off once the style is shown.
        /// </summary>
        private void SetLoadControlsVisibility(StyleId style)
        {
            this.readOnly.Visible = this.styleIsReadOnly;
            this.chkShowReadOnly.Checked = this.styleIsReadOnly;
            this.cmdSave.Enabled = !this.styleIsReadOnly;
            this.cmdImport.Enabled = !this.styleIsReadOnly;
            this.tbsAreas.Visible = true;
        }

        /// <summary>
        /// The form's own buttons: Close cancels the dialog, Help shows the build-a-style help.
        /// </summary>
        private void itlInit()
        {
            this.cmdClose.Click += (s, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            };
            this.cmdHelp.Click += (s, e) => this.helpDocCaller();
            this.cmdSave.Click += ButtonSaveAndExit_Click;
            this.cmdAlwaysFindNew.Click += (s, e) => AddRuleRow(this.gridAlwaysFind, this.cboAlwaysFindFilter, changingAlways_ColumnChanged, this.txtAlwaysFindSearch.Text);
            this.cmdNeverFindNew.Click += (s, e) => AddRuleRow(this.gridNeverFind, this.cboNeverFindFilter, ChangingExclude_ColumnChanged, null);
            this.cmdWildcardNew.Click += (s, e) => AddRuleRow(this.gridWildcard, this.cboWildcardFilter, ChangingWildcards_ColumnChanged, null);
            this.cmdAlwaysFindRemove.Click += (s, e) => DeleteAction(this.alwaysFindService.Delete, this.alwaysFindTable, changingAlways_ColumnChanged);
            FillCheckChooser(this.cboAlwaysFindFilter, AvailableChecksHelper.AlwaysFindChecks(this.featuresService));
            FillCheckChooser(this.cboNeverFindFilter, AvailableChecksHelper.NeverFindChecks(this.featuresService));
            FillCheckChooser(this.cboWildcardFilter, AvailableChecksHelper.WildcardChecks(this.featuresService));
            this.descriptionTextbox.Leave += (s, e) => SaveStyleDescription();
            this.cmdBrowseLogo.Click += OnBrowseLogoClick;
            this.cmdClearLogo.Click += (s, e) => FetchLogo();
            this.cmdChecksSelectAll.Click += (s, e) => SetEveryCheckToInclude(preferences => preferences.Head());
            this.cmdChecksClearAll.Click += (s, e) => SetEveryCheckToInclude(preferences => preferences.Last());
            this.blnLoaded = true;
        }

        /// <summary>
        /// A tab's check chooser lists its checks, as the other generations' check combos do
        /// (CustomComboBoxItem, read by GetSelectedCheckIdAndGroupValue); the first is chosen.
        /// </summary>
        private static void FillCheckChooser(ComboBox chooser, Lst<CheckType> checks)
        {
            chooser.DropDownStyle = ComboBoxStyle.DropDownList;
            chooser.DisplayMember = nameof(CustomComboBoxItem.Text);
            chooser.Items.AddRange(Enumerable.ToArray(checks.Map(check => (object)(check.Id, (object)check).ToCustomComboBoxItem())));
            chooser.SelectedIndex = chooser.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// A new rule (the add button's, or one typed into the grid's new row) takes its check from the
        /// tab's check chooser (as StyleSheetEditor.ClickHandlers.cs's SaveAlwaysFindStyle does) and a new unique id.
        /// </summary>
        private static void SetNewRuleRow(DataTable table, ComboBox chooser)
        {
            table.TableNewRow += (s, e) =>
            {
                var check = CheckTypes.GetById(chooser.GetSelectedCheckIdAndGroupValue().checkId).IfNone(CheckType.Empty);
                e.Row["TestNumber"] = (int)check.Id;
                e.Row["TestName"] = check.DisplayName.Value;
                e.Row["UniqueId"] = StyleUniqueId.New();
                if (table.Columns.Contains("CaseSensitive")) e.Row["CaseSensitive"] = false;
                if (table.Columns.Contains("IgnoreWord")) e.Row["IgnoreWord"] = true;
            };
        }

        /// <summary>
        /// A tab's add button adds a row for the term typed in its search box (none on the never-find
        /// tab, whose term is typed into the new row) under the check chosen in its chooser; the rule is
        /// saved once the row holds what the rule needs.
        /// </summary>
        private void AddRuleRow(DataGridView grid, ComboBox chooser, DataColumnChangeEventHandler columnChanged, string term)
        {
            if (chooser.SelectedItem == null || (term != null && string.IsNullOrWhiteSpace(term)) || !(grid.DataSource is DataTable table))
            {
                return;
            }

            WithoutColumnChangedHandler(table, columnChanged, () =>
            {
                var row = table.NewRow();
                row["SearchFor"] = term ?? string.Empty;
                table.Rows.Add(row);
            });
        }

        /// <summary>
        /// Browse chooses the style's logo, which is saved to the style (StyleSheetEditor.RowActions.cs's UploadLogo).
        /// </summary>
        private void OnBrowseLogoClick(object sender, EventArgs e)
        {
            if (this.dlgOpenLogo.ShowDialog(this) == DialogResult.OK)
            {
                this.pLogo.Image = new System.Drawing.Bitmap(this.dlgOpenLogo.FileName);
                UploadLogo();
            }
        }

        /// <summary>
        /// Select all includes every check listed (its first include preference), Clear all turns each off
        /// (its last); each row is saved as it changes.
        /// </summary>
        private void SetEveryCheckToInclude(Func<Lst<CheckPreferenceType>, CheckPreferenceType> choose)
        {
            foreach (var row in this.checksToIncludeTable?.DefaultView.Cast<DataRowView>().Select(view => view.Row).ToList() ?? new System.Collections.Generic.List<DataRow>())
            {
                CheckTypes.GetById((CheckId)row["TestNumber"].ToString()).Filter(check => !check.IncludeCheckPreferences.IsEmpty)
                    .IfSome(check => row["TestSelected"] = choose(check.IncludeCheckPreferences).Value.Value);
            }
        }

        /// <summary>
        /// A section to skip (a global setting, one row each) is saved as it is ticked.
        /// </summary>
        private void OnSectionToSkipChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.sectionsToSkipService.UpdateSectionToSkip(CurrentStyle, e.Row["Section"].ToString(), e.Row["Skip"] as bool? ?? false)
                .Match(result => HandleReturnState(result.newStyleState, () => { }), DisplayFailure);
        }

        /// <summary>
        /// Choosing a check in the checks dropdown narrows the checks-to-include grid to it; each grid's
        /// rows save as they are edited.
        /// </summary>
        private void SetUpAlliedControls(ref ExComboBox checksRange, ref DoubleBufferedDataGridView checksGrid, ref DataTable checkOptions, ref DataTable checkRanges)
        {
            this.alwaysFindTable = this.gridAlwaysFind.DataSource as DataTable;
            SubscribeColumnChanged(this.alwaysFindTable, changingAlways_ColumnChanged);
            this.alwaysFindTable2 = this.gridNeverFind.DataSource as DataTable;
            SubscribeColumnChanged(this.alwaysFindTable2, ChangingExclude_ColumnChanged);
            this.neverFindTable = this.settingsGrid.DataSource as DataTable;
            SubscribeColumnChanged(this.neverFindTable, ChangingStyleSettings_ColumnChanged);
            this.checksToIncludeTable = this.gridChecksInclude.DataSource as DataTable;
            SubscribeColumnChanged(this.checksToIncludeTable, def_StyleValueChanged);
            SubscribeColumnChanged(this.gridSectionToSkip.DataSource as DataTable, OnSectionToSkipChanged);
            this.prefixesTable = this.gridPhraseToIgnore.DataSource as DataTable;
            SubscribeColumnChanged(this.prefixesTable, changingPrefixes_ColumnChanged);
            this.italicsTable = this.gridItalicWords.DataSource as DataTable;
            SubscribeColumnChanged(this.italicsTable, changingItalics_ColumnChanged);
            this.sectionsToSkipTable = this.gridSuperScript.DataSource as DataTable;
            SubscribeColumnChanged(this.sectionsToSkipTable, changingSuperscripts_ColumnChanged);
            this.superscriptTable = this.gridWildcard.DataSource as DataTable;
            SubscribeColumnChanged(this.superscriptTable, ChangingWildcards_ColumnChanged);
            SetNewRuleRow(this.alwaysFindTable, this.cboAlwaysFindFilter);
            SetNewRuleRow(this.alwaysFindTable2, this.cboNeverFindFilter);
            SetNewRuleRow(this.superscriptTable, this.cboWildcardFilter);

            // The details tab shows the style's description and logo as StyleSheetEditor.RowActions.cs's
            // DisplayCheckResult does, into the running form's boxes.
            this.descriptionTextbox = this.txtDescription.Controls.OfType<TextBox>().Single();
            this.styleIconPictureBox = this.pLogo;
            this.btnRemoveStyleIcon = this.cmdClearLogo;
            this.styleService.GetStyleAsEither(CurrentStyle).Bind(style => StyleDetailsService.BuildViewModel(style))
                .Match(details => DisplayCheckResult(details, null), DisplayFailure);

            this.cboStyleSheetChecksToInclude.SelectedIndexChanged -= OnChecksToIncludeSelected;
            this.cboStyleSheetChecksToInclude.SelectedIndexChanged += OnChecksToIncludeSelected;
            SetIncludeChooser(this.gridChecksInclude);
        }

        /// <summary>
        /// A check's include choice (TestSelected, the preference's text) is chosen in its cell among the
        /// check's include preferences, as the tab's choosers list theirs, rather than typed. Mono's grid remakes its
        /// rows (the list narrowed or widened, a row added) with no DataBindingComplete, so a cell is also filled as its
        /// edit begins, before the drop-down takes the cell's items.
        /// </summary>
        private void SetIncludeChooser(DataGridView grid)
        {
            if (grid.Columns["TestSelected"] is DataGridViewTextBoxColumn typed)
            {
                var index = typed.Index;
                grid.Columns.RemoveAt(index);
                grid.Columns.Insert(index, new DataGridViewComboBoxColumn { Name = typed.Name, DataPropertyName = typed.DataPropertyName, HeaderText = typed.HeaderText });
            }

            grid.DataBindingComplete -= OnChecksIncludeBound;
            grid.DataBindingComplete += OnChecksIncludeBound;
            grid.CellBeginEdit -= OnChecksIncludeBound;
            grid.CellBeginEdit += OnChecksIncludeBound;
            OnChecksIncludeBound(grid, null);
        }

        private void OnChecksIncludeBound(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in ((DataGridView)sender).Rows)
            {
                if (row.Cells["TestSelected"] is DataGridViewComboBoxCell cell && cell.Items.Count == 0)
                {
                    CheckTypes.GetById((CheckId)$"{row.Cells["TestNumber"].Value}")
                        .IfSome(check => cell.Items.AddRange(Enumerable.ToArray(check.IncludeCheckPreferences.Map(preference => (object)preference.Value.Value))));
                }
            }
        }

        private void OnChecksToIncludeSelected(object sender, EventArgs e)
        {
            if (this.gridChecksInclude.DataSource is DataTable)
            {
                FilterChecksUsingInput(this.gridChecksInclude, this.cboStyleSheetChecksToInclude.SelectedValue as string ?? string.Empty, "TestNumber");
            }
        }

        /// <summary>
        /// Each tab keeps the style whose rules it shows.
        /// </summary>
        private void SetApplyRulesTags(StyleDefinition style)
        {
            foreach (TabPage page in this.tbsAreas.TabPages)
            {
                page.Tag = style;
            }
        }
    }
}
