/*
 * Runs one style check on a Word document and returns either a Failure or the updated gathered
 * data, sections and test results. A locked style is rejected first. The style is then converted
 * into results for the check type, and the gathered paragraph data may be re-aligned with the live
 * document. Section data is narrowed to the document range and references, tables, figure titles,
 * abstracts and header ranges are prepared. The check itself runs on a deep clone of the gathered
 * data, either inline or on a thread-pool task, and results are filtered for some check types. For
 * selected check types, arrays the check produced on the clone are copied back into the caller's
 * gathered data.
 */
using System;
using static TorvoTor.PerfectIt.Core.Checks.TestDataExtensions;
using static TorvoTor.PerfectIt.Core.Checks.GatherDataExtensions;
using static TorvoTor.PerfectIt.Styles.Helpers.ExceptTermsHelpers;
using static TorvoTor.PerfectIt.Styles.DataTypes.Extensions.StyleGlobalSettingExtensions;
using static TorvoTor.PerfectIt.Styles.DataTypes.Extensions.StyleDefinitionLegacyExtensions;
using static TorvoTor.PerfectIt.Core.Helpers.SectionsDataExtensions;
using static TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;
using LanguageExt;
using static PerfectIt.Helpers.SectionsDataExtensions;
using static PerfectIt.Helpers.GatherDataExtensions;
using static PerfectIt.Shared.Helpers.Licensing.LicenseDataHelpers;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Gather.Dynamic;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using PerfectIt.Helpers;
using PerfectIt.MultiDoc;
using PerfectIt.Shared.Licensing;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt.Word.Services
{
    /// <summary>
    /// Stateless: every value flows through parameters and return tuples, so callers must pass the
    /// outputs of one run into the next themselves.
    /// </summary>
    public static class CheckRunnerService
    {
        /// <summary>
        /// Public entry point. It always passes isTest as false and drops the fourth tuple item,
        /// the clone that the check actually ran on.
        /// </summary>
        public static async Task<Either<Failure, (GatherData, SectionsData, TestData)>> RunCheck(
           Func<string, string> buildError,
            Action<string> setInstructionText,
            PerfectItTest.ProgressUpdateHandler updateProgress,
            ILoggerService logger,
            ISpellingService spellingService,
            GatherInfo gatherInfo,
            GatherData gatherData,
            SectionsData sections,
            TestData testData,
            StyleDefinition currentStyle,
           Document docTesting,
           TorvoTor.PerfectIt.Interop.Word.Range docRange,
            int wordVersion,
           bool isMultiDoc,
           MultiDocSettingsModel multiDocSettings,
           Action<TestData> writeMultiDocTestResults,
           LicenseDataModel license
        )
        {
            // MapAsync reshapes only a successful result, so any Failure from RunCheckImpl reaches
            // the caller unchanged.
            return await RunCheckImpl(buildError, setInstructionText, updateProgress, logger, spellingService, gatherInfo, gatherData, sections, testData, currentStyle, docTesting, docRange, wordVersion, isMultiDoc, multiDocSettings, writeMultiDocTestResults, license, false).MapAsync(x => (x.Item1, x.Item2, x.Item3));
        }

        /// <summary>
        /// Returns the caller's gathered data with merged arrays, the prepared sections, the
        /// filtered test data and the clone used by the check. isTest forces the check to run
        /// inline instead of on the thread pool.
        /// </summary>
        public static async Task<Either<Failure, (GatherData Data, SectionsData Sections, TestData tests, GatherData GatherData)>> RunCheckImpl(
            Func<string, string> buildError,
            Action<string> setInstructionText,
            PerfectItTest.ProgressUpdateHandler updateProgress,
            ILoggerService logger,
            ISpellingService spellingService,
            GatherInfo gatherInfo,
            GatherData gatherData,
            SectionsData sections,
            TestData testData,
            StyleDefinition currentStyle,
            Document docTesting,
            TorvoTor.PerfectIt.Interop.Word.Range docRange,
            int wordVersion,
            bool isMultiDoc,
            MultiDocSettingsModel multiDocSettings,
            Action<TestData> writeMultiDocTestResults,
            LicenseDataModel license = null,
            bool isTest = false)
        {
            // Checked before any document work, so a locked style costs nothing and yields a
            // Failure tagged StyleLocked for the caller to act on.
            if (IsStyleLocked(license, currentStyle))
            {
                return Failure.New("Unfortunately this style is locked. " + Environment.NewLine + " Would you like to unlock this style by upgrading your license on the license management site?", FailureType.StyleLocked);
            }
            // Except terms are merged into the style instructions before conversion, so the check
            // sees them as part of the style. An empty Option here means the conversion failed.
            Option<StyleResults> styleResultsForCheck = currentStyle.MergeExceptTermsToStyleInstructions().GetStyleResultsForCheck(testData.TestType);
            if (styleResultsForCheck.IsSome)
            {
                // The throwing fallback cannot run because IsSome was just checked; IfNone simply
                // unwraps the value.
                testData.StyleResults = styleResultsForCheck.IfNone(new Func<StyleResults>(() => throw new Exception("Style conversion has failed")));
            }
            else
            {
                return Failure.New("Failed to convert StyleDefinition into StyleResults");
            }
            // Shows the check's description, built from the style results set just above, before
            // any slow gathering starts.
            setInstructionText(testData.TestType.GetDescriptionForSelector(testData.StyleResults, true));
            // When cycleAllTests is set, paragraph re-alignment is skipped here and the gatherData
            // and sections passed in are used as they stand.
            if (!testData.cycleAllTests)
            {
                (GatherData, SectionsData) paragraphAdjustments = RefreshParagraphAdjustments(updateProgress, docTesting, sections, gatherData, testData.TestType, isMultiDoc, multiDocSettings.TestType);
                // Both values are replaced, so later steps work on the adjusted copies rather than
                // the inputs.
                gatherData = paragraphAdjustments.Item1;
                sections = paragraphAdjustments.Item2;
            }

            // Only the start and end positions receive values, taken from docRange; every map
            // argument is passed as null.
            sections = sections.With(TextPosition.New(docRange.Start), TextPosition.New(docRange.End), default(Map<QuoteKey, TextBounds>?), default(Map<BookmarkKey, TextBounds>?), default(Map<ParagraphKey, TextBounds>?), default(Map<HeaderKey, TextBounds>?), default(Map<AbstractKey, TextBounds>?), default(Map<TableKey, TextBounds>?), default(Map<FigureTitleKey, TextBounds>?), default(Map<ReferenceKey, TextBounds>?), default(Map<FieldKey, TextBounds>?), default(Map<SectionKey, TextBounds>?), default(Map<ParagraphKey, bool>?));
            // Must follow the range update above, because blanking uses the new section bounds. It
            // must also precede the Prepare calls below, which read arrExpectedParaTypes.
            gatherData.arrExpectedParaTypes = gatherData.arrExpectedParaTypes.BlankExpectedParasOutsideOfRange(sections);
            // Reference preparation comes first, and endnote references also use the document's
            // fields. FillHeaderRanges runs last and works from the expected paragraph types
            // already restricted to the range.
            sections = sections.PrepareReferences(testData.TestType, currentStyle, gatherData).PrepareReferencesForEndnote(docTesting.Fields)
                .PrepareTables(testData.TestType, currentStyle, gatherData.arrExpectedParaTypes)
                .PrepareFigureTitles(testData.TestType, currentStyle, gatherData.arrExpectedParaTypes)
                .PrepareAbstracts(testData.TestType, currentStyle, gatherData.arrIsAbstract)
                .FillHeaderRanges(gatherData.arrExpectedParaTypes);
            // Check-specific gathering and the check itself mutate this clone. The caller's
            // gatherData stays as it was except for the fields that MergeAdjustedGatherData copies
            // back.
            GatherData gatherDataForCheck = gatherData.DeepClone();
            // With the ignore-references setting on, both the clone's text and the regex text are
            // stripped. Only the check types listed in RemoveReferencesFromText are affected. The
            // regex text is changed on the caller's TestData object.
            if (currentStyle.GlobalSettings.GetIgnoreReferences())
            {
                gatherDataForCheck.DocumentText = RemoveReferencesFromText(testData.TestType, gatherDataForCheck, gatherDataForCheck.DocumentText);
                testData.docTextForRegex = RemoveReferencesFromText(testData.TestType, gatherDataForCheck, testData.docTextForRegex);
            }

            SectionsData sections2 = sections;
            (gatherDataForCheck, sections2) = PrepareDocForCheck(testData.TestType, gatherInfo, gatherDataForCheck, sections2, testData);
            // Cleared before the run so that a flag left over from an earlier check cannot make
            // this one report failure.
            testData.HitError = false;
            try
            {
                // A separate local is captured because testData is reassigned at the end of the
                // try block. The lambda therefore always sees the object that existed before the
                // run.
                TestData data = testData;
                Func<TestData> runTest = () => StartTest(logger, spellingService, updateProgress, gatherDataForCheck, data);
                TestData result;
                // Multi-document runs and tests execute synchronously. Otherwise the check runs on
                // the thread pool, and ConfigureAwait(false) lets the rest of this method continue
                // off the calling context.
                if (isMultiDoc | isTest)
                {
                    result = runTest();
                }
                else
                {
                    result = await System.Threading.Tasks.Task.Run(runTest).ConfigureAwait(false);
                }
                testData = result;
                if (isMultiDoc)
                {
                    // In multi-document mode the results of each check are handed to the caller's
                    // writer as soon as the check finishes.
                    writeMultiDocTestResults(testData);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check is logged as critical with its message and stack
                // trace, then returned as a Failure that wraps the exception.
                Exception e = ex;
                string errorMsg = buildError("oTest.StartTest");
                logger.LogCritical(errorMsg, e.Message + e.StackTrace);
                return new Failure(e);
            }
            finally
            {
                // Runs on success, on exception and on the early return, so the cursor is always
                // reset.
                global::System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            // A check can signal failure without throwing by setting HitError. In that case the
            // logger's accumulated text becomes the Failure message.
            if (testData.HitError)
            {
                string errorMsg2 = buildError("oTest.StartTest - Additional Info");
                logger.LogDebug(errorMsg2);
                return new Failure(logger.ToText());
            }
            // Filtering can still fail here. The merge of arrays back into gatherData happens only
            // inside Map, so it runs only when filtering succeeds.
            return PostProcessCheckResults(wordVersion, testData.TestType, gatherInfo, gatherDataForCheck, testData).Map((TestData filteredTestData) => (MergeAdjustedGatherData(gatherData, gatherDataForCheck, testData.TestType), sections, filteredTestData, gatherDataForCheck));
        }

        /// <summary>
        /// Five formatting checks are built here directly, each given the document text and the
        /// progress handler. Ellipses is also given the style results. Every other type goes to
        /// CheckRunner.StartTest, which is the only path that receives the logger and spelling
        /// service.
        /// </summary>
        public static TestData StartTest(ILoggerService logger, ISpellingService spellingService, PerfectItTest.ProgressUpdateHandler updateProgress, GatherData gatherData, TestData testData)
        {
            if (testData.TestType == HeadingsWithoutStyle.CheckType)
            {
                HeadingsWithoutStyle headingsWithoutStyle = new HeadingsWithoutStyle();
                headingsWithoutStyle.InputText = gatherData.DocumentText;
                headingsWithoutStyle.OnProgressUpdated += updateProgress;
                return headingsWithoutStyle.StartTest(gatherData, testData);
            }
            if (testData.TestType == HeadingsWithModifiedFormat.CheckType)
            {
                HeadingsWithModifiedFormat headingsWithModifiedFormat = new HeadingsWithModifiedFormat();
                headingsWithModifiedFormat.InputText = gatherData.DocumentText;
                headingsWithModifiedFormat.OnProgressUpdated += updateProgress;
                return headingsWithModifiedFormat.StartTest(gatherData, testData);
            }
            if (testData.TestType == BulletFormatting.CheckType)
            {
                BulletFormatting bulletFormatting = new BulletFormatting();
                bulletFormatting.InputText = gatherData.DocumentText;
                bulletFormatting.OnProgressUpdated += updateProgress;
                return bulletFormatting.StartTest(gatherData, testData);
            }
            if (testData.TestType == NumberedListFormatting.CheckType)
            {
                NumberedListFormatting numberedListFormatting = new NumberedListFormatting();
                numberedListFormatting.InputText = gatherData.DocumentText;
                numberedListFormatting.OnProgressUpdated += updateProgress;
                return numberedListFormatting.StartTest(gatherData, testData);
            }
            if (testData.TestType == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType)
            {
                TorvoTor.PerfectIt.Core.Checks.Ellipses ellipses = new TorvoTor.PerfectIt.Core.Checks.Ellipses();
                ellipses.InputText = gatherData.DocumentText;
                ellipses.StyleData = testData.StyleResults;
                ellipses.OnProgressUpdated += updateProgress;
                return ellipses.StartTest(gatherData, testData);
            }
            return CheckRunner.StartTest(logger, spellingService, updateProgress, gatherData, testData);
        }

        /// <summary>
        /// Assigns the clone's fields to the caller's data for four groups of check types. Any
        /// other check type returns gatherData untouched. For example, TablePunc copies six fields,
        /// including intNumberOfTablesInDoc.
        /// </summary>
        private static GatherData MergeAdjustedGatherData(GatherData gatherData, GatherData gatherDataForCheck, CheckType checkType)
        {
            // Heading and table capitalisation checks keep their border, font, header-number and
            // table-heading arrays.
            if (checkType == CapOfHeadings || checkType == CapInTbls)
            {
                gatherData.arrOutsideBorder = gatherDataForCheck.arrOutsideBorder;
                gatherData.arrStringFontName = gatherDataForCheck.arrStringFontName;
                gatherData.arrHeaderNumbers = gatherDataForCheck.arrHeaderNumbers;
                gatherData.arrTableNoAndHeading = gatherDataForCheck.arrTableNoAndHeading;
            }
            else if (checkType == BulletPuncWithinAList || checkType == PuncWithinANoList || checkType == BulletCapWithinAList || checkType == CapWithinANoList)
            {
                gatherData.arrLngParaStop = gatherDataForCheck.arrLngParaStop;
                gatherData.arrLngParaTableCell = gatherDataForCheck.arrLngParaTableCell;
                gatherData.arrBlnBoldBullet = gatherDataForCheck.arrBlnBoldBullet;
                gatherData.arrParaPunctuationCode = gatherDataForCheck.arrParaPunctuationCode;
                gatherData.arrLngTypeOfCharacter = gatherDataForCheck.arrLngTypeOfCharacter;
            }
            else if (checkType == TablePunc)
            {
                gatherData.arrParaPunctuationCode = gatherDataForCheck.arrParaPunctuationCode;
                gatherData.arrBlnNumbersInTable = gatherDataForCheck.arrBlnNumbersInTable;
                gatherData.arrColumnNumber = gatherDataForCheck.arrColumnNumber;
                gatherData.arrRowNumber = gatherDataForCheck.arrRowNumber;
                gatherData.arrPlaceInTable = gatherDataForCheck.arrPlaceInTable;
                gatherData.intNumberOfTablesInDoc = gatherDataForCheck.intNumberOfTablesInDoc;
            }
            else if (checkType == TableTitlesConsistency || checkType == TableTitlesMissing || checkType == TableBoxFigureOrder)
            {
                gatherData.arrColumnNumber = gatherDataForCheck.arrColumnNumber;
                gatherData.arrRowNumber = gatherDataForCheck.arrRowNumber;
                gatherData.arrPlaceInTable = gatherDataForCheck.arrPlaceInTable;
                gatherData.intNumberOfTablesInDoc = gatherDataForCheck.intNumberOfTablesInDoc;
                gatherData.arrBlnColouredCell = gatherDataForCheck.arrBlnColouredCell;
                gatherData.arrBorderColour = gatherDataForCheck.arrBorderColour;
                gatherData.arrLngInABorder = gatherDataForCheck.arrLngInABorder;
                gatherData.arrTrackGraphics = gatherDataForCheck.arrTrackGraphics;
            }
            return gatherData;
        }

        /// <summary>
        /// Only seven check types are filtered; for the rest the test data passes through
        /// unchanged.
        /// </summary>
        private static Either<Failure, TestData> PostProcessCheckResults(int wordVersion, CheckType checkType, GatherInfo gatherInfo, GatherData gatherData, TestData testData)
        {
            if (checkType == BulletPuncWithinAList || checkType == PuncWithinANoList || checkType == BulletCapWithinAList || checkType == CapWithinANoList || checkType == TablePunc || checkType == CapOfHeadings || checkType == CapInTbls)
            {
                // Reset before filtering so that only an error raised by FilterResults makes this
                // step fail.
                gatherInfo.HitError = false;
                string[,] arrResultsString = testData.arrResultsString;
                int[,] arrResultsCount = testData.arrResultsCount;
                // Test-specific paragraph types are computed first because FilterResults receives
                // gatherData and works alongside them.
                gatherData.arrExpectedParaTypesTestSpecific = gatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(checkType);
                (int[,], string[,]) tuple = gatherInfo.FilterResults(gatherData, (int)checkType.Id, arrResultsString, arrResultsCount, wordVersion);
                int[,] item = tuple.Item1;
                string[,] item2 = tuple.Item2;
                // The filtered arrays are stored before the error check. On failure, testData
                // already holds them even though a Failure is returned.
                testData.arrResultsCount = item;
                testData.arrResultsString = item2;
                if (gatherInfo.HitError)
                {
                    return Failure.New("Failed to filter results");
                }
            }

            return testData;
        }

        /// <summary>
        /// Runs the gathering step that a check type needs on the clone. Types that match no branch
        /// return both values unchanged.
        /// </summary>
        private static (GatherData, SectionsData) PrepareDocForCheck(CheckType checkType, GatherInfo gatherInfo, GatherData gatherData, SectionsData sections, TestData testData)
        {
            if (checkType == CapOfPhrases)
            {
                // During a cycle through all tests the document strings are not gathered again;
                // the existing strings are reused.
                if (!testData.cycleAllTests)
                {
                    gatherData = gatherInfo.getDocumentStrings(gatherData);
                }

                gatherData.arrExpectedParaTypesTestSpecific = gatherData.arrExpectedParaTypes.TransformToTestSpecificParagraphs(testData.TestType);
                // Header ranges are rebuilt from the test-specific paragraph types, overriding the
                // ranges filled in RunCheckImpl.
                sections = sections.FillHeaderRanges(gatherData.arrExpectedParaTypesTestSpecific);
            }
            else if (checkType == LongSentences || checkType == LongQuotes)
            {
                gatherData = gatherInfo.getDocumentStrings(gatherData);
            }
            else if (checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.OpenBrackets || checkType == OxfordComma)
            {
                gatherData = gatherInfo.getDocumentStrings(gatherData);
            }
            else if (checkType == CapOfHeadings || checkType == CapInTbls)
            {
                gatherData = gatherInfo.getDocumentInfoCheckHeadingCaps(gatherData, checkType, testData.strPhrasesInCaps, testData.StyleResults);
                // Read after the heading-caps gather call, this replaces the paragraph strings
                // with gatherInfo's header paragraph strings.
                gatherData.arrParagraphStrings = gatherInfo.arrHeaderParagraphStrings;
            }
            else if (checkType == HeadingsWithoutStyle.CheckType || checkType == HeadingsWithModifiedFormat.CheckType)
            {
                // Both heading format checks share one gather routine for Word heading data.
                gatherData = gatherInfo.GetDocumentWordHeaders(gatherData);
            }
            else if (checkType == BulletPuncWithinAList || checkType == PuncWithinANoList || checkType == BulletCapWithinAList || checkType == CapWithinANoList || checkType == BulletFormatting.CheckType || checkType == NumberedListFormatting.CheckType)
            {
                // Bullet and numbered list checks pass the check type on, so one routine serves
                // six types.
                gatherData = gatherInfo.getDocumentInfoBullets(gatherData, checkType);
            }
            else if (checkType == TablePunc)
            {
                gatherData = gatherInfo.getDocumentInfoTables(gatherData);
            }
            else if (checkType == TableTitlesConsistency || checkType == TableTitlesMissing || checkType == TableBoxFigureOrder)
            {
                gatherData = gatherInfo.getDocumentInfoTableHeaders(gatherData);
            }
            else if (checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments)
            {
                if (!testData.cycleAllTests)
                {
                    gatherData = gatherInfo.getDocumentStrings(gatherData);
                }
                else
                {
                    // When cycling, strings are not re-gathered; instead an uppercase copy of the
                    // first words is built. An upper bound of 4 gives a 5-element array. Null or
                    // empty entries stay null.
                    gatherData.arrStrUcaseFirstWordsSplit = new string[gatherData.arrStrFirstWordsSplit.GetUpperBound(0) + 1];
                    for (int j = 0; j <= gatherData.arrStrFirstWordsSplit.GetUpperBound(0); j++)
                    {
                        if (!string.IsNullOrEmpty(gatherData.arrStrFirstWordsSplit[j]))
                        {
                            gatherData.arrStrUcaseFirstWordsSplit[j] = gatherData.arrStrFirstWordsSplit[j].ToUpper();
                        }
                    }
                }
            }
            return (gatherData, sections);
        }

        /// <summary>
        /// Strips reference text only for the listed word, spelling, abbreviation, hyphenation,
        /// dash and comment checks; for other types the text is returned as given.
        /// </summary>
        private static string RemoveReferencesFromText(CheckType checkType, GatherData gatherData, string text)
        {
            if (checkType == HyphenationSpaces || checkType == HyphenationWords || checkType == EnDashSpaces || checkType == EnDashHyphens || checkType == ConfusedWords || checkType == PreferredSpelling || checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.IntlSpelling || checkType == NumCharacters || checkType == CommonTypos || checkType == Contractions || checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.CompoundWords || checkType == AbbrevInTwoForms || checkType == AbbrevWithTwoDefinitions || checkType == AbbrevUsedBeforeDefinition || checkType == AbbrevDefinedTwice || checkType == AbbrevWithoutDefinitions || checkType == AbbrevNotUsed || checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments || checkType == WarningWords)
            {
                // The references to remove are identified by the gathered DelimitedTextOfRefs
                // string.
                text = GatherFromString.RemoveRefsWithDelimitedString(text, gatherData.DelimitedTextOfRefs);
            }
            return text;
        }

        /// <summary>
        /// Re-aligns gathered paragraph data and sections with the live document for check types
        /// that depend on paragraph positions.
        /// </summary>
        private static (GatherData, SectionsData) RefreshParagraphAdjustments(PerfectItTest.ProgressUpdateHandler updateProgress, Document docTesting, SectionsData sections, GatherData gatherData, CheckType checkType, bool isMultiDoc, MultiDocTestType multiDocTestType)
        {
            bool adjustmentRequired;
            // Multi-document Error and Gather passes never adjust, whatever the check type.
            if (isMultiDoc && (multiDocTestType == MultiDocTestType.Error || multiDocTestType == MultiDocTestType.Gather))
            {
                adjustmentRequired = false;
            }
            else
            {
                adjustmentRequired = checkType == AbbrevWithoutDefinitions || checkType == CapOfPhrases || checkType == CapOfHeadings || checkType == BulletPuncWithinAList || checkType == PuncWithinANoList || checkType == BulletCapWithinAList || checkType == CapWithinANoList || checkType == CapInTbls || checkType == TableTitlesConsistency || checkType == TableTitlesMissing || checkType == TableBoxFigureOrder || checkType == TablePunc || checkType == OxfordComma || checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.OpenBrackets || checkType == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.EditorialComments;
            }
            if (adjustmentRequired)
            {
                // The second argument is the paragraph array's upper bound minus two; an upper
                // bound of 52 passes 50.
                updateProgress(0, gatherData.arrExpectedParaTypes.GetUpperBound(0) - 2, 10, 0);
                VSTOInterParagraphChangeAdjuster changeAdjuster = new VSTOInterParagraphChangeAdjuster(docTesting);
                // The paragraph adjuster works through a change adjuster bound to the same
                // document, and receives the full document text from a range with both ends left
                // missing.
                ParagraphAdjuster paragraphAdjuster = new ParagraphAdjuster(changeAdjuster);
                (gatherData, sections) = paragraphAdjuster.AdjustExpected(gatherData, sections, docTesting.Range(Type.Missing, Type.Missing).Text);
            }
            return (gatherData, sections);
        }
    }
}
