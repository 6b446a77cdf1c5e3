/*
 * Builds one fixed feature pack for the Word host as a static value. A private list of 39 check
 * types is combined with every task type and every report type through Features.Create. The result
 * is wrapped with a constant pack id, display name and application definition, plus an empty
 * description, an empty id sequence and empty locks. Both fields are static readonly and are set
 * once, when the class is first used.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.Core;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Application;
using static LanguageExt.Prelude;
using System;
using TorvoTor.PerfectIt.Core.DataTypes.Tasks;
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using Tracer;

namespace PerfectIt.Word.Configuration
{
    /// <summary>
    /// Holds no instance state, and CoreFeatures is its only public member.
    /// </summary>
    public static class WordFeatures
    {
        /// <summary>
        /// This list includes Contractions, which WordFeaturesService.defaultChecks leaves out, and
        /// the Ellipses check, which comes from its own class rather than from CheckTypes. It must
        /// stay declared above CoreFeatures: static field initializers run in textual order, so
        /// moving it below would hand Features.Create a null sequence.
        /// </summary>
        private static readonly Seq<TorvoTor.PerfectIt.DataTypes.Checks.CheckType> availableChecks = Seq
            (
                CheckTypes.HyphenationSpaces,
                CheckTypes.HyphenationWords,
                CheckTypes.EnDashHyphens,
                CheckTypes.EnDashSpaces,
                CheckTypes.ConfusedWords,
                CheckTypes.Wildcards,
                CheckTypes.PreferredSpelling,
                CheckTypes.IntlSpelling,
                CheckTypes.Accents,
                CheckTypes.NumCharacters,
                CheckTypes.StylePoints,
                CheckTypes.CommonTypos,
                CheckTypes.WarningWords,
                CheckTypes.Contractions,
                CheckTypes.CompoundWords,
                CheckTypes.Italics,
                CheckTypes.AbbrevInTwoForms,
                CheckTypes.AbbrevWithTwoDefinitions,
                CheckTypes.AbbrevUsedBeforeDefinition,
                CheckTypes.AbbrevDefinedTwice,
                CheckTypes.AbbrevWithoutDefinitions,
                CheckTypes.AbbrevNotUsed,
                CheckTypes.AbbrevUsedOnlyOnce,
                CheckTypes.CapOfPhrases,
                CheckTypes.CapOfHeadings,
                CheckTypes.OxfordComma,
                CheckTypes.OpenBrackets,
                CheckTypes.Superscript,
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
                TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType
                );

        /// <summary>
        /// Only the checks are narrowed here, because TaskTypes.All and ReportTypes.All pass every
        /// task and report type through unchanged.
        /// </summary>
        public static readonly FeaturePack CoreFeatures = FeaturePack.New
            (
                FeaturePackId.New(new Guid("4DD403BC-A7CD-4DDA-A96E-3E4E6D58AF12")),
                FeaturePackName.New("PerfectIt"),
                FeaturePackDescription.Empty,
                AppDefinitions.PerfectItForWord,
                LanguageExt.Seq<FeaturePackId>.Empty,
                FeatureLocks.Empty,
                Features.Create(
                    availableChecks,
                    TaskTypes.All,
                    ReportTypes.All
                    )
            );
    }
}
