/*
 * Runs one document check from start to finish and returns the gathered data, the sections and the
 * test results, or a Failure. The steps run in order: the license and the style are checked,
 * paragraph data is gathered or adjusted from the document, the sections are bounded to the
 * checked range and prepared, and the test is run on a deep clone of the gathered data. After the
 * test, results are filtered for certain checks. Only the arrays those checks regather are copied
 * back onto the caller's gathered data, so text changes made for one check, such as removing
 * references, stay on the clone.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Dynamic;
using PerfectIt.MultiDoc;
using PerfectIt.Shared.Licensing;
using TorvoTor.Logging;
using TorvoTor.Spelling;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.Gather;
using PerfectIt.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt.Services
{
    /// <summary>
    /// Holds no state of its own: everything passes through parameters, and GatherData,
    /// SectionsData and TestData are changed in place or replaced and returned.
    /// </summary>
    public static class CheckRunnerService
    {
        /// <summary>
        /// Public entry point that runs RunCheckImpl and drops its fourth tuple element, the cloned
        /// gather data the test ran on.
        /// </summary>
        public static async Task<Either<Failure, (GatherData GatherData, SectionsData Sections, TestData TestData)>> RunCheck(Func<string, string> buildError, Action<string> setInstructionText, TorvoTor.PerfectIt.Core.Checks.PerfectItTest.ProgressUpdateHandler updateProgress, ILoggerService logger, ISpellingService spellingService, GatherInfo gatherInfo, GatherData gatherData, SectionsData sections, TestData testData, StyleDefinition currentStyle, Document docTesting, Range docRange, int wordVersion, bool isMultiDoc, string multiDocCheckTypeText, MultiDocSettingsModel multiDocSettings, Action<TestData> writeMultiDocTestResults, LicenseDataModel license)
        {
            // MapAsync changes only a successful result, so a Failure from RunCheckImpl is
            // returned as it is.
            var res = await RunCheckImpl(buildError, setInstructionText, updateProgress, logger, spellingService, gatherInfo, gatherData, sections, testData, currentStyle, docTesting, docRange, wordVersion, isMultiDoc, multiDocCheckTypeText, multiDocSettings, writeMultiDocTestResults, license).MapAsync(input => (input.GatherData, input.Sections, input.TestData));
            return res;
        }

        /// <summary>
        /// Returns the gathered data, the prepared sections, the filtered test data and the clone
        /// the test used. Each early return is a Failure, and none of them reaches the document.
        /// </summary>
        public static async Task<Either<Failure, (GatherData GatherData, SectionsData Sections, TestData TestData, GatherData OriginalGatherData)>> RunCheckImpl(Func<string, string> buildError, Action<string> setInstructionText, TorvoTor.PerfectIt.Core.Checks.PerfectItTest.ProgressUpdateHandler updateProgress, ILoggerService logger, ISpellingService spellingService, GatherInfo gatherInfo, GatherData gatherData, SectionsData sections, TestData testData, StyleDefinition currentStyle, Document docTesting, Range docRange, int wordVersion, bool isMultiDoc, string multiDocCheckTypeText, MultiDocSettingsModel multiDocSettings, Action<TestData> writeMultiDocTestResults, LicenseDataModel license = null)
        {
            // A locked style stops the run before any instruction text is set or any document data
            // is read, and comes back as a Warning-type failure.
            if (PerfectIt.Shared.Helpers.Licensing.LicenseDataHelpers.IsStyleLocked(license, currentStyle))
            {
                return Failure.New("This style is locked" + Environment.NewLine + "Please contact your system administrator.", FailureType.Warning);
            }

            // Except-terms are merged into the style's instructions first, so the results picked
            // for this test type include them; the result is an Option, which is None when the
            // style has nothing for the test.
            var styleResults = currentStyle.MergeExceptTermsToStyleInstructions().GetStyleResultsForCheck(testData.TestType);
            if (styleResults.IsSome)
            {
                // The throwing fallback is never reached, because IsSome was checked just above.
                testData.StyleResults = styleResults.IfNone(() => throw new Exception("Style results not available."));
            }
            else
            {
                return Failure.New("Instructions cannot be found for this test.");
            }

            // Shows the test's description, built from the style results just assigned, so this
            // must follow the assignment above.
            setInstructionText(testData.TestType.GetDescriptionForSelector(testData.StyleResults, true));

            // Main action, this reads in stuff from the document
            if (!testData.cycleAllTests)
            {
                (gatherData, sections) = StartGatheringInformation(updateProgress, docTesting, sections, gatherData, testData.TestType, isMultiDoc, multiDocSettings.TestType);
            }
            
            // Bounds the sections to the checked range's start and end, and the next step blanks
            // the expected paragraph types outside those bounds. Later preparation then ignores
            // paragraphs outside the range.
            sections = sections.With(TextPosition.New(docRange.Start), TextPosition.New(docRange.End));
            // Writes into the caller's gatherData before the clone is made, so both copies carry
            // the blanked types.
            gatherData.arrExpectedParaTypes =
                gatherData.arrExpectedParaTypes.BlankExpectedParasOutsideOfRange(sections);

            // Each Prepare step returns a new SectionsData that feeds the next, and header ranges
            // are filled last from the range-limited paragraph types.
            sections = sections.PrepareReferences(testData.TestType, currentStyle, gatherData)
                               .PrepareReferencesForEndnote(docTesting.Fields)
                               .PrepareTables(testData.TestType, currentStyle, gatherData.arrExpectedParaTypes)
                               .PrepareFigureTitles(testData.TestType, currentStyle, gatherData.arrExpectedParaTypes)
                               .PrepareAbstracts(testData.TestType, currentStyle, gatherData.arrIsAbstract)
                               .FillHeaderRanges(gatherData.arrExpectedParaTypes);

            // We make a copy of gatherData here, and then we either replace gatherData.DocumentText
            // with some variant or we do not.

            // We could do the same with sections, but it didn't feel worthwhile since sections is
            // not as large.

            var newGatherData = gatherData.DeepClone();

            // Reference removal only changes the text for the check types listed in
            // RemoveReferencesForSpellingChecks; for any other type both strings are left as they
            // were.
            if (currentStyle.GlobalSettings.GetIgnoreReferences())
            {
                newGatherData.DocumentText = RemoveReferencesForSpellingChecks(testData.TestType, newGatherData,
                    newGatherData.DocumentText);
                // The regex text on testData is stripped as well, so regex-based checks and
                // string-based checks see the same text.
                testData.docTextForRegex = RemoveReferencesForSpellingChecks(testData.TestType, newGatherData,
                    testData.docTextForRegex);
            }

            // Each check type refreshes only the gathered data it needs, and it does so on the
            // clone.
            SectionsData newSections;
            (newGatherData, newSections) = ProcessSectionsAndSpelling(gatherInfo, newGatherData, testData.TestType, sections, testData);

            // Cleared before the run so that a true value afterwards can only come from this test.
            testData.HitError = false;

            try
            {
                // In multi-document mode the test runs on the calling thread and its results go
                // out through the callback straight away.
                if (isMultiDoc)
                {
                    testData = CheckRunner.StartTest(logger, spellingService, updateProgress, newGatherData, testData);
                    writeMultiDocTestResults(testData);
                }
                else
                {
                    // In single-document mode the test runs on a thread-pool task;
                    // ConfigureAwait(false) means the rest of this method may carry on off the
                    // original context.
                    testData = await Task.Run(() => CheckRunner.StartTest(logger, spellingService, updateProgress, newGatherData, testData)).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // The exception's message and stack trace are logged at critical level, and the
                // returned Failure wraps the exception itself.
                var errorMainMessage = buildError("There was an error while running your test");
                logger.LogCritical(errorMainMessage, ex.Message + ex.StackTrace);

                return new Failure(ex);
            }
            finally
            {
                // Resets the mouse cursor whether the test finished or threw.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            // The test can report a problem by setting HitError instead of throwing; in that case
            // the returned failure carries the logger's text.
            if (testData.HitError)
            {
                var errorMainMessage = buildError("Whilst the quality of your document was being checked, there was an unknown error");
                logger.LogDebug(errorMainMessage);

                return new Failure(logger.ToText());
            }

            // Filtering runs on the clone. On success, TransferGatherData copies the
            // check-specific arrays back onto the caller's gatherData, and the clone goes along as
            // the fourth element.
            return FilterResultsFor(wordVersion, testData.TestType, gatherInfo, newGatherData, testData)
                .Map(t => (TransferGatherData(gatherData, newGatherData, testData.TestType), sections, t, newGatherData));
        }

        /// <summary>
        /// Changes and returns oldGatherData. Only the arrays the matching check regathers are
        /// copied over; every other field, including DocumentText, keeps its value from before the
        /// clone.
        /// </summary>
        private static GatherData TransferGatherData(GatherData oldGatherData, GatherData newGatherData, CheckType testType)
        {
            // Heading and table capitalisation checks copy back four arrays: border state, font
            // names, header numbers, and table numbers with headings.
            if (testType == CheckTypes.CapOfHeadings ||
                testType == CheckTypes.CapInTbls)
            {
                oldGatherData.arrOutsideBorder = newGatherData.arrOutsideBorder;

                // These are included here as they are gathered in DI, are used by the check in
                // gather phase, and aren't subsequently appended with the expected data.
                oldGatherData.arrStringFontName = newGatherData.arrStringFontName;
                oldGatherData.arrHeaderNumbers = newGatherData.arrHeaderNumbers;
                oldGatherData.arrTableNoAndHeading = newGatherData.arrTableNoAndHeading;
            }

            // The four list punctuation and capitalisation checks copy back five bullet-related
            // arrays from their bullet gather.
            if (testType == CheckTypes.BulletPuncWithinAList ||
                testType == CheckTypes.PuncWithinANoList ||
                testType == CheckTypes.BulletCapWithinAList ||
                testType == CheckTypes.CapWithinANoList)
            {
                oldGatherData.arrLngParaStop = newGatherData.arrLngParaStop;
                oldGatherData.arrLngParaTableCell = newGatherData.arrLngParaTableCell;
                oldGatherData.arrBlnBoldBullet = newGatherData.arrBlnBoldBullet;
                oldGatherData.arrParaPunctuationCode = newGatherData.arrParaPunctuationCode;
                oldGatherData.arrLngTypeOfCharacter = newGatherData.arrLngTypeOfCharacter;
            }

            // TablePunc copies back punctuation codes and table layout data: whether cells hold
            // numbers, column, row, place in table and the count of tables.
            if (testType == CheckTypes.TablePunc)
            {
                oldGatherData.arrParaPunctuationCode = newGatherData.arrParaPunctuationCode;
                oldGatherData.arrBlnNumbersInTable = newGatherData.arrBlnNumbersInTable;
                oldGatherData.arrColumnNumber = newGatherData.arrColumnNumber;
                oldGatherData.arrRowNumber = newGatherData.arrRowNumber;
                oldGatherData.arrPlaceInTable = newGatherData.arrPlaceInTable;
                oldGatherData.intNumberOfTablesInDoc = newGatherData.intNumberOfTablesInDoc;
            }

            // The table title checks share the column, row, place and table-count fields with
            // TablePunc, and also copy back cell colour, border colour, border membership and
            // tracked graphics.
            if (testType == CheckTypes.TableTitlesConsistency ||
                testType == CheckTypes.TableTitlesMissing ||
                testType == CheckTypes.TableBoxFigureOrder)
            {
                oldGatherData.arrColumnNumber = newGatherData.arrColumnNumber;
                oldGatherData.arrRowNumber = newGatherData.arrRowNumber;
                oldGatherData.arrPlaceInTable = newGatherData.arrPlaceInTable;
                oldGatherData.intNumberOfTablesInDoc = newGatherData.intNumberOfTablesInDoc;
                oldGatherData.arrBlnColouredCell = newGatherData.arrBlnColouredCell;
                oldGatherData.arrBorderColour = newGatherData.arrBorderColour;
                oldGatherData.arrLngInABorder = newGatherData.arrLngInABorder;
                oldGatherData.arrTrackGraphics = newGatherData.arrTrackGraphics;
            }

            return oldGatherData;
        }

        /// <summary>
        /// Nineteen check types get the text with references stripped; for every other type the
        /// text comes back unchanged.
        /// </summary>
        private static string RemoveReferencesForSpellingChecks(CheckType testType, GatherData gatherData, string text)
        {
            // Including preferred spelling here allows us to strip out references before adjusting for a deletion there
            if (testType == CheckTypes.HyphenationSpaces
                || testType == CheckTypes.HyphenationWords
                || testType == CheckTypes.EnDashSpaces
                || testType == CheckTypes.EnDashHyphens
                || testType == CheckTypes.ConfusedWords
                || testType == CheckTypes.PreferredSpelling
                || testType == CheckTypes.IntlSpelling
                || testType == CheckTypes.NumCharacters
                || testType == CheckTypes.CommonTypos
                || testType == CheckTypes.Contractions
                || testType == CheckTypes.CompoundWords
                || testType == CheckTypes.AbbrevInTwoForms
                || testType == CheckTypes.AbbrevWithTwoDefinitions
                || testType == CheckTypes.AbbrevUsedBeforeDefinition
                || testType == CheckTypes.AbbrevDefinedTwice
                || testType == CheckTypes.AbbrevWithoutDefinitions
                || testType == CheckTypes.AbbrevNotUsed
                || testType == CheckTypes.EditorialComments
                || testType == CheckTypes.WarningWords)
            {
                // Uses the delimited reference text held on gatherData; at the call site that is
                // the clone, which carries the same references as the original.
                return GatherFromString.RemoveRefsWithDelimitedString(text, gatherData.DelimitedTextOfRefs);
            }

            return text;
        }

        /// <summary>
        /// Seven check types filter their results after the test; testData is changed in place and
        /// returned on success.
        /// </summary>
        private static Either<Failure, TestData> FilterResultsFor(int wordVersion,
            CheckType testType,
            GatherInfo gatherInfo,
            GatherData gatherData,
            TestData testData
        )
        {
            // This check takes place post gather because it's a filter on already-gathered bullet analyses.
            if (testType == CheckTypes.BulletPuncWithinAList
                || testType == CheckTypes.PuncWithinANoList
                || testType == CheckTypes.BulletCapWithinAList
                || testType == CheckTypes.CapWithinANoList
                || testType == CheckTypes.TablePunc
                || testType == CheckTypes.CapOfHeadings
                || testType == CheckTypes.CapInTbls)
            {
                // Cleared so that the check after filtering reports only this filter's errors.
                gatherInfo.HitError = false;
                var results = testData.arrResultsString;
                var resultCounts = testData.arrResultsCount;

                // Test-specific paragraph types must be worked out before FilterResults, which
                // reads them from gatherData.
                gatherData.arrExpectedParaTypesTestSpecific = gatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(testType);

                // The check is passed by its numeric id. The returned tuple holds the counts first
                // and the strings second.
                var filtered = gatherInfo.FilterResults(gatherData, (int)testType.Id, results, resultCounts, wordVersion);
                testData.arrResultsCount = filtered.Item1;
                testData.arrResultsString = filtered.Item2;

                // The filtered results are already stored on testData when this failure is
                // returned.
                if (gatherInfo.HitError)
                {
                    // Not being able to filter, means some things were reported incorrectly, and the document should still be corrected.
                    return new Failure("Error stopped gather for some filtering check.");
                }
            }

            return testData;
        }

        /// <summary>
        /// Called only when the test is not cycling through all tests. Returns gatherData and
        /// sections, which are adjusted to the live document only when the bypass is off.
        /// </summary>
        private static (GatherData, SectionsData) StartGatheringInformation(TorvoTor.PerfectIt.Core.Checks.PerfectItTest.ProgressUpdateHandler updateProgress, Document docTesting, SectionsData sections, GatherData gatherData, CheckType testType, bool isMultiDoc, MultiDocTestType multiDocTestType)
        {
            bool byPassWhilstEditing;

            // Multi-document runs of type Error or Gather always skip the adjustment; any other
            // multi-document type falls through to the same per-check rule as a single document.
            switch (isMultiDoc)
            {
                case true when multiDocTestType == MultiDocTestType.Error:
                case true when multiDocTestType == MultiDocTestType.Gather:
                    byPassWhilstEditing = true;
                    break;

                // With the negation, the fifteen listed checks get the paragraph adjustment and
                // every other check skips it.
                default:
                    // This check shows no failure (for these few checks) while editing, because the result isn't shown
                    // in the UI... we need only to adjust the arrExpectedparaTypes during an edit...
                    // ... not gather all the strings again.
                    byPassWhilstEditing = !(testType == CheckTypes.AbbrevWithoutDefinitions
                                            || testType == CheckTypes.CapOfPhrases
                                            || testType == CheckTypes.CapOfHeadings
                                            || testType == CheckTypes.BulletPuncWithinAList
                                            || testType == CheckTypes.PuncWithinANoList
                                            || testType == CheckTypes.BulletCapWithinAList
                                            || testType == CheckTypes.CapWithinANoList
                                            || testType == CheckTypes.CapInTbls
                                            || testType == CheckTypes.TableTitlesConsistency
                                            || testType == CheckTypes.TableTitlesMissing
                                            || testType == CheckTypes.TableBoxFigureOrder
                                            || testType == CheckTypes.TablePunc
                                            || testType == CheckTypes.OxfordComma
                                            || testType == CheckTypes.OpenBrackets
                                            || testType == CheckTypes.EditorialComments
                    );
                    break;
            }

            // Example: a CapOfHeadings check on a single document sets the bypass to false, so
            // this block runs.
            if (!byPassWhilstEditing)
            {
                // Reports progress before the adjustment, passing the expected-paragraph array's
                // upper bound minus two as one of its figures.
                updateProgress(0, gatherData.arrExpectedParaTypes.GetUpperBound(0) - 2, 10, 0);
                // The adjuster wraps the live document, and AdjustExpected gets the whole
                // document's current text, not just the checked range.
                var interParagraphChangeAdjuster = new VSTOInterParagraphChangeAdjuster(docTesting);
                var paragraphAdjuster = new ParagraphAdjuster(interParagraphChangeAdjuster);
                (gatherData, sections) = paragraphAdjuster.AdjustExpected(gatherData, sections,
                    docTesting.Range().Text);
            }

            return (gatherData, sections);
        }

        /// <summary>
        /// Picks a gather step by check type. Each branch replaces gatherData with what gatherInfo
        /// returns. Only the CapOfPhrases branch changes the sections, and any type not listed
        /// returns both inputs unchanged.
        /// </summary>
        private static (GatherData newGatherData, SectionsData sections) ProcessSectionsAndSpelling(GatherInfo gatherInfo, GatherData gatherData, CheckType testType, SectionsData sections, TestData testData)
        {
            // CapOfPhrases rebuilds its test-specific paragraph types and header ranges on every
            // run, even when cycling.
            if (testType == CheckTypes.CapOfPhrases)
            {
                // When cycling through all tests, the document strings already gathered are reused
                // and not read again.
                if (!testData.cycleAllTests)
                {
                    gatherData = gatherInfo.getDocumentStrings(gatherData);
                }

                gatherData.arrExpectedParaTypesTestSpecific = gatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(testData.TestType);
                sections = sections.FillHeaderRanges(gatherData.arrExpectedParaTypesTestSpecific);
            }
            else if (testType == CheckTypes.LongSentences ||
                testType == CheckTypes.LongQuotes)
            {
                // Long-sentence and long-quote checks always gather the document strings again.
                gatherData = gatherInfo.getDocumentStrings(gatherData);
            }
            else if (testType == CheckTypes.ConfusedWords)
            {
                testData.preventDuplicates = testData.preventDuplicates;
            }
            else if (testType == CheckTypes.OpenBrackets ||
                     testType == CheckTypes.OxfordComma)
            {
                gatherData = gatherInfo.getDocumentStrings(gatherData);
            }
            else if (testType == CheckTypes.CapOfHeadings ||
                     testType == CheckTypes.CapInTbls)
            {
                // Gathers heading data using the phrases kept in capitals and the style results
                // set on testData.
                gatherData = gatherInfo.getDocumentInfoCheckHeadingCaps(gatherData, testType, testData.strPhrasesInCaps,
                    testData.StyleResults);
                // Must follow the gather above, which fills the header paragraph strings on
                // gatherInfo that replace the general paragraph strings here.
                gatherData.arrParagraphStrings = gatherInfo.arrHeaderParagraphStrings;
            }
            else if (testType == CheckTypes.BulletPuncWithinAList ||
                     testType == CheckTypes.PuncWithinANoList ||
                     testType == CheckTypes.BulletCapWithinAList ||
                     testType == CheckTypes.CapWithinANoList)
            {
                // The list check type is passed through, so the bullet gather can tell punctuation
                // checks from capitalisation checks.
                gatherData = gatherInfo.getDocumentInfoBullets(gatherData, testType);
            }
            else if (testType == CheckTypes.TablePunc)
            {
                gatherData = gatherInfo.getDocumentInfoTables(gatherData);
            }
            else if (testType == CheckTypes.TableTitlesConsistency ||
                     testType == CheckTypes.TableTitlesMissing ||
                     testType == CheckTypes.TableBoxFigureOrder)
            {
                gatherData = gatherInfo.getDocumentInfoTableHeaders(gatherData);
            }
            else if (testType == CheckTypes.EditorialComments)
            {
                // Outside a full cycle the strings are gathered again; during a cycle only the
                // upper-case first words are rebuilt from data already gathered.
                if (!testData.cycleAllTests)
                    gatherData = gatherInfo.getDocumentStrings(gatherData);
                else
                {
                    // Sized to the upper bound plus one, so it is the same length as the source
                    // array.
                    gatherData.arrStrUcaseFirstWordsSplit = new string[gatherData.arrStrFirstWordsSplit.GetUpperBound(0) + 1];
                    // The loop includes the upper bound because GetUpperBound gives the last
                    // index, not the length.
                    for (var pos = 0; pos <= gatherData.arrStrFirstWordsSplit.GetUpperBound(0); pos++)
                    {
                        // Null or empty entries stay null in the new array; for example, "note"
                        // becomes "NOTE" at the same index.
                        if (!string.IsNullOrEmpty(gatherData.arrStrFirstWordsSplit[pos]))
                            gatherData.arrStrUcaseFirstWordsSplit[pos] =
                                gatherData.arrStrFirstWordsSplit[pos].ToUpper();
                    }
                }
            }

            // The sections returned here are the ones RunCheckImpl stores as newSections.
            return (gatherData, sections);
        }
    }
}
