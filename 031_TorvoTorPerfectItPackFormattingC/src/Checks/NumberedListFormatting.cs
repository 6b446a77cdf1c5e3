/*
 * Flags paragraphs that IsNumberedList accepts. Each paragraph is judged from its expected type
 * together with its own text and the texts just before and after it. StartTest follows the heading
 * checks' pattern: it sets StyleData, fills the ref result arrays through GetInitialList, stores
 * them on TestData and returns the sanitized result. The resource named as both Instruction and
 * OptionInstruction in CheckType is also what GetOptionInstructionString returns for every issue.
 */
using System;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using static TorvoTor.PerfectIt.Core.Checks.TestDataExtensions;
using static TorvoTor.PerfectIt.Core.DataTypes.GatherDataConverters;
using static TorvoTor.PerfectIt.Core.Helpers.TextBlockHelpers;
using static TorvoTor.PerfectIt.DataTypes.Styles.ActionTypes.ActionTypeCon;
using static TorvoTor.PerfectIt.DataTypes.Styles.MethodTypes.MethodTypeCon;
using static TorvoTor.PerfectIt.Pack.FormattingChecks.Resources.Messages;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Pack.FormattingChecks.Checks
{
    /// <summary>
    /// Every instance shares the static descriptor passed to PerfectItTest.
    /// </summary>
    public class NumberedListFormatting : PerfectItTest
    {
        #region Public Properties

        /// <summary>
        /// This descriptor is filed under the Lists category with order 49, and its name is a
        /// literal string rather than a resource.
        /// </summary>
        public static CheckType CheckType { get; } = new CheckType(
            CheckId.New(new Guid("495e34d5-775c-470c-a53f-b846e39d3c02")),
            None,
            49,
            "UnexpectedNumberedListFormatting",
            NumberedListFormattingTitle,
            ruId,
            2,
            CheckDescription.New(NumberedListFormattingDescription, NumberedListFormattingDescriptionMac),
            CheckCategories.Lists,
            Instruction: NumberedListFormattingInstructions,
            Method: Untracked,
            Action: ReviewCategories,
            OptionButton: ReplaceTextButtonTitle,
            OptionInstruction: NumberedListFormattingInstructions,
            OptionTypes: CheckOptionTypes.None,
            ConfigurationPreferences: CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
            );


        #endregion Public Properties

        #region Public Constructors

        public NumberedListFormatting() : base(CheckType)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public TestData StartTest(GatherData gatherData, TestData testData)
        {
            // Initialize results
            var arrResultsCount = new[,] { { 0, 0 } };
            var arrResultsString = new[,] { { "", "" } };
            StyleData = testData.StyleResults;

            // The empty string returned becomes RegexPattern. Matches travel only in the arrays,
            // which must be read after this call because the ref variables are reassigned.
            testData.RegexPattern = GetInitialList(ref arrResultsString, ref arrResultsCount, gatherData.arrExpectedParaTypes, gatherData.arrParagraphStrings);


            testData.arrResultsString = arrResultsString;
            testData.arrResultsCount = arrResultsCount;

            return testData.Sanitize();
        }

        /// <summary>
        /// For paragraph i, Last and Next are the texts at i-1 and i+1, or empty at the document's
        /// ends. For example, with texts A, B, C, i=0 sees Last "", Current A, Next B, and i=2 sees
        /// Last B, Current C, Next "". A match fills row i with i and its text, and other rows keep
        /// 0 and null.
        /// </summary>
        public string GetInitialList(
            ref string[,] arrString,
            ref int[,] arrInt,
            int[] expectedParaTypes,
            string[] arrDocumentText
            )
        {
            // The row count comes from the type array, not from the text array.
            var DocLength = expectedParaTypes.GetLength(0);
            var arrLocationsIndex = new int[DocLength, 1];
            var arrLocationStrings = new string[DocLength, 1];

            // Progress is set up with 0 and the count, then advanced by 1 per paragraph.
            UpdateProgress(0, DocLength);

            for (var i = 0; i < DocLength; i++)
            {
                UpdateProgress(1);

                // Unlike the heading checks' Unknown fallback, the raw type is read through
                // ElementAtOrError, which is given the array's name.
                var type = ParagraphTypeFor(expectedParaTypes.ElementAtOrError(i, nameof(expectedParaTypes)));
                // The neighbour reads are bounded by the text array's own length. Next is empty at
                // its last entry, and Current is empty when the text array is shorter than the
                // type array.
                var Next = i < arrDocumentText.Length - 1 ? arrDocumentText[i + 1] : "";
                var Last = i == 0 ? "" : arrDocumentText[i - 1];
                var Current = i < arrDocumentText.Length ? arrDocumentText[i] : "";

                if (type.IsNumberedList(Current, Next, Last))
                {
                    arrLocationsIndex[i, 0] = i;
                    arrLocationStrings[i, 0] = arrDocumentText[i];
                }
            }

            // Both ref parameters are replaced with the new arrays, discarding the caller's
            // placeholders.
            arrInt = arrLocationsIndex;
            arrString = arrLocationStrings;

#pragma warning disable SA1139 // Use literal suffix notation instead of casting
            return string.Empty;
#pragma warning restore SA1139 // Use literal suffix notation instead of casting
        }

        #endregion Public Methods

        #region Public Overrides

        /// <summary>
        /// The fix text is the found text unchanged: the fix is to the formatting, not the words.
        /// </summary>
        public override string GetFixString(Spelling.ISpellingService spellingService, Core.DataTypes.Wrappers.LocationTypes locationType,
            Core.DataTypes.Wrappers.IDraftData draftData, Issue issue, string oldWord, int locationIndex) =>
            oldWord;

        /// <summary>
        /// The caller's fix text becomes the button label unchanged.
        /// </summary>
        public override string GetOptionButtonString(
            Core.DataTypes.Wrappers.LocationTypes locationType,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            string fixWord) => fixWord;

        /// <summary>
        /// The same instruction resource is returned for every issue.
        /// </summary>
        public override string GetOptionInstructionString(
            Core.DataTypes.Wrappers.LocationTypes locationType,
            int locationIndex,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            string fixWord)
            => NumberedListFormattingInstructions;
        public override string GetResultSummaryString(Issue issue)
        {
            // Example: found text "1. Scope" gives "1. Scope : " followed by the summary resource.
            return issue.MainTextFound + $" : {HeadingsWithModifiedFormatSummary}";
        }
        #endregion Public Overrides
    }
}
