/*
 * Finds every paragraph whose expected type passes IsHeader and hands the positions and texts of
 * those paragraphs to the check pipeline through the TestData result arrays. StartTest copies the
 * incoming style results onto the inherited StyleData. It then runs GetInitialList, which scans
 * the expected paragraph types alongside the paragraph texts and fills two result arrays through
 * ref parameters, and stores them on TestData before sanitizing it. The overrides only turn each
 * reported Issue into display strings, and none of them changes the found words.
 */
using System;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.Helpers.HeaderTypeHelper;
using static TorvoTor.PerfectIt.Core.Checks.TestDataExtensions;
using static TorvoTor.PerfectIt.Core.DataTypes.GatherDataConverters;
using static TorvoTor.PerfectIt.DataTypes.DraftModel.TextBlockTypeCon;
using static TorvoTor.PerfectIt.DataTypes.Styles.ActionTypes.ActionTypeCon;
using static TorvoTor.PerfectIt.DataTypes.Styles.MethodTypes.MethodTypeCon;
using static TorvoTor.PerfectIt.Pack.FormattingChecks.Resources.Messages;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Pack.FormattingChecks.Checks
{
    /// <summary>
    /// Every instance is built from the one static CheckType, so all instances share the same
    /// descriptor.
    /// </summary>
    public class HeadingsWithModifiedFormat : PerfectItTest
    {
        #region Public Properties

        /// <summary>
        /// Its Guid differs from HeadingsWithoutStyle's, so anything keyed on the check id tells the
        /// two apart; the order values differ too (58 here, 57 there).
        /// </summary>
        public static CheckType CheckType { get; } = new CheckType(
            CheckId.New(new Guid("7f88a1c8-a78b-42af-8c9f-75440280555a")),
            None,
            58,
            HeadingsWithModifiedFormatName,
            HeadingsWithModifiedFormatTitle,
            ruId,
            2,
            CheckDescription.New(HeadingsWithModifiedFormatDescription, HeadingsWithModifiedFormatDescriptionMac),
            CheckCategories.HeadingFormatting,
            Instruction: TestDirectFormattingFontSearchInstructions,
            Method: Untracked,
            Action: ReviewCategories,
            OptionButton: ReplaceTextButtonTitle,
            OptionInstruction: ReplaceTextButtonInstructions,
            OptionTypes: CheckOptionTypes.None,
            ConfigurationPreferences: CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences
            );

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// The constructor only hands the shared descriptor to PerfectItTest and keeps no state of
        /// its own.
        /// </summary>
        public HeadingsWithModifiedFormat() : base(CheckType)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public TestData StartTest(GatherData gatherData, TestData testData)
        {
            // Initialize results
            var arrResultsCount = new[,] { { 0, 0 } };
            // These one-row placeholders exist only to satisfy the ref arguments. GetInitialList
            // assigns new arrays to both, so a document with N paragraph types ends up with N×1
            // results.
            var arrResultsString = new[,] { { "", "" } };
            StyleData = testData.StyleResults;

            // Find the headers
            testData.RegexPattern = GetInitialList(ref arrResultsString, ref arrResultsCount, gatherData.arrExpectedParaTypes, gatherData.arrParagraphStrings);
            // The scan returns an empty string, which becomes RegexPattern, so the matches are
            // carried only by the two arrays stored next.
            testData.arrResultsString = arrResultsString;
            testData.arrResultsCount = arrResultsCount;

            return testData.Sanitize();
        }


        /// <summary>
        /// Each paragraph gets one row, addressed by its index. Rows that pass IsHeader get the
        /// index and the text, and the rest keep 0 and null, so the string column shows which rows
        /// were picked. For example, three paragraphs where only the second is a heading give
        /// arrInt rows 0, 1, 0 and arrString rows null, its text, null.
        /// </summary>
        public string GetInitialList(
            ref string[,] arrString,
            ref int[,] arrInt,
            int[] expectedParaTypes,
            string[] arrDocumentText
            )
        {
            // The length of the type array sets the row count. arrDocumentText needs at least that
            // many entries, because a matched row reads it at the same index.
            var DocLength = expectedParaTypes.GetLength(0);
            var arrLocationsIndex = new int[DocLength, 1];
            var arrLocationStrings = new string[DocLength, 1];

            // Progress is reported once with 0 and the paragraph count before the loop, then with
            // 1 for each paragraph.
            UpdateProgress(0, DocLength);

            for (var i = 0; i < DocLength; i++)
            {
                UpdateProgress(1);

                // Raw types are 0, 1, 2 etc
                var type = Arr<int>.itemOrNone(i).Get(expectedParaTypes)
                    .Map(ParagraphTypeFor)
                    .IfNone(Unknown);

                // The lookup above falls back to Unknown only when the index has no item, which
                // the loop bound rules out. IsHeader on the mapped type decides whether the row is
                // filled.
                if (type.IsHeader())
                {
                    arrLocationsIndex[i, 0] = i;
                    arrLocationStrings[i, 0] = arrDocumentText[i];
                }
            }

            // The ref parameters are reassigned, not filled in place, so the caller's placeholder
            // arrays are dropped whatever their shape.
            arrInt = arrLocationsIndex;
            arrString = arrLocationStrings;

#pragma warning disable SA1139 // Use literal suffix notation instead of casting
            return string.Empty;
#pragma warning restore SA1139 // Use literal suffix notation instead of casting
        }
        #endregion Public Methods

        #region Public Overrides

        /// <summary>
        /// The proposed text is the found text as passed in. The spelling service, location, draft
        /// and index arguments are not read.
        /// </summary>
        public override string GetFixString(
            Spelling.ISpellingService spellingService,
            Core.DataTypes.Wrappers.LocationTypes locationType,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            int locationIndex)
        {
            return oldWord;
        }

        /// <summary>
        /// The button label is whatever fix text the caller supplies.
        /// </summary>
        public override string GetOptionButtonString(
            Core.DataTypes.Wrappers.LocationTypes locationType,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            string fixWord) =>
            fixWord;

        /// <summary>
        /// An empty instruction is returned for every issue, whatever arguments are given.
        /// </summary>
        public override string GetOptionInstructionString(
            Core.DataTypes.Wrappers.LocationTypes locationType,
            int locationIndex,
            Core.DataTypes.Wrappers.IDraftData draftData,
            Issue issue,
            string oldWord,
            string fixWord)
            =>
            string.Empty;

        public override string GetResultSummaryString(Issue issue)
        {
            // Example: found text "Results" gives "Results : " followed by the summary resource.
            return issue.MainTextFound + $" : {HeadingsWithModifiedFormatSummary}";
        }

        #endregion Public Overrides
    }
}
