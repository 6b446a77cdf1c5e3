/*
 * Supplies the fixed feature set of the "Pro" application type through IFeaturesService: its name
 * and type, the checks it offers, every additional task and report type, three option categories,
 * and constant values for the editorial-comments regex flag and the search result limit. The two
 * list properties build their contents on the first read and return that same cached list on every
 * later read. The task and report lists come directly from TaskTypes.All and ReportTypes.All. No
 * member depends on another having been read first.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using TorvoTor.PerfectIt.Core.DataTypes.Options;
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using TorvoTor.PerfectIt.Core.DataTypes.Tasks;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.Configuration
{
    public class ProFeaturesService : IFeaturesService
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(ProFeaturesService));

        public ProFeaturesService()
        {
            // The try block is empty, so the constructor only records trace entry. Any exception
            // would be traced through Leave with the exception attached and then rethrown
            // unchanged, so callers still see the original failure.
            using (TraceHelper.Enter(Logger))
            {
                try
                {
                }
                catch (Exception ex)
                {
                    using (TraceHelper.Leave(Logger, new { Exception = ex }))
                    {
                        throw;
                    }
                }
            }
        }

        public string ApplicationName => "Pro";

        public ApplicationType ApplicationType => ApplicationType.Pro;

        public bool IncludeEditorialCommentsRegex => false;

        /// <summary>
        /// Null until AvailableTests is first read; after that it holds the list that every later
        /// read returns.
        /// </summary>
        private List<CheckType> _availableTests = null;
        public List<CheckType> AvailableTests
        {
            get
            {
                // The ?? with an assignment fills the cache on the first access only. Because the
                // same List instance is handed out each time, a caller that adds or removes
                // entries changes the tests that all later callers see.
                return _availableTests ?? (_availableTests = new List<CheckType>
                {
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
                });
            }
        }

        /// <summary>
        /// Unlike the cached lists, these return whatever TaskTypes.All and ReportTypes.All hold,
        /// so this feature set exposes every defined task and report.
        /// </summary>
        public List<TaskType> AvailableAdditionalTasks => TaskTypes.All;

        public List<ReportType> AvailableReports => ReportTypes.All;

        /// <summary>
        /// Uses the same lazy pattern as _availableTests. It is filled with Tests, Sections and
        /// Styles on the first read of AvailableOptions and shared afterwards.
        /// </summary>
        private List<OptionCategoryType> _availableOptionTypes = null;
        public List<OptionCategoryType> AvailableOptions
        {
            get
            {
                return _availableOptionTypes ?? (_availableOptionTypes = new List<OptionCategoryType>
                {
                    OptionCategoryTypes.Tests,
                    OptionCategoryTypes.Sections,
                    OptionCategoryTypes.Styles,
                });
            }
        }

        /// <summary>
        /// A fixed -1 rather than a positive count; what it means is left to the code that reads
        /// IFeaturesService.
        /// </summary>
        public int MaxSearchResultsCount => -1;
    }
}
