/*
 * Runs whole checks through CheckRunner.StartTest on small gathered documents and then reads the
 * results tables. Run builds the gather data with the shared Gather helper, fills in the
 * per-paragraph arrays the checks read, lets a test adjust the tables, and calls the runner with a
 * spelling service that accepts every word and an in-memory logger. Any error the runner reports
 * fails the test. Tests then read arrResultsString and arrResultsCount, whose rows are either
 * findings or paragraph numbers depending on the check.
 */
using System.Linq;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using Xunit;
using static LanguageExt.Prelude;
using static PerfectIt.Tests.Core.GatherConversionTests;

namespace PerfectIt.Tests.Checks
{
    public class CheckRunnerFamiliesTests
    {
        /// <summary>
        /// Spelling service that accepts every word, so spelling never adds findings.
        /// </summary>
        private class Speller : ISpellingService
        {
            public bool TestWord(string word) => true;
        }

        // The paragraphs as gathered (row 0 blank), with the end punctuation, first word and word count of each.
        private static TestData Run(CheckType check, int[] types, StyleResults style, string[] paras, System.Action<GatherData> table = null)
        {
            // Without explicit types every paragraph, blank row 0 included, gets type code 10.
            var data = Gather(types ?? paras.Select(_ => 10).ToArray(), paras);
            data.arrParaPunctuationCode = paras.Select(TextAdjuster.GetGatherPunctuationCode).ToArray();
            // First words and word counts come from splitting on single spaces, so an empty
            // paragraph counts as one empty word.
            data.arrStrFirstWordsSplit = paras.Select(p => p.Split(' ')[0]).ToArray();
            data.arrIntRangeCountWords = paras.Select(p => p.Split(' ').Length).ToArray();
            // The optional callback runs after the defaults, so it can overwrite arrays such as
            // table positions.
            table?.Invoke(data);
            // A missing style becomes an empty StyleResults.
            var result = CheckRunner.StartTest(new MemoryLoggerService(), new Speller(), null, data, new TestData { TestType = check, StyleResults = style ?? new StyleResults() });
            // The error log is the assert message, so a failing check shows what it logged.
            Assert.False(result.HitError, result.ErrorLog);
            return result;
        }

        [Fact]
        public void EllipsesWrittenTwoWaysAreReportedTogether()
        {
            var result = Run(Ellipses.CheckType, null, null, new[] { "", "He paused... then spoke.", "She waited … and left." });
            // Each spelling is reported with a little context: the three dots keep one character
            // on each side, and the single ellipsis character keeps its surrounding spaces.
            Assert.Equal(new[] { "d... t", " … " }, new[] { result.arrResultsString[0, 0], result.arrResultsString[0, 1] });
            Assert.Equal(new[] { 1, 1 }, new[] { result.arrResultsCount[0, 0], result.arrResultsCount[0, 1] });
        }

        [Fact]
        public void SpellingVariantNamedByTheStyleSheetIsFound()
        {
            var style = new StyleResults { BespokeExists = true, Settings = new string[1, 7], FindReplace = new[,] { { "organisation", "organization", "", "", "", "", "", "" } } };
            var result = Run(CheckTypes.IntlSpelling, null, style, new[] { "", "The organisation met.", "The organization left." });
            // The form listed first in the style row is the one reported, counted once.
            Assert.Equal("organisation", result.arrResultsString[0, 0]);
            Assert.Equal(1, result.arrResultsCount[0, 0]);
        }

        // An always-find rule saved under the international spelling check, read from the style by 012's converter,
        // is reported as a style row: flagged (count column 3), with the rule's replacement as the other form.
        [Fact]
        public void AlwaysFindRuleOfTheStyleIsReportedWithItsReplacement()
        {
            var rule = StyleChoice.New(List(SearchTerm.New("colour")), List(ReplaceTerm.New("color")), StyleInstructions.Empty, false, false, ExceptTerms.Empty, false, StyleAnnotations.Empty, false, DetailedExplanation.Empty, StyleUniqueId.New());
            var style = StyleDefinition.Empty.With(Id: StyleId.New("House", 1m), Rules: Map((CheckTypes.IntlSpelling.Id, StyleRules.Empty.With(Choices: Map((StyleChoiceGroup.Empty, List(rule)))))));
            // IfNone(() => null) passes null when the style has nothing for this check, and Run
            // then uses an empty StyleResults.
            var result = Run(CheckTypes.IntlSpelling, null, style.GetStyleResultsForCheck(CheckTypes.IntlSpelling).IfNone(() => null), new[] { "", "The colour was bright." });
            Assert.Equal(new[] { "colour", "color" }, new[] { result.arrResultsString[0, 0], result.arrResultsString[0, 3] });
            Assert.Equal(1, result.arrResultsCount[0, 3]);
        }

        [Fact]
        public void NumbersAsNumeralsAndWordsSkipDecimalsAndPercentages()
        {
            var result = Run(CheckTypes.NumCharacters, null, null, new[] { "", "Chapter 2 has two parts.", "See 2.5 and 5% of 3 cases." });
            // Numerals are joined with a bar: 2 and 3 are counted while 2.5 and 5% are skipped,
            // giving 2|3 with a count of 2.
            Assert.Equal(new[] { "2|3", "two" }, new[] { result.arrResultsString[0, 0], result.arrResultsString[0, 1] });
            Assert.Equal(2, result.arrResultsCount[0, 0]);
        }

