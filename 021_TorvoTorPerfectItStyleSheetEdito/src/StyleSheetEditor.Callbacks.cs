/*
 * Partial StyleSheetEditor form members that act as callbacks and small handlers. Refresh hooks
 * forward to save routines, failure handlers send a Failure to DisplayError, and success handlers
 * pass the returned state to SetComponentData or ShowStyleDetails. The description and logo are
 * saved through styleDetailsService.Update only when the edited value differs from the loaded
 * model. Each save then refreshes the title and shows a balloon. Fine tuning runs BindFineTuning,
 * then chains ExtendCustomTuningBind calls keyed by resource strings, and the first Left stops the
 * chain.
 */
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StyleItemViewModel = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : System.Windows.Forms.Form
    {   
        /// <summary>
        /// Adds the item as given to the check option dropdown, with no check for an item already
        /// present.
        /// </summary>
        private void AddCheckItem(CustomComboBoxItemInt m)
        {
            checkOptionDropdown.Items.Add(m);
        } 

        private void ShowSelectedCheck(ComboBox m)
        {
            var f = m;
            // Acts only when NeverFindViewModel has a selected check; with None, the combo box
            // text and currentCheckName keep their previous values.
            NeverFindViewModel.ChecksSelectedItem.IfSome(x => {
                f.Text = x.ToCustomComboBoxItem().Text;
                currentCheckName = f.Text;
            });
        }

        /// <summary>
        /// Each Refresh method in this group does nothing but call the single save routine named in
        /// its body.
        /// </summary>
        private void RefreshCheckList() {
            SaveAlwaysFindStyle();
        }

        private void RefreshStyleList() {
            SaveNeverFindStyle();
        }

        private void RefreshWildcardList() {
            SaveWildcardFromSelection();
        }

        private void RefreshNeverFindList() {
            SavePrefixesPreference();
        }

        private void RefreshAlwaysFindList() {
            SaveItalicsPreference();
        }

        /// <summary>
        /// Reads the check id, unique id, instructions and preference value from the row's cells,
        /// then saves them under the currently selected value type while a wait cursor is shown.
        /// </summary>
        private void SaveGridRowPreference(DataGridViewRow row)
        {
            var checkId = (CheckId)row.CheckId().ToValue();
            // A unique id that does not parse falls back to StyleUniqueId.Empty instead of
            // failing.
            var pluginId = GuidHelper.Parse(row.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
            var instructions = StyleInstructions.New(row.StyleInstructions().ToValue());
            var groupName = row.PreferenceValue().ToValue();
            // item.Value becomes the preference type key, so a value type must be selected before
            // this row is saved.
            var item = GetSelectedValueType();
            FormExtension.CursorWait(this, () =>
            {
                SaveSuperscriptOption(checkId, CheckPreferenceTypeKey.New(item.Value), groupName, pluginId, instructions, null);
            });
        }

        private void RefreshPreferenceList() {
            SaveSuperscriptPreference();
        }

        /// <summary>
        /// Every failure handler in this group goes to DisplayError; success handlers keep only the
        /// return state (Item1) and drop the rest of the tuple.
        /// </summary>
        private void ShowFailure(Failure m) => DisplayError(m);
        private void OnChoiceStyleReturned((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) m) => SetComponentData(m.Item1);
        private void ShowStyleFailure(Failure m) => DisplayError(m);
        private void OnCustomStyleReturned((CustomStyleReturnState, StyleCustomOption) m) => SetComponentData(m.Item1);
        private void OnCustomStyleRefreshed((CustomStyleReturnState, StyleCustomOption) m) => SetComponentData(m.Item1);
        private void OnChoiceStyleRefreshed((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) m) => SetComponentData(m.Item1);
        private void ShowLogoFailure(Failure m) => DisplayError(m);
        private void OnCustomStyleSaved((CustomStyleReturnState, StyleCustomOption) m) => SetComponentData(m.Item1);
        private void ShowDetailsFailure(Failure m) => DisplayError(m);

        /// <summary>
        /// Row deletion is wired to alwaysFindService.Delete, and the grid is disabled while the
        /// table has zero rows.
        /// </summary>
        private void ConfigureAlwaysFindGrid()
        {
            ConfigureDataGrid(alwaysFindService.Delete, alwaysFindTable, DataGridView_CurrentCellChangedAddAlways);
            alwaysFindGrid.Enabled = alwaysFindTable.Rows.Count > 0;
        }

        private void ConfigureNeverFindGrid()
        {
            // The table used here is alwaysFindTable2, paired with neverFindService.Delete, and
            // excludeWordsGrid follows the same empty-table rule.
            ConfigureDataGrid(neverFindService.Delete, alwaysFindTable2, DataGridView_CurrentCellChangedAddNever);
            excludeWordsGrid.Enabled = alwaysFindTable2.Rows.Count > 0;
        }

        private void ConfigureWildcardGrid()
        {
            // The wildcard grid is configured with superscriptTable as its data and
            // wildcardService.Delete for removal.
            ConfigureDataGrid(wildcardService.Delete, superscriptTable, DataGridView_CurrentCellChangedAddWildcard);
            wildcardGrid.Enabled = superscriptTable.Rows.Count > 0;
        }

        /// <summary>
        /// On success, ShowStyleDetails receives ReloadStyleSheet as its follow-up action, which
        /// refreshes the title and shows a balloon.
        /// </summary>
        private void OnDetailsSaved((CustomStyleReturnState, StyleDetailsViewModel) m) => ShowStyleDetails(m, new Action(ReloadStyleSheet));
        private void ReloadStyleSheet() => SaveTitleAndShowBalloon(this);
        private void ShowSaveFailure(Failure m) => DisplayError(m);

        private void SaveDescription()
        {
            // If the text is unchanged from the loaded model's description, no service call is
            // made.
            var value = StyleDescription.New(aboutVersionBox.Text);

            if (value != StyleDetailsModel.Description) {
                // Only the description argument carries a value; Right shows the updated details
                // and then runs ReloadStyleSheetAfterDescription, and Left goes to DisplayError.
                styleDetailsService
                    .Update(CurrentStyle, null, value, null)
                    .Match(
                        x => ShowStyleDetails(x, new Action(ReloadStyleSheetAfterDescription)),
                        x => DisplayError(x)
                    );
            }
        }

        private void ReloadStyleSheetAfterDescription() => SaveTitleAndShowBalloon(this);

        private void SaveLogo()
        {
            // The cast gives null when the picture box has no image or holds an image that is not
            // a Bitmap.
            var bitmap = logoPictureBox.Image as Bitmap;
            // First skip: the picture box still shows the bitmap held in logoBitmap.
            if (GraphicHelpers.IsEqual(bitmap, logoBitmap) == false) {

                // Second skip: the model's stored logo already equals the bitmap; a model with no
                // logo counts as different.
                if (StyleDetailsModel.Logo.Match(
                    x => GraphicHelpers.IsEqual(x, bitmap),
                    () => false) == false) {
                    // A null bitmap gives a null Seq, so removing the image sends no update; only
                    // a non-null bitmap is converted to bytes and saved.
                    Seq<byte>? result = bitmap == null ? null : GraphicHelpers.ToSeq(bitmap);
                    if (result.HasValue) {
                        styleDetailsService
                            .Update(CurrentStyle, null, null, BrandingImage.New(result.Value))
                            .Match(OnLogoSaved, ShowLogoSaveFailure);
                    }
                }
            }
        }

        private void OnLogoSaved((CustomStyleReturnState, StyleDetailsViewModel) m) => ShowStyleDetails(m, () => SaveTitleAndShowBalloon(this));

        private void ShowLogoSaveFailure(Failure m) => DisplayError(m);

        /// <summary>
        /// Runs BindFineTuning on the items, then threads an Either through a fixed sequence of
        /// ExtendCustomTuningBind calls, each keyed by a resource string. Bind runs the next step
        /// only on Right, so the first Failure is returned and every later step is skipped. No step
        /// reads the previous tuple; only the success of the earlier steps matters. The final
        /// result is whatever the last step returns.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> BuildFineTuning(IEnumerable<StyleItemViewModel> m)
        {
            BindFineTuning(m);
            var result = ExtendCustomTuningBind(ResourceStrings.GetString(-1980920771));
            result = result.Bind(ApplyFineTuningStep1);
            result = result.Bind(ApplyFineTuningStep2);
            result = result.Bind(ApplyFineTuningStep3);
            result = result.Bind(ApplyFineTuningStep4);
            result = result.Bind(x => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908275)));
            result = result.Bind(x => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908211)));
            result = result.Bind(ApplyFineTuningStep5);
            result = result.Bind(ApplyFineTuningStep6);
            result = result.Bind(x => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908361)));
            result = result.Bind(x => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908541)));
            result = result.Bind(ApplyFineTuningStep7);
            return result.Bind(ApplyFineTuningStep8);
        }

        /// <summary>
        /// Each ApplyFineTuningStep method discards its input and calls ExtendCustomTuningBind with
        /// one resource string, which gives it the shape Bind needs as a continuation.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep1((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908515));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep2((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980920668));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep3((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980920600));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep4((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908243));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep5((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980920637));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep6((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908292));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep7((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908506));
        private Either<Failure, (CustomStyleReturnState, StyleFineTuning)> ApplyFineTuningStep8((CustomStyleReturnState, StyleFineTuning) m) => ExtendCustomTuningBind(ResourceStrings.GetString(-1980908185));

        private void ShowFineTuningFailure(Failure m) => DisplayError(m);

        /// <summary>
        /// Fetches the style items for the definition's Id with null as the third argument, and on
        /// success keeps only the first tuple element; a Left passes through Map unchanged.
        /// </summary>
        private Either<Failure, IEnumerable<StyleItemViewModel>> FetchStyleItemsForDefinition(StyleDefinition m)
        {
            var result = StyleSheetEditorPresenterUtilities.FetchStyleItems(styleReaderWriterService, m.Id, null);
            return result.Map(x => x.Item1);
        }
    }
}
