/*
 * Fills in the locations of issues from tests that work on whole paragraphs. Each of an issue's
 * four location lists is sent through ParagraphLocationDetailsTransformer. That method drops any
 * location whose paragraph is missing, blank, marked for removal, or fails with an exception.
 * GetParaLocationDetails builds a text range from the paragraph and trims it according to the test
 * type. It then expands the range to its sentence, and SetDetails writes that sentence and a
 * preview back into the same Location object.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Wrappers
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using Gather;
    using Helpers;
    using TorvoTor.PerfectIt.Core.Helpers;
    using LanguageExt;
    using PerfectIt.DataTypes.Checks;
    using Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static LanguageExt.Prelude;

    [Obsolete("This wrapper should only be used for converting legacy PerfectIt Check results")]
    public static class ParagraphResultsWrapper
    {
        /// <summary>
        /// Method to process each issue and populate further based on the test information
        /// </summary>
        /// <param name="issues">The list of issues to process</param>
        /// <param name="testResult">The test that found the issue</param>
        /// <returns>The list of processed issues</returns>
        public static IEnumerable<Issue> PopulateIssues(IDraftData draft, TestData testResult, IEnumerable<Issue> issues)
        {
            // Select is deferred, so the issues are changed only when the result is enumerated.
            // Enumerating it again runs the changes again on the same objects.
            return issues.Select(issue =>
            {
                issue.MainLocations = AdjustSentenceForTest(draft, testResult, issue.MainLocations).ToList();
                issue.ReverseLocations = AdjustSentenceForTest(draft, testResult, issue.ReverseLocations).ToList();
                issue.ExtraMainLocations = AdjustSentenceForTest(draft, testResult, issue.ExtraMainLocations).ToList();
                issue.ExtraReverseLocations = AdjustSentenceForTest(draft, testResult, issue.ExtraReverseLocations).ToList();
                return issue;
            });
        }

        private static IEnumerable<Location> AdjustSentenceForTest(IDraftData draft, TestData testResult, IEnumerable<Location> locations)
        {
            // Bind keeps the Some values and drops the None values, so a location list can get
            // shorter or become empty.
            return locations.Bind(l => ParagraphLocationDetailsTransformer(draft, testResult, l));
        }

        private static Option<Location> ParagraphLocationDetailsTransformer(IDraftData draft, TestData testResult, Location location)
        {
            try
            {
                // The paragraph is looked up by its Id matching location.ParagraphNumber. If no
                // paragraph has that Id, the location is dropped.
                var paragraph = draft.ParagraphInfo.FirstOrDefault(p => p.Id == location.ParagraphNumber);

                if (paragraph == null
                    || paragraph.ParagraphType.IsBlank()
                    || (draft?.SectionsData?.ParasToRemoveForRefs != null && draft.SectionsData.ParasToRemoveForRefs[paragraph.Id]))
                {
                    return None;
                }

                return GetParaLocationDetails(draft, testResult, location, paragraph);
            }
            catch (Exception)
            {
                // Any exception, such as a null draft or an index outside the removal or bullet
                // arrays, drops just this location. The other locations are still processed.
                return None;
            }
        }

        internal static Option<Location> GetParaLocationDetails(IDraftData draft, TestData testResults, Location location, ParagraphInfo paragraph)
        {
            // The range starts at the paragraph's start index and covers the location's original
            // text.
            var range = new ServerRangeBuilder(paragraph.StartIndex, location.OriginalText, string.Empty);
            var stringChecker = new StringCheckingService(range);

            var expand = false;

            // Only these test types change the range or the expand flag. Every other test keeps
            // the range as built, with expand false.
            switch ((int)testResults.TestType.Id)
            {
                case TestTypes.CapitalisedHeading:
                case TestTypes.UncapitalisedHeading:
                    stringChecker.AdjustForHeading();
                    expand = true;
                    break;

                case TestTypes.DoubleTablePunctuationWithLegalWriting:
                case TestTypes.DoubleTablePunctuationWithStyleGuide:
                    stringChecker.GetFinalWordForTablePunctuation(true);
                    break;

                case TestTypes.DoubleNumberedBulletedNoPuncWithLegalWriting:
                case TestTypes.DoubleNumberedBulletedNoPuncWithStyleGuide:
                    // The bullet format for this paragraph's Id is passed in so the first word of
                    // the numbered list item can be found.
                    var format = draft.GatherResults.arrBulletFormat[paragraph.Id];
                    stringChecker.GetFirstWordForNumberedLists(format);
                    break;

                case 48:
                    stringChecker.GetFinalWordForTablePunctuation(false);
                    break;

                case TestTypes.AusRefDuplicateYear:
                case TestTypes.AusRefEtAlItalicized:
                case TestTypes.AusRefdTabDash:
                    expand = true;
                    break;
            }

            // The range is read only after the switch, so the span passed here reflects what the
            // checker calls left in it. If no sentence is found, the location is dropped.
            var details = draft.Text.ExpandToSentence(range.rangeStartIndex, range.rangeText.Length);

            return details.Match(
                Some: s => SetDetails(s, location, range, expand),
                None: () => Option<Location>.None);
        }

        static Location SetDetails(Sentence details, Location loc, ServerRangeBuilder str, bool expand)
        {
            loc.OriginalText = str.rangeText;
            loc.OriginalTextUCase = str.rangeText.ToUpper();
            loc.Sentence = details;
            // OriginalText is replaced with the range text. The preview is built from the sentence
            // with 35 as the length argument, and the test's expand flag is passed through.
            loc.TextDescription = TextAdjuster.GetPreviewText(loc.Sentence, 35, false, expand);

            return loc;
        }
    }
}
