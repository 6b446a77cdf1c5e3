/*
 * Runs one legacy check against a draft and turns its results into issues. Analyze builds
 * GatherData and TestData from the draft's cached gather results and earlier check results,
 * adjusts them for the check-type group, and passes them to CheckRunner.StartTest. Afterwards it
 * writes shared data back into draftData.Results: hyphen matches, acronyms, definitions, sentences
 * and phrases in caps. It also stores the check's TestData in Results.Tests under the check id.
 * Run order matters because later checks read what earlier ones stored, and AcronymFormat runs
 * AbbrevWithoutDefinitions itself when that result is missing. Errors become a Left failure;
 * otherwise LegacyWrapper maps the TestData to issues.
 */
using System;
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.StylePoints;
using TorvoTor.PerfectIt.Core.Checks.Wrappers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using LanguageExt;
using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Concrete implementation of the ICheckAnalyzer interface.
    /// This communicates with the Spelling Service as well as calling out to the old Tests.
    /// </summary>
    public class LegacyCheckAnalyzer : ICheckAnalyzer
    {
        private readonly ILoggerService _logger;
        private readonly ISpellingService _spellingService;
        private readonly IFeaturesService _featuresService;
        private readonly ISectionsService _sectionsService;
        private readonly IFixService _fixService;

        private static readonly LoggerAdapter s_logger = GetLogger(typeof(LegacyCheckAnalyzer));
        
        public CheckType CheckType { get; }
        /// <summary>
        /// Every dependency and the check type are required; a null argument throws
        /// ArgumentNullException.
        /// </summary>
        public LegacyCheckAnalyzer(CheckType checkType, ILoggerService logger, ISpellingService spellingService, IFeaturesService featuresService, ISectionsService sectionsService, IFixService fixService)
        {
            using var _ = s_logger.TraceRegion(new { checkType, logger, spellingService, featuresService, sectionsService, fixService });

            CheckType = checkType ?? throw new ArgumentNullException(nameof(checkType));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _spellingService = spellingService ?? throw new ArgumentNullException(nameof(spellingService));
            _featuresService = featuresService ?? throw new ArgumentNullException(nameof(featuresService));
            _sectionsService = sectionsService ?? throw new ArgumentNullException(nameof(sectionsService));
            _fixService = fixService ?? throw new ArgumentNullException(nameof(fixService));
        }

        public Either<Failure, (TorvoTor.PerfectIt.Core.DataTypes.RunResults runResults, IEnumerable<Issue> issues)> Analyze(CheckRunType runType, IDraftData draftData, StyleResults styleForCheck)
        {
            using var _ = s_logger.TraceRegion(new { runType, draftData, styleForCheck });

            var results = draftData.Results;

            // Starts from the draft's gather results with the text taken from draftData.Text. Some
            // branches then replace gatherData with draftData.GatherResults itself.
            GatherData gatherData = new GatherData(draftData.GatherResults) { DocumentText = draftData.Text };

            // The runner mutates this TestData. Fields set here (check id, run type, passed-tests
            // array, style) are read back after the switch.
            TestData structTestData = new TestData
            {
                TestType = CheckType,
                CheckRunType = runType,
                inAspose = true,
                arrTestsPassed = results.TestsPassed,
                cycleAllTests = true,
                StyleResults = styleForCheck
            };

            switch ((int)CheckType.Id)
            {
                case (int)CheckType.Ids.Hyphens:
                case (int)CheckType.Ids.HyphenNoSpelling:
                case (int)CheckType.Ids.HyphensAndDashes:
                case (int)CheckType.Ids.HyphenNoSpellingOpt:
                    {
                        // Hyphen checks receive the matches found by earlier hyphen checks and
                        // write the updated set back, so the matches build up across checks.
                        structTestData.arrHyphenMatches = results.HyphenMatches;

                        // With IgnoreReferences on, reference text is removed from the document
                        // before the check sees it.
                        if (structTestData.StyleResults.TextSectionPreferences.IgnoreReferences)
                        {
                            gatherData.DocumentText = GatherFromString.RemoveRefsWithDelimitedString(gatherData.DocumentText, gatherData.DelimitedTextOfRefs);
                        }

                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);
                        results.HyphenMatches = structTestData.arrHyphenMatches;
                    }
                    break;
                case (int)CheckType.Ids.ReferenceFormat:
                case (int)CheckType.Ids.Refs:
                case (int)CheckType.Ids.Table:
                case (int)CheckType.Ids.TableCaption:
                case (int)CheckType.Ids.TableFormat:
                case (int)CheckType.Ids.TableNumbering:
                case (int)CheckType.Ids.TableMention:
                case (int)CheckType.Ids.Figure:
                case (int)CheckType.Ids.FigureCaption:
                case (int)CheckType.Ids.FigureNumbering:
                case (int)CheckType.Ids.FigureMention:
                case (int)CheckType.Ids.BookRefs:
                case (int)CheckType.Ids.JournalRefs:
                case (int)CheckType.Ids.RefNumber:
                case (int)CheckType.Ids.RefDate:
                case (int)CheckType.Ids.DOIAndURL:
                case (int)CheckType.Ids.CapForRefs:
                case (int)CheckType.Ids.ReferencesAreBookOrJournal:
                case (int)CheckType.Ids.ReferencesAreJournalOrBook:
                case (int)CheckType.Ids.ReferncesDifference:
                case (int)CheckType.Ids.RefAllAuth:
                    {
                        if (structTestData.StyleResults.TextSectionPreferences.IgnoreReferences)
                        {
                            gatherData.DocumentText = GatherFromString.RemoveRefsWithDelimitedString(gatherData.DocumentText, gatherData.DelimitedTextOfRefs);
                        }

                        // This replacement happens after the reference stripping above, so for
                        // these two check types the stripped text is discarded.
                        if ((int)CheckType.Id == (int)CheckType.Ids.ReferncesDifference || (int)CheckType.Id == (int)CheckType.Ids.RefAllAuth)//use all refs
                        {
                            gatherData = draftData.GatherResults;
                        }

                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);
                        break;
                    }
                case (int)CheckType.Ids.TermsAndAcronyms:
                case (int)CheckType.Ids.TermOrAcronyms:
                case (int)CheckType.Ids.UnusedTermOrAcronyms:
                case (int)CheckType.Ids.Acron1LetUpperCase:
                case (int)CheckType.Ids.TermsAcronymsHyphen:
                case (int)CheckType.Ids.TermsAcronymsPlural:
                case (int)CheckType.Ids.TermOrAcronymFirstUse:
                case (int)CheckType.Ids.InconsistentUseOfPunctInTermOrAcron:
                case (int)CheckType.Ids.AcronymFormat:
                    {
                        structTestData.ListOfAllAcronyms = draftData.Results.AllAcronyms;
                        structTestData.arrAcronymDefinitions = draftData.Results.AcronymDefinitions;
                        structTestData.Sentences = draftData.Results.Sentences;
                        gatherData.arrParagraphStrings = draftData.GatherResults.arrParagraphStrings;

                        // AcronymFormat reads the table results of AbbrevWithoutDefinitions. A
                        // null slot in Results.Tests means that check has not run yet, so it is
                        // run now with the same services and draft. That run fills the slot
                        // through the store at the end of Analyze, and its returned value is
                        // ignored.
                        if ((int)CheckType.Id == (int)CheckType.Ids.AcronymFormat)
                        {
                            TestData structRunTestDataTermOrAcronym = draftData.Results.Tests[(int)Configuration.CheckTypes.AbbrevWithoutDefinitions.Id];
                            if (structRunTestDataTermOrAcronym == null)
                            {
                                new LegacyCheckAnalyzer(Configuration.CheckTypes.AbbrevWithoutDefinitions, _logger, _spellingService, _featuresService, _sectionsService, _fixService)
                                    .Analyze(runType, draftData, styleForCheck);

                               structRunTestDataTermOrAcronym = draftData.Results.Tests[(int)Configuration.CheckTypes.AbbrevWithoutDefinitions.Id];
                            }

                            structTestData.arrStringResultsForTable = structRunTestDataTermOrAcronym.arrStringResultsForTable;
                            structTestData.arrCountResultsForTable = structRunTestDataTermOrAcronym.arrCountResultsForTable;
                        }
                        else if ((int)CheckType.Id == (int)CheckType.Ids.Acron1LetUpperCase)
                        {
                            // Header ranges are filled on the draft before Acron1LetUpperCase
                            // runs.
                            _sectionsService.FillHeaderRanges(draftData);
                        }

                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);

                        // Written back so later checks, such as MultipleSpaces and the bullet
                        // checks, start from the updated acronym data.
                        draftData.Results.AllAcronyms = structTestData.ListOfAllAcronyms;
                        draftData.Results.AcronymDefinitions = structTestData.arrAcronymDefinitions;
                        draftData.Results.Sentences = structTestData.Sentences;
                        if ((int)CheckType.Id == (int)CheckType.Ids.TermOrAcronyms)
                        {
                            // For TermOrAcronyms, each positive count in column 0 is raised by one
                            // (2 becomes 3), and zero counts stay zero.
                            for (int i = 0; i <= structTestData.arrResultsCount.GetUpperBound(0); i++)
                            {
                                if (structTestData.arrResultsCount[i, 0] > 0)
                                {
                                    structTestData.arrResultsCount[i, 0] = structTestData.arrResultsCount[i, 0] + 1;
                                }
                            }
                        }
                        else if ((int)CheckType.Id == (int)CheckType.Ids.Acron1LetUpperCase)
                        {
                            // Stored phrases in caps are read back as strPhrasesInCaps by the
                            // whitespace and bullet groups below.
                            draftData.Results.PhrasesInCaps = structTestData.strPhrasesInCaps;
                        }
                    }
                    break;
                case (int)CheckType.Ids.MultipleSpaces:
                case (int)CheckType.Ids.FullPointAfterTableCaption:
                    {
                        gatherData.arrExpectedParaTypes = draftData.GatherResults.arrExpectedParaTypes;
                        gatherData.arrParagraphStrings = draftData.GatherResults.arrParagraphStrings;
                        // Sized to the paragraph count, with every entry left false.
                        gatherData.arrOutsideBorder = new bool[draftData.GatherResults.arrExpectedParaTypes.Length];
                        gatherData.arrStringFontName = draftData.GatherResults.arrStringFontName;
                        gatherData.arrHeaderNumbers = draftData.GatherResults.arrHeaderNumbers;
                        gatherData.arrTableNoAndHeading = draftData.GatherResults.arrTableNoAndHeading;
                        gatherData.arrSimpleHeadingCase = draftData.GatherResults.arrSimpleHeadingCase;
                        structTestData.strPhrasesInCaps = draftData.Results.PhrasesInCaps;
                        structTestData.ListOfAllAcronyms = draftData.Results.AllAcronyms;

                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);
                    }
                    break;
                case (int)CheckType.Ids.TerminalPunctBullets:
                case (int)CheckType.Ids.TerminalPuncMixBullets:
                case (int)CheckType.Ids.RedundantFullStopsAndWhiteSpace:
                case (int)CheckType.Ids.ConsistentWhiteSpaceAtStartAndEndOfBullets:
                    {
                        // Paragraph types are recomputed for this specific check type rather than
                        // reused as gathered.
                        gatherData.arrExpectedParaTypesTestSpecific = GatherDataExtensions.TransformToTestSpecificParagraphs(draftData.GatherResults.arrExpectedParaTypes, CheckType);

                        gatherData.arrParagraphStrings = draftData.GatherResults.arrParagraphStrings;
                        gatherData.arrStrFirstWordsSplit = draftData.GatherResults.arrStrFirstForBullets;
                        structTestData.strPhrasesInCaps = draftData.Results.PhrasesInCaps;
                        gatherData.arrLngParaStop = draftData.GatherResults.arrLngParaStop;
                        gatherData.arrLngParaTableCell = draftData.GatherResults.arrLngParaTableCell;
                        gatherData.arrBlnBoldBullet = draftData.GatherResults.arrBlnBoldBullet;
                        gatherData.arrParaPunctuationCode = draftData.GatherResults.arrParaPunctuationCode;
                        gatherData.arrLngTypeOfCharacter = draftData.GatherResults.arrLngTypeOfCharacter;

                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);
                        break;
                    }
                // These checks use the full cached gather results rather than the text-overridden
                // copy.
                case (int)CheckType.Ids.TableTitleDefinite:
                    {
                        gatherData = draftData.GatherResults;
                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);
                        break;
                    }
                case (int)CheckType.Ids.TableFigureMissingCaption:
                case (int)CheckType.Ids.TableFigureMissingCaptionOpt:
                case (int)CheckType.Ids.TableHeaderCaption:
                    {
                        gatherData = draftData.GatherResults;
                        CheckRunner.StartTest(_logger, _spellingService, null, gatherData, structTestData);
                        break;
                    }
                // No runner call here: the result strings are the style's FindReplace entries.
                // Check ids that match no case also skip the runner but are still stored below.
                case (int)CheckType.Ids.FindLinkReplace:
                    structTestData.arrResultsString = styleForCheck.FindReplace;
                    break;
            }

            // Runs for every branch, so Results.Tests holds this check's TestData even when it hit
            // an error.
            draftData.Results.TestsPassed = structTestData.arrTestsPassed;
            draftData.Results.Tests[(int)CheckType.Id] = structTestData;

            // An error reported by the runner becomes a FailedToRunCheck failure, and no issues
            // are produced.
            if (structTestData.HitError)
            {
                return Prelude.Left<Failure>(PerfectItFailure.FailedToRunCheck);
            }

            // On success the issues are paired with the draft's updated results.
            return LegacyWrapper.WrapResult(_logger, _featuresService.IncludeEditorialCommentsRegex, _fixService, draftData, structTestData)
                .Map(issues => (draftData.Results, issues));
        }
    }
}
