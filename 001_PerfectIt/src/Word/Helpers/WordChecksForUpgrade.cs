/*
 * Keeps two fixed lists of check types named for versions three and four. Both are static readonly
 * sequences built once, when the class is first touched. The lists differ by one entry: the four
 * list adds the Ellipses check after OpenBrackets, taken from its own class rather than from
 * CheckTypes. Neither list includes Contractions, which WordFeatures.availableChecks offers.
 * Nothing in the class reads or changes them, so they are plain public data.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.Word.Helpers
{
    /// <summary>
    /// Static and stateless apart from the two lists, with no constructor or method defined.
    /// </summary>
    public static class WordChecksForUpgrade
    {

        /// <summary>
        /// Holds 37 checks, matching WordFeaturesService.defaultChecks in members and order once
        /// the Ellipses check is removed. For example, defaultChecks runs Superscript, Ellipses,
        /// OxfordComma, while this list runs Superscript, OxfordComma.
        /// </summary>
        public static readonly Seq<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> VersionThreeAvailableChecks = Seq
            (
                CheckTypes.HyphenationSpaces,
                CheckTypes.HyphenationWords,
                CheckTypes.EnDashHyphens,
                CheckTypes.EnDashSpaces,
                CheckTypes.PreferredSpelling,
                CheckTypes.Accents,
                CheckTypes.StylePoints,
                CheckTypes.Italics,
                CheckTypes.Superscript,
                CheckTypes.OxfordComma,
                CheckTypes.OpenBrackets,
                CheckTypes.Wildcards,
                CheckTypes.IntlSpelling,
                CheckTypes.NumCharacters,
                CheckTypes.CommonTypos,
                CheckTypes.CompoundWords,
                CheckTypes.AbbrevInTwoForms,
                CheckTypes.AbbrevWithTwoDefinitions,
                CheckTypes.AbbrevUsedBeforeDefinition,
                CheckTypes.AbbrevDefinedTwice,
                CheckTypes.AbbrevWithoutDefinitions,
                CheckTypes.AbbrevNotUsed,
                CheckTypes.AbbrevUsedOnlyOnce,
                CheckTypes.CapOfPhrases,
                CheckTypes.CapOfHeadings,
                CheckTypes.BulletPuncWithinAList,
                CheckTypes.PuncWithinANoList,
                CheckTypes.BulletCapWithinAList,
                CheckTypes.CapWithinANoList,
                CheckTypes.TablePunc,
                CheckTypes.CapInTbls,
                CheckTypes.TableTitlesConsistency,
                CheckTypes.TableBoxFigureOrder,
                CheckTypes.TableTitlesMissing,
                CheckTypes.EditorialComments,
                CheckTypes.WarningWords,
                CheckTypes.ConfusedWords
                );

        /// <summary>
        /// Holds 38 checks with the same members as WordFeaturesService.defaultChecks. Ellipses
        /// sits after OpenBrackets here but after Superscript there, so a comparison of the two
        /// that respects order would not match, even though a comparison of membership would.
        /// </summary>
        public static readonly Seq<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> VersionFourAvailableChecks = Seq
            (
                CheckTypes.HyphenationSpaces,
                CheckTypes.HyphenationWords,
                CheckTypes.EnDashHyphens,
                CheckTypes.EnDashSpaces,
                CheckTypes.PreferredSpelling,
                CheckTypes.Accents,
                CheckTypes.StylePoints,
                CheckTypes.Italics,
                CheckTypes.Superscript,
                CheckTypes.OxfordComma,
                CheckTypes.OpenBrackets,
                TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType,
                CheckTypes.Wildcards,
                CheckTypes.IntlSpelling,
                CheckTypes.NumCharacters,
                CheckTypes.CommonTypos,
                CheckTypes.CompoundWords,
                CheckTypes.AbbrevInTwoForms,
                CheckTypes.AbbrevWithTwoDefinitions,
                CheckTypes.AbbrevUsedBeforeDefinition,
                CheckTypes.AbbrevDefinedTwice,
                CheckTypes.AbbrevWithoutDefinitions,
                CheckTypes.AbbrevNotUsed,
                CheckTypes.AbbrevUsedOnlyOnce,
                CheckTypes.CapOfPhrases,
                CheckTypes.CapOfHeadings,
                CheckTypes.BulletPuncWithinAList,
                CheckTypes.PuncWithinANoList,
                CheckTypes.BulletCapWithinAList,
                CheckTypes.CapWithinANoList,
                CheckTypes.TablePunc,
                CheckTypes.CapInTbls,
                CheckTypes.TableTitlesConsistency,
                CheckTypes.TableBoxFigureOrder,
                CheckTypes.TableTitlesMissing,
                CheckTypes.EditorialComments,
                CheckTypes.WarningWords,
                CheckTypes.ConfusedWords
                );
    }
}
