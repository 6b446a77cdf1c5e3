// Written new (missing from the first commit): the factory StyleSheetEditor.LiveSearch.cs calls to save the
// preference and instructions of an included check, written from those calls.
using System;
using LanguageExt;
using TorvoTor.Controls;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    /// <summary>
    /// Saves an included check's preference through a checks-to-include service over the given
    /// style repository, readying the style for editing with the given preparer.
    /// </summary>
    public static class LiveCheckStringsCon
    {
        /// <summary>
        /// The combo item's value is the preference key in the check's own include preferences.
        /// </summary>
        public static Either<Failure, (CustomStyleReturnState, StyleFineTuning)> CreateCustomCheck(
            StyleId styleId,
            IStyleReaderWriterService repository,
            CheckId checkId,
            StyleUniqueId uniqueId,
            StyleInstructions instructions,
            CustomComboBoxItemInt preferenceItem,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer)
        {
            var checkType = CheckTypes.GetById(checkId).IfNone(CheckType.Empty);
            var preference = checkType.IncludeCheckPreferences.FromKey(CheckPreferenceTypeKey.New(preferenceItem.Value));

            return new ChecksToIncludeService(repository, preparer).AddOrUpdate(styleId, checkId, uniqueId, preference, instructions);
        }

        /// <summary>
        /// The preference is found again by its text in the check's own include preferences, whose
        /// keys differ between two- and three-way checks.
        /// </summary>
        public static Either<Failure, (CustomStyleReturnState, StyleFineTuning)> CreateCustomCheck(
            StyleId styleId,
            IStyleReaderWriterService repository,
            CheckId checkId,
            StyleUniqueId uniqueId,
            CheckPreferenceType preference,
            Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> preparer)
        {
            var checkType = CheckTypes.GetById(checkId).IfNone(CheckType.Empty);
            var checkPreference = checkType.IncludeCheckPreferences.FromValue(preference.Value.Value);

            return new ChecksToIncludeService(repository, preparer).AddOrUpdate(styleId, checkId, uniqueId, checkPreference);
        }
    }
}
