/*
 * Picks out, for each style sheet editor mode, the checks from the feature service's check list
 * that report themselves available in that mode. Every public method is a thin wrapper that passes
 * one fixed EditorMode to the shared private filter, so supporting another mode means adding one
 * wrapper with its enum value.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core;
using LanguageExt;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class AvailableChecksHelper
    {
        /// <summary>
        /// Maps to styleFindReplace, not to a mode named after finding; wrapper names and enum
        /// names differ in several places here, so check the pairing before reusing a wrapper.
        /// </summary>
        public static Lst<CheckType> AlwaysFindChecks(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleFindReplace);
        }

        public static Lst<CheckType> NeverFindChecks(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleExcludeWords);
        }

        public static Lst<CheckType> SettingsChecks(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleSettings);
        }

        public static Lst<CheckType> Prefixes(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.stylePrefixes);
        }

        public static Lst<CheckType> Italics(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleItalics);
        }

        public static Lst<CheckType> Superscript(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleSuperscripts);
        }

        public static Lst<CheckType> WildcardChecks(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleWildcards);
        }

        public static Lst<CheckType> FineTuning(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleFineTuning);
        }

        /// <summary>
        /// Uses styleLocationsToSkip; the method name says sections while the mode says locations.
        /// </summary>
        public static Lst<CheckType> SectionsToSkip(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleLocationsToSkip);
        }

        public static Lst<CheckType> ChecksToInclude(IFeaturesService featuresService)
        {
            return FilterChecksForEditorMode(featuresService, EditorMode.styleChecksToInclude);
        }

        /// <summary>
        /// Reads Features.Checks afresh on every call, so results follow the service's current
        /// features; Where keeps the source order, and Freeze gathers the matches into an immutable
        /// Lst, which is empty when no check accepts the mode.
        /// </summary>
        private static Lst<CheckType> FilterChecksForEditorMode(IFeaturesService featuresService, EditorMode editorMode) =>
            featuresService.Features.Checks
                .Where(t => t.IsAvailableInEditorMode(editorMode))
                .Freeze();
    }
}
