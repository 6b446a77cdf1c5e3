// Written new (missing from the first commit): the layout and binding steps the style sheet editor's
// constructor and PopulateScreens (StyleSheetEditor.12.cs) call, written from those calls; and the always-find
// tab's wiring (its add button, its grid's rows saved as edited, as StyleSheetEditor.5.cs's grids do).
using System;
using System.Data;
using System.Windows.Forms;
using LanguageExt;
using TorvoTor.Controls;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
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
            this.cmdAlwaysFindNew.Click += OnAlwaysFindNewClick;
            this.blnLoaded = true;
        }

        /// <summary>
        /// The always-find tab's add button adds a row for the term typed in its search box, under the
        /// check of the rule chosen in the grid; the rule is saved once its replacement is typed in.
        /// </summary>
        private void OnAlwaysFindNewClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtAlwaysFindSearch.Text) || !(this.gridAlwaysFind.CurrentRow?.DataBoundItem is DataRowView chosen))
            {
                return;
            }

            var table = chosen.Row.Table;
            WithoutColumnChangedHandler(table, OnAlwaysFindRowChanged, () =>
            {
                var row = table.NewRow();
                row["TestNumber"] = chosen["TestNumber"];
                row["TestName"] = chosen["TestName"];
                row["UniqueId"] = StyleUniqueId.New();
                row["SearchFor"] = this.txtAlwaysFindSearch.Text;
                row["CaseSensitive"] = false;
                table.Rows.Add(row);
            });
        }

        /// <summary>
        /// An always-find rule edited in the grid is saved under its own unique id.
        /// </summary>
        private void OnAlwaysFindRowChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            var replace = row["ReplaceWith"] as string;
            alwaysFindService.AddOrUpdate(CurrentStyle, (CheckId)(int)row["TestNumber"], SearchTerm.New(row["SearchFor"] as string ?? string.Empty),
                    string.IsNullOrEmpty(replace) ? Option<ReplaceTerm>.None : ReplaceTerm.New(replace), row["CaseSensitive"] as bool? ?? false, row["UniqueId"] as StyleUniqueId)
                .Match(_ => { }, DisplayFailure);
        }

        /// <summary>
        /// Choosing a check in the checks dropdown narrows the checks-to-include grid to it; the
        /// always-find grid's rules save as they are edited.
        /// </summary>
        private void SetUpAlliedControls(ref ExComboBox checksRange, ref DoubleBufferedDataGridView checksGrid, ref DataTable checkOptions, ref DataTable checkRanges)
        {
            if (this.gridAlwaysFind.DataSource is DataTable alwaysFind)
            {
                alwaysFind.ColumnChanged += OnAlwaysFindRowChanged;
            }

            this.cboStyleSheetChecksToInclude.SelectedIndexChanged -= OnChecksToIncludeSelected;
            this.cboStyleSheetChecksToInclude.SelectedIndexChanged += OnChecksToIncludeSelected;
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
