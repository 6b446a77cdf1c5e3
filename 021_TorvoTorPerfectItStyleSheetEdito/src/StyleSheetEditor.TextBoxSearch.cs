using System;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using Legacy = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
  public partial class StyleSheetEditor : Form
  {
    private void OnStylesToSkipClicked(object m, EventArgs s)
    {
      sectionsToSkipService.UpdateStylesToSkip(
             CurrentStyle,
             pathTextBox.Text).Match(
                (y) => UpdateUi(y.Item1),
                (failure) => ShowFailure(failure));
      }

    private void OnRefreshClicked2(object m, EventArgs s)
    {
      RefreshCurrentStyle();
    }

    private void OnValueTextBoxLeave(object m, EventArgs s)
    {
      // Modified is set by user edits, so leaving the box without a change does not save.
      if (aboutVersionBox.Modified)
      {
        SaveDescription();
      }
    }

    private void OnTextBoxLeave(object m, EventArgs s)
    {
      CommitTextBox(m);
    }

    private void OnTextBoxKeyDown(object m, KeyEventArgs s)
    {
      // KeyData includes modifier keys, so only an unmodified Return commits; Shift+Return and the
      // like do not.
      if (s.KeyData.Equals(Keys.Return))
      {
        CommitTextBox(m);
      }
    }

    private void CommitTextBox(object m)
    {
      // Only a TextBox sender with non-blank text runs a search. Blank text or any other sender
      // clears the filter on the current mode's grid instead.
      if (m is TextBox textBox &&
          !string.IsNullOrWhiteSpace(textBox.Text))
      {
        var styleChoice = GetModeDisplayName(StyleSheetEditMode);
        RunSearch(StyleSheetEditMode, textBox.Text, styleChoice);
        return;
      }

      ResetGrid(StyleSheetEditMode);
    }

    /// <summary>
    /// Modes not listed here, such as styleChecksToInclude, get an empty display name.
    /// </summary>
    private string GetModeDisplayName(Legacy.EditorMode currentEditMode)
    {
      var styleChoice = string.Empty;

      switch (currentEditMode)
      {
        case Legacy.EditorMode.styleFindReplace:
        case Legacy.EditorMode.styleExcludeWords:
        case Legacy.EditorMode.styleWildcards:
          {
            var (selectedCheckId, selectedGroupValue) = checkComboBox.GetSelectedCheckIdAndGroupValue();

              // A selected group takes precedence over the check. An unknown check id falls back
              // to the empty check type's name.
              styleChoice = selectedGroupValue == null ?
              CheckTypes.GetById(selectedCheckId).IfNone(CheckType.Empty).DisplayName.Value :
              CustomComboBoxItemExtensions.AddIndentationToStart(selectedGroupValue);

            break;
          }
        case Legacy.EditorMode.styleSettings:
          styleChoice = CheckTypes.GetByDisplayName(checkComboBox.Text).IfNone(CheckType.Empty).DisplayName.Value;
          break;
        case Legacy.EditorMode.stylePrefixes:
          styleChoice = CheckTypes.CompoundWords.DisplayName.Value;
          break;
        case Legacy.EditorMode.styleItalics:
          styleChoice = CheckTypes.Italics.DisplayName.Value;
          break;
        case Legacy.EditorMode.styleSuperscripts:
          styleChoice = CheckTypes.Superscript.DisplayName.Value;
          break;
      }

      return styleChoice;
    }

    private void RunSearch(Legacy.EditorMode currentEditMode, string searchTarget, string styleChoice)
    {
      var rowFilterBinder = new RowFilterBinder();
      var dataGridView = GetGridForMode(currentEditMode);
      rowFilterBinder.RowFilter = SearchService.SearchQueryBuilder(currentEditMode, searchTarget, styleChoice);
      // Only applying the filter is guarded. A failure there is shown in a box rather than
      // escaping the event handler.
      try
      {
        dataGridView.IfSome(rowFilterBinder.ApplyRowFilter);
      }
      catch (Exception ex)
      {
        DialogHelper.ShowBox(this, ex.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
      }
    }

    private void ResetGrid(Legacy.EditorMode currentEditMode)
    {
      var dataGridView = GetGridForMode(currentEditMode);
      dataGridView.IfSome(DelegateCache.Instance.ClearRowFilter);
    }

    /// <summary>
    /// Modes without a grid leave the variable null, which converts to None, so searching or
    /// resetting in those modes does nothing.
    /// </summary>
    private Option<DataGridView> GetGridForMode(Legacy.EditorMode editMode)
    {
      DataGridView searchDataGridView = null;

      switch (editMode)
      {
        case Legacy.EditorMode.styleFindReplace:
          searchDataGridView = alwaysFindGrid;
          break;

        case Legacy.EditorMode.styleExcludeWords:
          searchDataGridView = excludeWordsGrid;
          break;

        case Legacy.EditorMode.styleSettings:
          searchDataGridView = settingsGrid;
          break;

        case Legacy.EditorMode.stylePrefixes:
          searchDataGridView = prefixesGrid;
          break;

        case Legacy.EditorMode.styleItalics:
          searchDataGridView = checkGrid;
          break;

        case Legacy.EditorMode.styleSuperscripts:
          searchDataGridView = superscriptsGrid;
          break;

        case Legacy.EditorMode.styleWildcards:
          searchDataGridView = wildcardGrid;
          break;

        case Legacy.EditorMode.styleChecksToInclude:
          searchDataGridView = checksToIncludeGrid;
          break;
      }

      return searchDataGridView;
    }
    private void OnIgnoreTableFiguresChanged(object sender, EventArgs e)
    {
      var key = GlobalSettingsKeys.IgnoreTableBoxFigureTitles;
      var tableContentsKey = CheckOptionTypes.GlobalSettingsStyleOptions[key.Value].Value;
      sectionsToSkipService.UpdateSectionToSkip(
             CurrentStyle,
             tableContentsKey,
             ignoreTableBoxFigureTitlesCheckBox.Checked).Match(
                ApplyGlobalSettingResult6,
                ShowFailure);
      }

    private void OnUpgradeParentClicked(object m, EventArgs s)
    {
      var upgradeContext = new ParentUpgradeContext { Editor = this };
      Cursor.Current = Cursors.WaitCursor;
      upgradeContext.StyleId = StyleDetailsModel.Style.Id.IncrementEdition();

      var updatedParent =
        StyleDetailsService.UpgradeParentStyle(
          styleReaderWriterService,
          upgradeContext.Combine,
          StyleDetailsModel.Style);

      // The combined style already carries the new edition's id, the one AddStyle saves and Refresh
      // shows; a failure passes unchanged to ShowFailure.
      var updatedStyle = updatedParent;

      updatedStyle.Bind(upgradeContext.AddStyle).Match(
                upgradeContext.Refresh,
                ShowFailure);
      Cursor.Current = Cursors.Default;
    }

    private void OnHelpClicked(object m, EventArgs s)
    {
      DialogHelper.ShowBox(
        this,
        importLabel.Text,
        ResourceStrings.GetString(-1980915576),
        MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk);
    }

    // Repeat of Dispose: the copy in StyleSheetEditor.TabEvents.cs is built; this one stays out.
#if PIT_REPEAT
    protected override void Dispose(bool disposing)
    {
      // components stays null when the designer created no components.
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }
#endif
  }
}
