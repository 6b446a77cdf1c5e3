/*
 * Builds and updates the view model for a wildcard find-and-replace rules editor. BuildViewModel
 * makes the first model from a style definition and the wildcard checks that the features service
 * offers. SelectRow, DropdownItemSelected and RefreshModel each take the current model and return
 * a new one built from it. Results are Either values, so a missing row or a thrown exception comes
 * back as a Failure.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;

using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.StyleSheetEditor.Helpers.AvailableChecksHelper;
using static TorvoTor.PerfectIt.StyleSheetEditor.Helpers.StyleChoiceItemModelHelper;
using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public static class WildcardPresenter
	{

        public static Either<Failure, WildcardViewModel> BuildViewModel(StyleDefinition style, IFeaturesService featuresService, Option<CheckId> checkId, string findText, string replaceText)
        {

            // Choices marked Ignore are left out of the rules table.
            Func<StyleChoice, bool> includeFilter = m => !m.Ignore;

            var availableChecks = WildcardChecks(featuresService);

            var dataTableRows = TransformToStyleChoiceItems(style, availableChecks, checkId, includeFilter);

            // The new model starts with no dropdown selection, Add disabled and Delete enabled,
            // and it echoes the find and replace text it was given.
            var viewModel = WildcardViewModel.New(
                ChecksDropdownList: GetAvailableChecksAndStyleChoiceGroups(availableChecks, style, true),
                ChecksSelectedItem: None,
                FindText: findText,
                ReplaceText: replaceText,
                IsAddButtonEnabled: false,
                IsDeleteButtonEnabled: true,
                Rules: dataTableRows
            );

            return viewModel;
        }

        public static Either<Failure, WildcardViewModel> SelectRow(WildcardViewModel model, StyleUniqueId uniqueId, CheckId checkId, Option<String> checkOrGroupName)
        {
            // A row matches only when both its unique id and the check id built from its
            // TestNumber agree, so the same style id under another check is not picked.
            var find = model.Rules.Find(m => m.UniqueId == uniqueId && CheckId.New(m.TestNumber) == checkId);

            // A missing row becomes a Left failure, and Bind below then skips building a model.
            var entry = find.ToEither(Failure.New("Requested data row not found"));

            // The form takes the selected row's search and replace text, keeps the list and rules,
            // and turns Delete on.
            var viewModel = entry.Bind<WildcardViewModel>(m =>

                WildcardViewModel.New(

                    model.ChecksDropdownList,
                    FindSelectedItemInDropDown(model.ChecksDropdownList, checkId, checkOrGroupName, m),
                    m.SearchFor,
                    m.ReplaceWith,
                    model.IsAddButtonEnabled,
                    true,
                    model.Rules
                )
            );

            return viewModel;
        }

        /// <summary>
        /// Only the selected item changes; every other field is copied from the current model.
        /// </summary>
        public static Either<Failure, WildcardViewModel> DropdownItemSelected(WildcardViewModel model, Option<(CheckId checkId, object checkOrGroupName)> checkOrGroupName) =>

            WildcardViewModel.New(
                ChecksDropdownList: model.ChecksDropdownList,
                ChecksSelectedItem: checkOrGroupName,
                FindText: model.FindText,
                ReplaceText:  model.ReplaceText,
                IsAddButtonEnabled: model.IsAddButtonEnabled,
                IsDeleteButtonEnabled: model.IsDeleteButtonEnabled,
                Rules: model.Rules
            );

        public static Either<Failure, WildcardViewModel> RefreshModel(WildcardViewModel model, CheckType check, StyleChoiceGroup updatedGroup, StyleChoice updatedChoice)
        {

            try
            {
                var mapStyleChoiceGroups = MapStyleChoiceGroups(check, updatedGroup, updatedChoice);

                // The rules list gets the mapped row back, and its search and replace text also
                // feed the form fields.
                var rulesList = model.Rules.UpdateItem(mapStyleChoiceGroups);

                return model.With
                (
                    ChecksDropdownList: default,
                    ChecksSelectedItem: default,
                    FindText: mapStyleChoiceGroups.SearchFor,
                    ReplaceText: mapStyleChoiceGroups.ReplaceWith,
                    IsAddButtonEnabled: default,
                    IsDeleteButtonEnabled: default,
                    Rules: rulesList
                );
            }
            catch (Exception ex)
            {
                // Any exception from mapping or updating is returned as a Failure, so the caller
                // gets a Left.
                return Failure.New(ex);
            }
        }

	}

}
