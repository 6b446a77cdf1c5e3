/*
 * Picks out paragraphs whose expected type passes IsPerfectItHeader and passes their indices and
 * texts to the check pipeline through the TestData result arrays. The flow matches
 * HeadingsWithModifiedFormat: StartTest sets StyleData, runs GetInitialList with ref placeholders
 * that it replaces, then stores the arrays and returns the sanitized TestData. It differs in
 * taking its header test from HeaderLevelHelper and in returning
 * HeadingTheseParagraphsInstructions as the option instruction.
 */
using System;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.Checks.TestDataExtensions;
using static TorvoTor.PerfectIt.Core.DataTypes.GatherDataConverters;
using static TorvoTor.PerfectIt.Core.Helpers.HeaderLevelHelper;
using static TorvoTor.PerfectIt.DataTypes.DraftModel.TextBlockTypeCon;
using static TorvoTor.PerfectIt.DataTypes.Styles.ActionTypes.ActionTypeCon;
using static TorvoTor.PerfectIt.DataTypes.Styles.MethodTypes.MethodTypeCon;
using static TorvoTor.PerfectIt.Pack.FormattingChecks.Resources.Messages;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Pack.FormattingChecks.Checks
{
    /// <summary>
    /// All instances share the static descriptor below, which is passed to the base class on
    /// construction.
    /// </summary>
    public class HeadingsWithoutStyle : PerfectItTest
    {
        #region Public Properties

        /// <summary>
        /// Has its own Guid, apart from HeadingsWithModifiedFormat, order 57 and its own option
        /// instruction.
        /// </summary>
        public static CheckType CheckType { get; } = new CheckType(
            CheckId.New(new Guid("3984f2ee-b4b8-4bf0-8688-4ad4839d3371")),
            None,
            57,
            HeadingsWithoutStyleName,
            HeadingsWithoutStyleTitle,
            ruId,
            2,
            CheckDescription.New(HeadingsWithoutStyleDescription, HeadingsWithoutStyleDescriptionMac),
            CheckCategories.HeadingFormatting,
            Instruction: TestDirectFormattingFontSearchInstructions,
            Method: Untracked,
            Action: ReviewCategories,
            OptionButton: ReplaceTextButtonTitle,
            OptionInstruction: HeadingTheseParagraphsInstructions,
            OptionTypes: CheckOptionTypes.None,
            ConfigurationPreferences: CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
            );

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// The constructor only forwards the static descriptor and sets nothing else.
        /// </summary>
        public HeadingsWithoutStyle() : base(CheckType)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public TestData StartTest(GatherData gatherData, TestData testData)
        {
            // Initialize results
            var arrResultsCount = new[,] { { 0, 0 } };
            // These 1×2 placeholders never reach TestData, because GetInitialList assigns fresh
            // N×1 arrays to both ref variables.
            var arrResultsString = new[,] { { "", "" } };
            StyleData = testData.StyleResults;

            // Find the headers
            testData.RegexPattern = GetInitialList(ref arrResultsString, ref arrResultsCount, gatherData.arrExpectedParaTypes, gatherData.arrParagraphStrings);
            // The arrays are stored after the call because the ref variables now point to new
            // arrays. Storing them before the call would keep the placeholders.
            testData.arrResultsString = arrResultsString;
            testData.arrResultsCount = arrResultsCount;

            // Callers receive what Sanitize returns for the filled TestData.
            return testData.Sanitize();
        }


        /// <summary>
        /// One row is kept per paragraph index. A row that passes IsPerfectItHeader holds the index
        /// and the text, and any other row holds 0 and null. For example, types for four paragraphs
        /// with headings at 0 and 3 give arrInt 0, 0, 0, 3, so only arrString separates the heading
        /// at index 0 from the empty rows.
        /// </summary>
        public string GetInitialList(
            ref string[,] arrString,
            ref int[,] arrInt,
            int[] expectedParaTypes,
            string[] arrDocumentText
            )
        {
            // arrDocumentText must be at least as long as the type array, since matched rows index
            // into it at i.
            var DocLength = expectedParaTypes.GetLength(0);
            var arrLocationsIndex = new int[DocLength, 1];
            var arrLocationStrings = new string[DocLength, 1];

            // Progress starts with 0 and the paragraph count, then gets 1 per loop pass.
            UpdateProgress(0, DocLength);

            for (var i = 0; i < DocLength; i++)
            {
                UpdateProgress(1);

                // Raw types are 0, 1, 2 etc
                var type = Arr<int>.itemOrNone(i).Get(expectedParaTypes)
                    .Map(ParagraphTypeFor)
                    .IfNone(Unknown);

                // The Unknown fallback above only applies when the index has no item, which cannot
                // happen inside this bound.
                if (type.IsPerfectItHeader())
                {
                    arrLocationsIndex[i, 0] = i;
                    arrLocationStrings[i, 0] = arrDocumentText[i];
                }
            }

            // The caller's variables are replaced outright, so their earlier contents do not
            // matter.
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
        /// The fix text passed in is shown unchanged as the button label.
        /// </summary>
        public override string GetOptionButtonString(
            Core.DataTypes.Wrappers.LocationTypes locationType,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            string fixWord) =>
            fixWord;

        /// <summary>
        /// The same resource named as OptionInstruction in CheckType is returned for every issue.
        /// </summary>
        public override string GetOptionInstructionString(
            Core.DataTypes.Wrappers.LocationTypes locationType,
            int locationIndex,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            string fixWord)
            =>
            HeadingTheseParagraphsInstructions;

        public override string GetResultSummaryString(Issue issue)
        {
            // Example: "Background" gives "Background : " followed by the summary resource.
            return issue.MainTextFound + $" : {HeadingsWithModifiedFormatSummary}";
        }

        #endregion Public Overrides
    }
}
