/*
 * Scans a document's paragraphs for bullet items and hands them to the PerfectIt framework so that
 * it can check that list items are punctuated the same way. StartTest takes the style results from
 * testData, then calls GetInitialList, which builds two parallel per-paragraph arrays: one with
 * the paragraph indices and one with the bullet texts. The remaining overrides supply the strings
 * shown to the user. The fix text is the found text unchanged, so the option button repeats it.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Spelling;
using LanguageExt;
using static TorvoTor.Utilities.ArrayExtensions;
using static TorvoTor.PerfectIt.Core.DataTypes.GatherDataConverters;
using Text = TorvoTor.PerfectIt.DataTypes.Checks.Text;

namespace TorvoTor.PerfectIt.Pack.FormattingChecks.Checks
{
    public class BulletFormatting : PerfectItTest
    {
        #region data
        /// <summary>
        /// Built once and shared by every instance; the constructor passes it to the base class
        /// through the CheckType property.
        /// </summary>
        private static readonly CheckType CheckInfo = new CheckType(
            new CheckId(new Guid("c662833c-2cba-4bae-aadd-4661ca11c2f8")),
            Option<CheckId>.None,
            48,
            CheckName.New(Text.ChecksBulletFormattingBulletFormattingDisplayName),
            CheckDisplayName.New(Text.ChecksBulletFormattingBulletFormattingDisplayName),
            "=~/BulletFormatting",
            2,
            CheckDescription.New(
                Text.ChecksBulletFormattingBulletFormattingDescriptionShort,
                Text.ChecksBulletFormattingBulletFormattingReview,
                Text.ChecksBulletFormattingBulletFormattingDescriptionShort,
                Text.ChecksBulletFormattingBulletFormattingReview),
            CheckCategories.Lists,
            "Always punctuate List items in the same way",
            Text.ChecksSharedResultsMessage,
            string.Empty,
            Text.ChecksBulletFormattingBulletFormattingTooltip,
            string.Empty,
            Text.ChecksBulletFormattingBulletFormattingBadText,
            string.Empty,
            CheckOptionTypes.None,
            CheckPreferenceTypes.CheckToIncludeBinaryStylePreferences,
            true, false, false, true)
        ;
        #endregion

        public BulletFormatting() : base(CheckType)
        {
        }

        #region PerfectItTest Properties
        public static CheckType CheckType => CheckInfo;
        #endregion

        #region Implemented abstract methods
        public TestData StartTest(GatherData gatherData, TestData testData)
        {
            // These placeholder arrays are always replaced through the ref parameters of
            // GetInitialList, so their sizes have no effect.
            var arrResultsCount = new int[2, 2];
            var arrResultsString = new string[1, 1];

            // Stores the incoming style results on the instance before the scan runs.
            StyleData = testData.StyleResults;

            // GetInitialList returns an empty string, so RegexPattern is always empty for this
            // check.
            testData.RegexPattern = GetInitialList(
                ref arrResultsString,
                ref arrResultsCount,
                gatherData.arrExpectedParaTypes,
                gatherData.arrParagraphStrings);

            testData.arrResultsString = arrResultsString;
            testData.arrResultsCount = arrResultsCount;

            return testData.Sanitize();
        }

        public string GetInitialList(
            ref string[,] arrString,
            ref int[,] arrInt,
            int[] expectedParaTypes,
            string[] arrDocumentText)
        {
            // The paragraph-type array sets the scan length. The text array is read at the same
            // index for each bullet paragraph, so it must be at least as long at those indices.
            var paraCount = expectedParaTypes.GetLength(0);

            // Both arrays have one row per paragraph. Rows for non-bullet paragraphs keep their
            // defaults of 0 and null. For types [bullet, normal, bullet] with texts [a, b, c], the
            // index rows are 0, 0, 2 and the text rows are a, null, c.
            var foundBlock = new int[paraCount, 1];
            var foundBlockString = new string[paraCount, 1];

            // Progress is reported once before the loop and once for each paragraph.
            UpdateProgress(0, paraCount, 100);

            for (var outerPara = 0; outerPara < paraCount; outerPara++)
            {
                UpdateProgress(1);

                if (ParagraphTypeFor(expectedParaTypes.ElementAtOrError(outerPara, nameof(expectedParaTypes))).IsBullet())
                {
                    foundBlock[outerPara, 0] = outerPara;
                    foundBlockString[outerPara, 0] = arrDocumentText[outerPara];
                }
            }

            arrString = foundBlockString;
            arrInt = foundBlock;

            return String.Empty;
        }

        /// <summary>
        /// The fix text is the found text unchanged: the fix is to the formatting, not the words.
        /// </summary>
        public override string GetFixString(Spelling.ISpellingService spellingService, Core.DataTypes.Wrappers.LocationTypes locationType,
            Core.DataTypes.Wrappers.IDraftData draftData, Issue issue, string oldWord, int locationIndex) =>
            oldWord;

        /// <summary>
        /// Gets the string that will be shown for the fix option.
        /// </summary>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue,
            string oldWord, string fixWord)
        {
            // When fixWord comes from GetFixString, it equals the found text, so the button shows
            // that text.
            return fixWord;
        }

        /// <summary>
        /// Gets the instruction string based on input types.
        /// </summary>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue,
            string oldWord, string fixWord)
        {
            // No instruction text is shown for this check.
            return String.Empty;
        }

        /// <summary>
        /// Gets the summary string to be shown for each result found.
        /// </summary>
        public override string GetResultSummaryString(Issue issue)
        {
            // For a found text of "Apples", this gives "Apples doesn't have a dot at the end".
            return issue.MainTextFound + " doesn't have a dot at the end";
        }
        #endregion
    }
}
