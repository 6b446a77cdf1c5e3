/*
 * Reports abbreviations that appear with no definition. No fix text or option label is offered,
 * only an instruction and a summary built from the found text. WrapOldResult reads the
 * abbreviation and a definition from columns 0 and 1 of the legacy row. It also sets the term
 * order used when the issue is fixed.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using PerfectIt.Core.Checks.Helpers;
    using PerfectIt.Core.DataTypes;
    using PerfectIt.Core.DataTypes.Wrappers;
    using PerfectIt.Core.Helpers;
    using Spelling;
    using Utilities;

    public class AbbreviationsWithoutDefinitions : AbbreviationsBase
    {
        public AbbreviationsWithoutDefinitions() : base(Configuration.CheckTypes.AbbrevWithoutDefinitions) { }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            // An empty fix string means this check proposes no replacement text.
            return string.Empty;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return j.fj(-709435107);
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            // The summary is the found text followed by fixed wording.
            return textResult.MainTextFound + j.fj(-709435008);
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            // The base copy runs first so that MainTextFound and ReverseTextFound can be
            // case-converted below.
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);
            newResult.MainTextFoundUCase = CaseConverters.PreserveCaseAndRemoveTrailingDots(newResult.MainTextFound);
            newResult.ReverseTextFoundUCase = CaseConverters.PreserveCaseAndRemoveTrailingDots(newResult.ReverseTextFound);
            newResult.AbbreviationText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 0);
            newResult.DefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 1);
            // Both default buttons are blank, to match the empty GetOptionButtonString.
            newResult.DefaultBottomOptionButtonText = string.Empty;
            newResult.DefaultTopOptionButtonText = string.Empty;
            // The term order defaults to true. The settings value replaces it only when both
            // StyleResults and its Settings are present.
            newResult.AbbreviationTermOrderWhenFixed = true;
            if (oldResult.StyleResults != null && oldResult.StyleResults.Settings != null)
            {
                newResult.AbbreviationTermOrderWhenFixed = AbbreviationsChecksHelpers.GetAbbreviationTermOrderFromSettings(oldResult.StyleResults.Settings);
            }

            return newResult;
        }
    }
}