        [Fact]
        public void AQuoteLeftOpenIsReported()
        {
            var result = Run(CheckTypes.OpenBrackets, null, null, new[] { "", "She said “yes and left.", "All “closed” here." });
            // The finding runs from the open quote to the end of its paragraph.
            Assert.Equal("“yes and left.", result.arrResultsString[0, 0]);
            Assert.Equal(1, result.arrResultsCount[0, 0]);
        }

        [Fact]
        public void ListItemsUnlikeTheirListAreMarked()
        {
            // Rows 2 to 5 share type 6 between paragraphs of type 10, with 17 at both ends, and
            // the list tests read the results by paragraph row.
            var types = new[] { 17, 10, 6, 6, 6, 6, 10, 17 };
            var punctuation = Run(CheckTypes.BulletPuncWithinAList, types, null, new[] { "", "Intro:", "apples;", "pears;", "plums.", "figs;", "End.", "" });
            // Row 4 of the results is paragraph 4, plums.
            Assert.Equal("plums.", punctuation.arrResultsString[4, 0]);
            // The item ends in a full stop (2), its list in semicolons (7).
            Assert.Equal(new[] { 2, 7 }, new[] { punctuation.arrResultsCount[4, 1], punctuation.arrResultsCount[4, 2] });
            // An item that matches its list shows the list's code in both columns.
            Assert.Equal(new[] { 7, 7 }, new[] { punctuation.arrResultsCount[3, 1], punctuation.arrResultsCount[3, 2] });

            var capitals = Run(CheckTypes.BulletCapWithinAList, types, null, new[] { "", "Intro:", "Apples", "Pears", "plums", "Figs", "End.", "" });
            // plums, the one lower-case item, gets 3 in column 1 against the list's 6, while a
            // capitalised item such as Figs shows 6 twice.
            Assert.Equal(new[] { 3, 6 }, new[] { capitals.arrResultsCount[4, 1], capitals.arrResultsCount[4, 2] });
            Assert.Equal(new[] { 6, 6 }, new[] { capitals.arrResultsCount[5, 1], capitals.arrResultsCount[5, 2] });
        }

        [Fact]
        public void TableCellWithoutTheColumnsFullStopIsReported()
        {
            // Paragraphs 2 to 5 are rows 1 to 4 of one table, all in column 1; the callback also
            // copies the column numbers into arrPlaceInTable, leaving zeros outside the table.
            var rows = new[] { 0, 0, 1, 2, 3, 4, 0, 0 };
            var result = Run(CheckTypes.TablePunc, new[] { 17, 10, 12, 12, 12, 12, 10, 17 }, null,
                new[] { "", "Intro.", "Sold in the local shop.", "Sold at the weekly market.", "Grown in the back garden", "Picked from the old tree.", "End.", "" },
                d => { d.arrRowNumber = rows; d.arrColumnNumber = rows.Select(r => r > 0 ? 1 : 0).ToArray(); d.arrPlaceInTable = d.arrColumnNumber; d.intNumberOfTablesInDoc = 1; });
            Assert.Equal("Grown in the back garden", result.arrResultsString[4, 0]);
            // No end punctuation (11) where the column ends in full stops (2).
            Assert.Equal(new[] { 11, 2 }, new[] { result.arrResultsCount[4, 1], result.arrResultsCount[4, 2] });
            // The cell after it ends in a full stop and matches the column.
            Assert.Equal(new[] { 2, 2 }, new[] { result.arrResultsCount[5, 1], result.arrResultsCount[5, 2] });
        }

        [Fact]
        public void NoFindingClearsTheResultsAndAFailingCheckIsLoggedNotThrown()
        {
            var data = Gather(new[] { 17, 10 }, "", "Nothing is open here.");
            var none = CheckRunner.StartTest(new MemoryLoggerService(), new Speller(), null, data, new TestData { TestType = CheckTypes.OpenBrackets, StyleResults = new StyleResults(), CheckNameOverride = new[] { "x" } });
            // With no open bracket the runner empties both the results and the name override, even
            // though the override was set.
            Assert.Empty(none.arrResultsCount);
            Assert.Empty(none.CheckNameOverride);

            // With no style results the compound-words check fails inside the runner, and the
            // failure comes back as HitError with a log naming Start Test instead of an exception.
            var failed = CheckRunner.StartTest(new MemoryLoggerService(), new Speller(), null, data, new TestData { TestType = CheckTypes.CompoundWords });
            Assert.True(failed.HitError);
            Assert.Contains("during Start Test", failed.ErrorLog);
        }

        // A house style that wants compass compounds combined ("+") runs the check (the setting's sign was parsed as a number
        // and the check failed) and gives its findings the combine fix code (3).
        [Fact]
        public void CompoundWordsRunWithAHouseStyleSettingOfCombined()
        {
            // Column 0 of the settings row holds 1|// and column 1 the + sign; FindReplace is
            // empty but keeps its eight columns.
            var style = new StyleResults { BespokeExists = true, Settings = new[,] { { "1|//", "+", "", "", "", "", "" } }, FindReplace = new string[0, 8] };
            var result = Run(CheckTypes.CompoundWords, null, style, new[] { "", "The east-west road was closed." });
            Assert.Equal(3, result.arrResultsCount[0, 3]);
        }
    }
}
