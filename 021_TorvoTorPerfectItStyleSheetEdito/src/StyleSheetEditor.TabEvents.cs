namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using DataTypes.Legacy;
    using Helpers;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using LanguageExt;
    using Services;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>The of style sheet editor.</summary>
    public partial class StyleSheetEditor : Form
    {
        #region Private Methods
    
        /// <summary>The change tab within style sheet.</summary>
        private void CbxSelectMode_onSelectedIndexChanged()
        {
            // The tab index is cast straight to EditorMode, so the tab order must match the enum
            // values; reordering tabs without reordering the enum selects the wrong mode.
            this.StyleSheetEditMode = (EditorMode)this.tcStyleFilter.SelectedIndex;

            if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.styleFindReplace)
            {
                this.filterResultsValue = string.Empty;
            }
            else if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.stylePrefixes)
            {
                this.filterResultsValue = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords.DisplayName.Value;
            }
            else if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.styleItalics)
            {
                this.filterResultsValue = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Italics.DisplayName.Value;
            }
            else if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.styleSuperscripts)
            {
                this.filterResultsValue = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Superscript.DisplayName.Value;
            }
            else if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.styleLocationsToSkip)
            {
                this.filterResultsValue = string.Empty;
            }
            else if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.styleChecksToInclude)
            {
                this.filterResultsValue = string.Empty;
            }
            else if (this.tcStyleFilter.SelectedIndex == (int)EditorMode.styleDetails)
            {
                this.filterResultsValue = string.Empty;
            }

            // The grid combo box is set before the filter is refreshed, so the refresh works
            // against the columns of the new mode.
            this.SetDataGridCombobox(this.StyleSheetEditMode);

            // This runs after the tab-specific assignments above, so for find-and-replace, exclude
            // words and wildcards the filter value is always replaced by the drop-down text and
            // the earlier assignment has no lasting effect.
            if (this.StyleSheetEditMode == EditorMode.styleFindReplace ||
                this.StyleSheetEditMode == EditorMode.styleExcludeWords ||
                this.StyleSheetEditMode == EditorMode.styleWildcards)
            {
                this.filterResultsValue = this.cbxSelectMode.Text;
                // These three modes filter by the selected check or group in the drop-down, so
                // they refresh through the wildcard filter description instead of the generic
                // result fill.
                this.CursorWait(this.OnChangeWildcardFilterdescription);
            }
            else
            {
                // Other modes fill the results first and then reset the style filter to empty, so
                // no search text from a previous tab stays applied.
                this.CursorWait(this.FillFilterResults);
                this.OnFilterStyleChanged(string.Empty);
            }

            // The drop-down is filled last, after filterResultsValue has its final value for this
            // mode.
            this.FillChecksListDropDown(this.cbxSelectMode, this.StyleSheetEditMode, this.filterResultsValue);
        }

        /// <summary>The find and replace word from.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtFindReplace_FindFrom_onTextChanged(object sender, System.EventArgs e)
        {
            // When the text changes while this box does not hold focus, focus moves to the search
            // box.
            if (!this.txtFindReplace_FindFrom.Focused)
            {
                this.txtSearch.Focus();
            }
        }

        /// <summary>The exclude word from.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtExcludeWord_From_onTextChanged(object sender, System.EventArgs e)
        {
            // The view model is rebuilt with With instead of edited in place, and replaced before
            // validation so the validator sees the text just typed.
            this.NeverFindViewModel = this.NeverFindViewModel.With(NeverFindText: this.txtExcludeWord_From.Text);
            this.CursorWaitForValidation();
        }

        /// <summary>The exclude word exception from.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtExcludeWord_Exception_Text_Changed(object sender, System.EventArgs e)
        {
            this.CursorWaitForValidation();
        }

        /// <summary>The wildcard hidden from text changed.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtWildcard_HiddenFrom_onTextChanged(object sender, System.EventArgs e)
        {
            // The view model is swapped before validation runs, for the same reason as the exclude
            // word handler.
            this.WildcardViewModel = this.WildcardViewModel.With(FindText: this.txtWildcard_HiddenFrom.Text);
            this.CursorWaitForValidation();
        }

        /// <summary>The exclude word replace with.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtExcludeWord_ReplaceWith_onTextChanged(object sender, System.EventArgs e)
        {
            if (!this.txtExcludeWord_ReplaceWith.Focused)
            {
                this.txtSearchSettings.Focus();
            }
        }

        /// <summary>The wildcard hidden to text changed.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtHidden_T_onTextChanged(object sender, System.EventArgs e)
        {
            // This checks the box that raised the event, so focus moves only when that box lacks
            // focus.
            if (!(sender is Control hiddenToBox && hiddenToBox.Focused))
            {
                this.txtSearch.Focus();
            }
        }

        /// <summary>The find and replace word from.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtFindReplace_FindFrom_Leave(object sender, System.EventArgs e)
        {
            // Focus stays put only when it moved on to the paired replace box; any other
            // destination sends it back to the search box.
            if (!this.txtFindReplace_ReplaceWith.Focused)
            {
                this.txtSearch.Focus();
            }
        }

        /// <summary>The find and replace word replace to.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtFindReplace_ReplaceWith_Leave(object sender, System.EventArgs e)
        {
            if (!this.txtWildcard_HiddenFrom.Focused)
            {
                this.txtSearch.Focus();
            }
        }

        /// <summary>The exclude word from leave.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtExcludeWords_From_Leave(object sender, System.EventArgs e)
        {
            // Leaving for the exception box keeps focus; anywhere else returns it to the settings
            // search box.
            if (!this.txtExcludeWord_Exception.Focused)
            {
                this.txtSearchSettings.Focus();
            }
        }

        /// <summary>The add prefix OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnCompoundWords_Add_Click(object sender, System.EventArgs e)
        {
            // GetCustomStyle yields either a result or an error; Match runs exactly one of the two
            // handlers, so no path skips feedback.
            this.GetCustomStyle("").Match(
                this.OnCompoundWordsStyleAdded,
                this.DisplayErrorMessage);
        }

        /// <summary>The update italics button OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnUpdate_Italics_OK_Click(object sender, System.EventArgs e)
        {
            this.GetCustomStyle("").Match(
                this.OnItalicsStyleAdded,
                this.DisplayErrorMessage);
        }

        /// <summary>The update superscript button OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnUpdate_Superscript_OK_Click(object sender, System.EventArgs e)
        {
            // Only the first item of the result tuple is applied here; the failure path has its
            // own handler for this tab.
            this.GetCustomStyle("").Match(
                result => this.ApplyCustomStyleReturnState(result.Item1),
                this.OnSuperscriptStyleFailed);
        }

        /// <summary>The update find replace button OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnUpdate_FindReplace_OK_Click(object sender, System.EventArgs e)
        {
            this.GetCustomStyle("").Match(
                result => this.ApplyCustomStyleReturnState(result.Item1),
                this.OnFindReplaceStyleFailed);
        }

        /// <summary>The update exclude word button OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnUpdate_ExcludeWord_OK_Click(object sender, System.EventArgs e)
        {
            this.GetCustomStyle("").Match(
                this.OnExcludeWordStyleAdded,
                this.OnExcludeWordStyleFailed);
        }

        /// <summary>The update word clause button OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnUpdate_WordSentence_OK_Click(object sender, System.EventArgs e)
        {
            // The skip list is updated from the current style and the typed text; success and
            // failure each go to their own handler.
            this.sectionsToSkipService.UpdateStylesToSkip(this.CurrentStyle, this.txtN_WordsToSkip.Text).Match(
                this.OnWordsToSkipUpdated,
                this.OnWordsToSkipFailed);
        }

        /// <summary>The update details button OK.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void BtnUpdate_Details_OK_Click(object sender, System.EventArgs e)
        {
            this.UpdateDetails();
        }

        /// <summary>The search text changed.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtSearch_TextChanged(object sender, System.EventArgs e)
        {
            this.SearchInGrid(sender);
        }

        /// <summary>The search key down.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Return triggers the search; Return with a modifier gives different
            // KeyData and is ignored.
            if (e.KeyData == Keys.Return)
            {
                this.SearchInGrid(sender);
            }
        }

        /// <summary>The search within the grid of the current mode.</summary>
        /// <param name="sender">The search text box.</param>
        private void SearchInGrid(object sender)
        {
            var textBox = sender as TextBox;
            // Empty or whitespace-only text, or a sender that is not a TextBox, clears the filter
            // instead of applying one.
            if (textBox != null && !string.IsNullOrWhiteSpace(textBox.Text))
            {
                string checkName = this.GetSearchCheckName(this.StyleSheetEditMode);
                this.ApplySearchFilter(this.StyleSheetEditMode, textBox.Text, checkName);
                // Return here so the clear below runs only when there is no usable search text.
                return;
            }

            this.ClearSearchFilter(this.StyleSheetEditMode);
        }

        /// <summary>The check name to search within.</summary>
        /// <param name="mode">The editor mode.</param>
        /// <returns>The display name of the check.</returns>
        private string GetSearchCheckName(EditorMode mode)
        {
            string checkName = string.Empty;
            switch (mode)
            {
                case EditorMode.styleFindReplace:
                case EditorMode.styleExcludeWords:
                case EditorMode.styleWildcards:
                    var (checkId, group) = this.cbxSelectMode.GetSelectedCheckIdAndGroupValue();
                    // With no group selected, the check is looked up by id and an unknown id falls
                    // back to CheckType.Empty; with a group, the indented group name is used so it
                    // matches the group rows as they are shown.
                    checkName = group == null
                        ? TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.GetById(checkId).IfNone(CheckType.Empty).DisplayName.Value
                        : CustomComboBoxItemExtensions.AddIndentationToStart(group);
                    break;
                case EditorMode.styleSettings:
                    // The settings mode looks up the check by the drop-down's display text; an
                    // unmatched name gives the empty check's display name.
                    checkName = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.GetByDisplayName(this.cbxSelectMode.Text).IfNone(CheckType.Empty).DisplayName.Value;
                    break;
                case EditorMode.stylePrefixes:
                    checkName = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords.DisplayName.Value;
                    break;
                case EditorMode.styleItalics:
                    checkName = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Italics.DisplayName.Value;
                    break;
                case EditorMode.styleSuperscripts:
                    checkName = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Superscript.DisplayName.Value;
                    break;
                case EditorMode.styleDetails:
                case EditorMode.styleFineTuning:
                case EditorMode.styleLocationsToSkip:
                case EditorMode.styleChecksToInclude:
                    // These modes search without a check name, so the returned value stays empty.
                    break;
            }

            return checkName;
        }

        /// <summary>The filter of the grid by the search text.</summary>
        /// <param name="mode">The editor mode.</param>
        /// <param name="searchText">The search text.</param>
        /// <param name="checkName">The check name.</param>
        private void ApplySearchFilter(EditorMode mode, string searchText, string checkName)
        {
            Option<DataGridView> grid = this.GetDataGridForMode(mode);
            // The query is built before the try block, so only failures while setting RowFilter,
            // such as a filter expression DataTable cannot parse, are caught and shown.
            string query = SearchService.SearchQueryBuilder(mode, searchText, checkName);
            try
            {
                grid.IfSome(view =>
                {
                    // Grids not bound to a DataTable are left unfiltered, with no error.
                    var table = view.DataSource as DataTable;
                    if (table != null)
                    {
                        // The filter is set on the table's DefaultView, so rows are hidden from
                        // the grid but the underlying table keeps all of them.
                        table.DefaultView.RowFilter = query;
                    }
                });
            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowBox(this, ex.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>The clear of the grid filter.</summary>
        /// <param name="mode">The editor mode.</param>
        private void ClearSearchFilter(EditorMode mode)
        {
            Option<DataGridView> grid = this.GetDataGridForMode(mode);
            grid.IfSome(view =>
            {
                var table = view.DataSource as DataTable;
                if (table != null)
                {
                    // An empty RowFilter shows every row again.
                    table.DefaultView.RowFilter = string.Empty;
                }
            });
        }

        /// <summary>The grid of the editor mode.</summary>
        /// <param name="mode">The editor mode.</param>
        /// <returns>The grid, if the mode has one.</returns>
        private Option<DataGridView> GetDataGridForMode(EditorMode mode)
        {
            // Modes without a case here leave grid null, and the conversion to Option then gives
            // None, so callers do nothing for those modes.
            DataGridView grid = null;
            switch (mode)
            {
                case EditorMode.styleFindReplace:
                    grid = this.dgvwFindReplace;
                    break;
                case EditorMode.styleExcludeWords:
                    grid = this.dgvwExcludeWords;
                    break;
                case EditorMode.styleSettings:
                    grid = this.dgvwSettings;
                    break;
                case EditorMode.stylePrefixes:
                    grid = this.dgvwPrefixes;
                    break;
                case EditorMode.styleItalics:
                    grid = this.dgvwItalics;
                    break;
                case EditorMode.styleSuperscripts:
                    grid = this.dgvwSuperscripts;
                    break;
                case EditorMode.styleWildcards:
                    grid = this.dgvwWildcards;
                    break;
                case EditorMode.styleChecksToInclude:
                    grid = this.dgvwChecksToInclude;
                    break;
            }

            return grid;
        }

        /// <summary>The search information box.</summary>
        /// <param name="sender">The sender target</param>
        /// <param name="e">The event parameter.</param>
        private void PbxInfromation_Click(object sender, System.EventArgs e)
        {
            DialogHelper.ShowBox(this, this.lblN_PressEnterToSearch.Text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; on the finalizer path
            // only the base class cleanup runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

    }
}
