/*
 * Runs a single document check against a Word document range and returns the gathered data,
 * sections and test results, or a Failure. RunCheck wraps RunCheckImpl, which first adjusts the
 * expected paragraph types when needed and limits sections to the range. It then prepares
 * references and deep-clones the gather data, so per-check changes never touch the caller's copy.
 * Next it gathers extra data for the check type, runs CheckRunner on a worker task and filters
 * paragraph-based results. Finally it copies selected arrays from the working clone back onto the
 * original gather data.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Gather.Dynamic;
using TorvoTor.PerfectIt.Core.Gather.Dynamic.Results;
using TorvoTor.PerfectIt.Core.Gather.DynamicWord.Mapping;
using TorvoTor.PerfectIt.Core.Gather.Extraction;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Localisation;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using LanguageExt;
using Microsoft.Office.Interop.Word;
using PerfectIt.Helpers;
using PerfectIt.MultiDoc;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PerfectIt.Core.Styles.DataTypes.Styles;
using PerfectIt.Core.Styles.DataTypes.Styles.GlobalSettings;

namespace PerfectIt.Services
{
    /// <summary>
    /// Holds no state of its own; every input arrives as a parameter and every output comes back in
    /// the returned tuple or through the supplied callbacks.
    /// </summary>
    public static class CheckRunnerService
    {
        /// <summary>
        /// Public entry point that calls RunCheckImpl and drops the fourth tuple element, the
        /// working gather clone, so callers get the original gather data, the prepared sections and
        /// the test results.
        /// </summary>
        public static async Task<Either<Failure, (GatherData, SectionsData, TestData)>> RunCheck(
            Func<string, string> buildError,
            Action<string> setInstructionText,
            ILoggerService logger,
            ISpellingService spellingService,
            IProgressUpdateService progressUpdateService,
            GatherInfo gatherInfo,
            GatherData gatherData,
            SectionsData sections,
            TestData testData,
            StyleDefinition currentStyle,
            Document docTesting,
            Range docRange,
            int wordVersion,
            bool isMultiDoc,
            string multiDocCheckTypeText,
            PerfectIt.MultiDoc.MultiDocSettingsModel multiDocSettings,
            Action<TestData> writeMultiDocTestResults)
        {
            // MapAsync only reshapes a Right value; a Failure from RunCheckImpl passes through
            // unchanged.
            return await RunCheckImpl(buildError, setInstructionText, logger, spellingService, progressUpdateService, gatherInfo, gatherData, sections, testData,
                currentStyle, docTesting, docRange, wordVersion, isMultiDoc, multiDocCheckTypeText, multiDocSettings, writeMultiDocTestResults)
                .MapAsync(x => (x.Item1, x.Item2, x.Item3));
        }

        /// <summary>
        /// Returns (original gather with per-check arrays copied back, prepared sections, test
        /// data, working gather clone). It mutates testData in place, including StyleResults,
        /// HitError and, for reference-ignoring checks, docTextForRegex.
        /// </summary>
        public static async Task<Either<Failure, (GatherData, SectionsData, TestData, GatherData)>> RunCheckImpl(
            Func<string, string> buildError,
            Action<string> setInstructionText,
            ILoggerService logger,
            ISpellingService spellingService,
            IProgressUpdateService progressUpdateService,
            GatherInfo gatherInfo,
            GatherData gatherData,
            SectionsData sections,
            TestData testData,
            StyleDefinition currentStyle,
            Document docTesting,
            Range docRange,
            int wordVersion,
            bool isMultiDoc,
            string multiDocCheckTypeText,
            MultiDocSettingsModel multiDocSettings,
            Action<TestData> writeMultiDocTestResults)
        {
            // Falls back to an empty StyleResults when the current style defines nothing for this
            // check, so later code never sees a missing value.
            testData.StyleResults = currentStyle.GetStyleResultsForCheck(testData.TestType).IfNone(new StyleResults());
            // The instruction text is built from the style results just assigned, so this must
            // come after the previous line.
            setInstructionText(testData.TestType.GetDescriptionForSelector(testData.StyleResults, true));

            // Get gather results from document.
            if (testData.cycleAllTests == false)
            {
                (gatherData, sections) = RunMultithreadedVSTOGather(progressUpdateService, docTesting,
                    sections, gatherData, testData.TestType, isMultiDoc, multiDocSettings.TestType);
            }

            // Set sections must be counted correctly in Expected paragraphs inside Excluded References.
            sections = sections.With(TextPosition.New(docRange.Start), TextPosition.New(docRange.End));
            // Must follow the range restriction above, because blanking reads the start and end
            // positions now stored in sections.
            gatherData.arrExpectedParaTypes = gatherData.arrExpectedParaTypes.BlankExpectedParasOutsideOfRange(sections);
            // PrepareReferences reads gatherData, so it needs the blanked paragraph types.
            // FillHeaderRanges then works from those same blanked types.
            sections = sections
                .PrepareReferences(testData.TestType, currentStyle, gatherData)
                .PrepareReferencesForEndnote(docTesting.Fields)
                .FillHeaderRanges(gatherData.arrExpectedParaTypes);

            // Prepare data for test runner.
            var originalGatherData = gatherData;
            // Everything from here on edits the clone, so the caller's gather data is left as the
            // adjustment step produced it until ApplyLineBreakAndCellBreakFromExpected copies
            // chosen arrays back.
            gatherData = gatherData.DeepClone();

            // Reference removal happens only when the style's global settings ask to ignore
            // references, and only for the check types listed in RemoveRefsWithDelimitedString.
            if (currentStyle.GlobalSettings.GetIgnoreReferences())
            {
                // Both the document text and the regex text are stripped the same way, so matches
                // found in one line up with the other.
                gatherData.DocumentText = RemoveRefsWithDelimitedString(testData.TestType, gatherData, gatherData.DocumentText);
                testData.docTextForRegex = RemoveRefsWithDelimitedString(testData.TestType, gatherData, testData.docTextForRegex);
            }

            // GatherFromGather gets its own sections variable. The sections returned at the end
            // are the ones prepared above.
            var sectionsRedux = sections;
            (gatherData, sectionsRedux) = GatherFromGather(testData.TestType, gatherInfo, gatherData, sectionsRedux, testData,
                isMultiDoc, multiDocCheckTypeText);


            // Run the test.
            testData.HitError = false;
            try
            {
                // The check runs on a thread-pool task and reports progress through TrackProgress.
                // The result replaces testData, so later steps read the runner's output, including
                // HitError.
                testData = await Task.Run(() => CheckRunner.StartTest(logger, spellingService, progressUpdateService.TrackProgress, gatherData, testData));

                // Multi-document results are written only after the check finishes without
                // throwing.
                if (isMultiDoc)
                    writeMultiDocTestResults(testData);
            }
            catch (Exception ex)
            {
                // The message is built from the generic check-error text, and its result is used
                // only for logging.
                string strMsg = buildError(Loc.Tcheck + Loc.CheckError);
                // Logs the exception message with the stack trace appended, then returns a Failure
                // that wraps the exception itself.
                logger.LogCritical(strMsg, ex.Message + ex.StackTrace);
                return new Failure(ex);
            }
            finally
            {
                // Resets the cursor on success and on exception alike, because finally runs before
                // either return.
                Cursor.Current = Cursors.Default;
            }

            // Process TestData.
            if (testData.HitError)
            {
                var msg = buildError(Loc.CheckError);
                logger.LogDebug(msg);
                // On this path the Failure carries the logger's accumulated text, not an
                // exception.
                return new Failure(logger.ToText());
            }

            // A Failure from filtering ends the chain. On success the original gather data
            // receives the per-check arrays from the working clone.
            return FilterResults(wordVersion, testData.TestType, gatherInfo, gatherData, testData)
                .Map(x => (ApplyLineBreakAndCellBreakFromExpected(testData.TestType, gatherData, originalGatherData), sections, x, gatherData));
        }

        /// <summary>
        /// Copies the arrays that a check type changed from the working clone (expectedGather) onto
        /// the original (gather). The original is mutated and returned. Check types not listed
        /// below return it unchanged.
        /// </summary>
        private static GatherData ApplyLineBreakAndCellBreakFromExpected(CheckType testType, GatherData expectedGather, GatherData gather)
        {
            // Heading and table capitalisation checks need the border, font, header number and
            // table heading arrays.
            if (testType == CheckTypes.CapOfHeadings ||
                testType == CheckTypes.CapInTbls)
            {
                gather.arrOutsideBorder = expectedGather.arrOutsideBorder;
                gather.arrStringFontName = expectedGather.arrStringFontName;
                gather.arrHeaderNumbers = expectedGather.arrHeaderNumbers;
                gather.arrTableNoAndHeading = expectedGather.arrTableNoAndHeading;
            }
            else if (testType == CheckTypes.BulletPuncWithinAList ||
                     testType == CheckTypes.PuncWithinANoList ||
                     testType == CheckTypes.BulletCapWithinAList ||
                     testType == CheckTypes.CapWithinANoList)
            {
                // List punctuation and capitalisation checks need paragraph stops, table cells,
                // bold bullets, punctuation codes and character types.
                gather.arrLngParaStop = expectedGather.arrLngParaStop;
                gather.arrLngParaTableCell = expectedGather.arrLngParaTableCell;
                gather.arrBlnBoldBullet = expectedGather.arrBlnBoldBullet;
                gather.arrParaPunctuationCode = expectedGather.arrParaPunctuationCode;
                gather.arrLngTypeOfCharacter = expectedGather.arrLngTypeOfCharacter;
            }
            else if (testType == CheckTypes.TablePunc)
            {
                // The table punctuation check needs punctuation codes and table layout (row,
                // column, place, table count).
                gather.arrParaPunctuationCode = expectedGather.arrParaPunctuationCode;
                gather.arrBlnNumbersInTable = expectedGather.arrBlnNumbersInTable;
                gather.arrColumnNumber = expectedGather.arrColumnNumber;
                gather.arrRowNumber = expectedGather.arrRowNumber;
                gather.arrPlaceInTable = expectedGather.arrPlaceInTable;
                gather.intNumberOfTablesInDoc = expectedGather.intNumberOfTablesInDoc;
            }
            else if (testType == CheckTypes.TableTitlesConsistency ||
                     testType == CheckTypes.TableTitlesMissing ||
                     testType == CheckTypes.TableBoxFigureOrder)
            {
                // Table title and order checks need table layout plus colour, border and graphics
                // tracking.
                gather.arrColumnNumber = expectedGather.arrColumnNumber;
                gather.arrRowNumber = expectedGather.arrRowNumber;
                gather.arrPlaceInTable = expectedGather.arrPlaceInTable;
                gather.intNumberOfTablesInDoc = expectedGather.intNumberOfTablesInDoc;
                gather.arrBlnColouredCell = expectedGather.arrBlnColouredCell;
                gather.arrBorderColour = expectedGather.arrBorderColour;
                gather.arrLngInABorder = expectedGather.arrLngInABorder;
                gather.arrTrackGraphics = expectedGather.arrTrackGraphics;
            }
            else if (testType == CheckTypes.EditorialComments)
            {
                // for Editorial Comments, depends on custom word list at runtime, so done separately
            }

            // The caller's original gather object is returned, not a new one.
            return gather;
        }

        /// <summary>
        /// Post-filters the raw counts and strings for list, table punctuation and heading or table
        /// capitalisation checks. Every other check type passes through unchanged.
        /// </summary>
        private static Either<Failure, TestData> FilterResults(int wordVersion, CheckType testType, GatherInfo gatherInfo, GatherData gatherData, TestData testData)
        {
            if (testType == CheckTypes.BulletPuncWithinAList || testType == CheckTypes.PuncWithinANoList
            || testType == CheckTypes.BulletCapWithinAList || testType == CheckTypes.CapWithinANoList
            || testType == CheckTypes.TablePunc || testType == CheckTypes.CapOfHeadings || testType == CheckTypes.CapInTbls)
            {
                // Cleared first because gatherInfo.FilterResults signals problems by setting this
                // flag.
                gatherInfo.HitError = false;
                var intResultsCount = testData.arrResultsCount;
                var strResultsString = testData.arrResultsString;

                // The test-specific paragraph types must be set before filtering, because the
                // filter reads them from gatherData.
                gatherData.arrExpectedParaTypesTestSpecific = gatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(testType);

                (testData.arrResultsCount, testData.arrResultsString) =
                    gatherInfo.FilterResults(gatherData, (int)testType.Id, strResultsString, intResultsCount, wordVersion);

                // When the filter sets the flag, the partly filtered arrays already stored in
                // testData are left in place, but the caller only receives the Failure.
                if (gatherInfo.HitError == true)
                {
                    return new Failure(Loc.CheckParaError);
                }
            }

            return testData;
        }

        /// <summary>
        /// Gathers the extra data each check type needs from gatherInfo, on top of the general
        /// document gather. It returns the possibly replaced gather data and sections; unlisted
        /// check types get both back unchanged.
        /// </summary>
        private static (GatherData, SectionsData) GatherFromGather(
            CheckType testType,
            GatherInfo gatherInfo,
            GatherData gatherDataDoc,
            SectionsData sections,
            TestData testData,
            bool isMultiDoc,
            string multiDocCheckTypeText)
        {
            // Document strings are fetched here only outside a cycle over all tests. The
            // test-specific paragraph types and header ranges are always rebuilt.
            if (testType == CheckTypes.CapOfPhrases)
            {
                if (testData.cycleAllTests == false)
                    gatherDataDoc = gatherInfo.getDocumentStrings(gatherDataDoc);
                gatherDataDoc.arrExpectedParaTypesTestSpecific = gatherDataDoc.arrExpectedParaTypes.TransformToTestSpecificParagraphs(testData.TestType);
                sections = sections.FillHeaderRanges(gatherDataDoc.arrExpectedParaTypesTestSpecific);
            }
            else if (testType == CheckTypes.LongSentences ||
                     testType == CheckTypes.LongQuotes)
            {
                gatherDataDoc = gatherInfo.getDocumentStrings(gatherDataDoc);
            }
            else if (testType == CheckTypes.ConfusedWords)
            {
                testData.preventDuplicates = testData.preventDuplicates;
            }
            else if (testType == CheckTypes.OpenBrackets ||
                     testType == CheckTypes.OxfordComma)
            {
                gatherDataDoc = gatherInfo.getDocumentStrings(gatherDataDoc);
            }
            else if (testType == CheckTypes.CapOfHeadings ||
                     testType == CheckTypes.CapInTbls)
            {
                // Heading caps gathering uses the phrases-in-caps list and the style results
                // already stored on testData.
                gatherDataDoc = gatherInfo.getDocumentInfoCheckHeadingCaps(gatherDataDoc, testType, testData.strPhrasesInCaps, testData.StyleResults);
                // Must follow the call above, which fills gatherInfo.arrHeaderParagraphStrings. It
                // replaces the paragraph strings with the header paragraph strings.
                gatherDataDoc.arrParagraphStrings = gatherInfo.arrHeaderParagraphStrings;
            }
            else if (testType == CheckTypes.BulletPuncWithinAList ||
                     testType == CheckTypes.PuncWithinANoList ||
                     testType == CheckTypes.BulletCapWithinAList ||
                     testType == CheckTypes.CapWithinANoList)
            {
                var gatherBullets = true;
                // Ids 44 and 46 always gather bullets. The other two list checks may skip
                // gathering, as worked out below.
                switch ((int)testType.Id)
                {
                    case 44:
                    case 46:
                        break;
                    default:
                        // Rules are checked in order: a cycle over all tests skips. In
                        // multi-document mode, gathering happens only when the check-type text
                        // equals ExistingSrsDetails. Otherwise the no-list check skips when the
                        // matching list check's passed flag is set.
                        if (testData.cycleAllTests)
                            gatherBullets = false;
                        else if (isMultiDoc)
                        {
                            if (multiDocCheckTypeText != PerfectIt.Resources.Strings.ExistingSrsDetails)
                                gatherBullets = false;
                        }
                        else if (testType == CheckTypes.PuncWithinANoList)
                        {
                            // Example: when PuncWithinANoList runs alone and arrTestsPassed[44] is
                            // true, bullets are not gathered and the existing bullet data is
                            // reused.
                            if (testData.arrTestsPassed[44])
                                gatherBullets = false;
                        }
                        else if (testType == CheckTypes.CapWithinANoList)
                        {
                            if (testData.arrTestsPassed[46])
                                gatherBullets = false;
                        }
                        break;
                }

                if (gatherBullets)
                    gatherDataDoc = gatherInfo.getDocumentInfoBullets(gatherDataDoc, testType);
            }
            else if (testType == CheckTypes.TablePunc)
            {
                gatherDataDoc = gatherInfo.getDocumentInfoTables(gatherDataDoc);
            }
            else if (testType == CheckTypes.TableTitlesConsistency ||
                     testType == CheckTypes.TableTitlesMissing ||
                     testType == CheckTypes.TableBoxFigureOrder)
            {
                // Same pattern as bullets. A null arrBorderColour forces gathering ahead of every
                // other rule. During a cycle only TableTitlesConsistency gathers; in
                // multi-document mode the others also need the ExistingSrsDetails text.
                var gatherTableHeaders = true;
                if (gatherDataDoc.arrBorderColour == null)
                    gatherTableHeaders = true;
                else if (testData.cycleAllTests)
                {
                    if (testType != CheckTypes.TableTitlesConsistency)
                        gatherTableHeaders = false;
                }
                else if (isMultiDoc)
                {
                    if (testType != CheckTypes.TableTitlesConsistency &&
                        multiDocCheckTypeText != PerfectIt.Resources.Strings.ExistingSrsDetails)
                        gatherTableHeaders = false;
                }
                else if (testType == CheckTypes.TableBoxFigureOrder)
                {
                    // In a single-document run, TableBoxFigureOrder skips gathering when flag 50
                    // is set, and TableTitlesMissing when flag 51 is set.
                    if (testData.arrTestsPassed[50])
                        gatherTableHeaders = false;
                }
                else if (testType == CheckTypes.TableTitlesMissing)
                {
                    if (testData.arrTestsPassed[51])
                        gatherTableHeaders = false;
                }

                if (gatherTableHeaders)
                    gatherDataDoc = gatherInfo.getDocumentInfoTableHeaders(gatherDataDoc);
            }
            else if (testType == CheckTypes.EditorialComments)
            {
                // During a cycle over all tests the strings are not fetched again. Instead, the
                // upper-case first-word array is rebuilt from the existing first words.
                if (testData.cycleAllTests == false)
                    gatherDataDoc = gatherInfo.getDocumentStrings(gatherDataDoc);
                else
                {
                    // The new array is the same length as the source. Example: ["Draft", "", null]
                    // becomes ["DRAFT", null, null], because empty and null entries stay null.
                    gatherDataDoc.arrStrUcaseFirstWordsSplit = new string[gatherDataDoc.arrStrFirstWordsSplit.GetUpperBound(0) + 1];
                    for (var i = 0; i <= gatherDataDoc.arrStrFirstWordsSplit.GetUpperBound(0); i++)
                        if (!string.IsNullOrEmpty(gatherDataDoc.arrStrFirstWordsSplit[i]))
                            gatherDataDoc.arrStrUcaseFirstWordsSplit[i] =
                                gatherDataDoc.arrStrFirstWordsSplit[i].ToUpper();
                }
            }

            // The sections returned here are only changed for CapOfPhrases.
            return (gatherDataDoc, sections);
        }

        /// <summary>
        /// Removes reference text, as listed in DelimitedTextOfRefs, from the given text for the
        /// listed word, spelling, dash, abbreviation and warning checks. Every other check type
        /// gets the text back unchanged.
        /// </summary>
        private static string RemoveRefsWithDelimitedString(CheckType testType, GatherData gatherData, string documentText) =>

             testType == CheckTypes.HyphenationSpaces ||
            testType == CheckTypes.HyphenationWords ||
            testType == CheckTypes.EnDashSpaces ||
            testType == CheckTypes.EnDashHyphens ||
            testType == CheckTypes.ConfusedWords ||
            testType == CheckTypes.PreferredSpelling ||
            testType == CheckTypes.IntlSpelling ||
            testType == CheckTypes.NumCharacters || 
            testType == CheckTypes.CommonTypos || 
            testType == CheckTypes.Contractions ||
            testType == CheckTypes.CompoundWords ||
            testType == CheckTypes.AbbrevInTwoForms ||
            testType == CheckTypes.AbbrevWithTwoDefinitions ||
            testType == CheckTypes.AbbrevUsedBeforeDefinition ||
            testType == CheckTypes.AbbrevDefinedTwice ||
            testType == CheckTypes.AbbrevWithoutDefinitions ||
            testType == CheckTypes.AbbrevNotUsed ||
            testType == CheckTypes.EditorialComments ||
            testType == CheckTypes.WarningWords
            ? GatherFromString.RemoveRefsWithDelimitedString(documentText, gatherData.DelimitedTextOfRefs)
            : documentText;

        /// <summary>
        /// Runs the paragraph adjustment of expected paragraph types only for the listed check
        /// types. In multi-document Error or Gather runs it is skipped, and the inputs are returned
        /// unchanged.
        /// </summary>
        private static (GatherData, SectionsData) RunMultithreadedVSTOGather(
            IProgressUpdateService progressUpdateService, Document docTesting,
            SectionsData sections, GatherData gatherData,
            CheckType testType, bool isMultiDoc, PerfectIt.MultiDoc.MultiDocTestType multiDocTestType)
        {
            // Example: a multi-document run with test type Gather and CapOfHeadings gives false,
            // but the same check in a single-document run gives true.
            var adjustmentsNeeded =
                !(isMultiDoc &&
                  (multiDocTestType == MultiDocTestType.Error ||
                   multiDocTestType == MultiDocTestType.Gather)) &&
                (testType == CheckTypes.AbbrevWithoutDefinitions ||
                 testType == CheckTypes.CapOfPhrases ||
                 testType == CheckTypes.CapOfHeadings ||
                 testType == CheckTypes.BulletPuncWithinAList ||
                 testType == CheckTypes.PuncWithinANoList ||
                 testType == CheckTypes.BulletCapWithinAList ||
                 testType == CheckTypes.CapWithinANoList ||
                 testType == CheckTypes.CapInTbls ||
                 testType == CheckTypes.TableTitlesConsistency ||
                 testType == CheckTypes.TableTitlesMissing ||
                 testType == CheckTypes.TableBoxFigureOrder ||
                 testType == CheckTypes.TablePunc ||
                 testType == CheckTypes.EditorialComments);

            if (adjustmentsNeeded)
            {
                // The progress total is derived from the expected paragraph array's upper bound.
                progressUpdateService.TrackProgress(0, gatherData.arrExpectedParaTypes.GetUpperBound(0) - 2, 10, 0);

                (gatherData, sections) = new ParagraphAdjuster(new VSTOInterParagraphChangeAdjuster(docTesting))
                        .AdjustExpected(gatherData, sections, docTesting.Range().Text);
            }

            // When no adjustment is needed, both values come back exactly as passed in.
            return (gatherData, sections);
        }
    }
}
