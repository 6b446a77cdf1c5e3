/*
 * Builds the replacement text, option-button label and summary for an abbreviation that the
 * document defines in two different ways, and turns a legacy result row into an Issue.
 * WrapOldResult fills AbbreviationText, DefinitionText and SecondDefinitionText, and the other
 * methods then read those fields. The location type picks the definition: the main location uses
 * the first definition and the other location uses the second. GetFixString and
 * GetOptionButtonString make this choice the same way.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    using PerfectIt.Core.Checks.Helpers;
    using PerfectIt.Core.DataTypes;
    using PerfectIt.Core.DataTypes.Wrappers;
    using PerfectIt.Core.Helpers;
    using Spelling;
    using Utilities;

    public class AbbreviationsWithTwoDefinitions : AbbreviationsBase
    {
        public AbbreviationsWithTwoDefinitions() : base(Configuration.CheckTypes.AbbrevWithTwoDefinitions) { }

        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            string definition = string.Empty;
            string otherDefinition = string.Empty;
            // Each location offers its own definition and searches the found text for the other
            // one.
            if (locationType.IsMain)
            {
                definition = textResult.DefinitionText;
                otherDefinition = textResult.SecondDefinitionText;
            }
            else
            {
                definition = textResult.SecondDefinitionText;
                otherDefinition = textResult.DefinitionText;
            }

            // Both sides are upper-cased, so the Contains tests below ignore case.
            string uCaseTextFoundAbbreviation = oldWord.ToUpper();
            string definitionTextUCase = otherDefinition.ToUpper();
            // The abbreviation itself is matched only if the found text does not already contain
            // the other definition, and if the chosen definition's last character, upper-cased, is
            // not the suffix value tested next. The definition must be non-empty, or indexing at
            // Length - 1 fails.
            bool checkAbbreviation = uCaseTextFoundAbbreviation.DoesNotContain(definitionTextUCase) && definition[definition.Length - 1].ToString().ToUpper() != j.fj(-709442334);
            // The three blocks test their suffixes in order, and the first hit returns the
            // definition with a matching ending. When the found text holds more than one suffix,
            // reordering these blocks changes the result.
            if (uCaseTextFoundAbbreviation.Contains(definitionTextUCase + j.fj(-709442334)) || (checkAbbreviation && uCaseTextFoundAbbreviation.Contains(textResult.AbbreviationText.ToUpper() + j.fj(-709442334))))
            {
                return definition + j.fj(-709435394);
            }

            if (uCaseTextFoundAbbreviation.Contains(definitionTextUCase + j.fj(-709435496)) || (checkAbbreviation && uCaseTextFoundAbbreviation.Contains(textResult.AbbreviationText.ToUpper() + j.fj(-709435496))))
            {
                return definition + j.fj(-709435481);
            }

            if (uCaseTextFoundAbbreviation.Contains(definitionTextUCase + j.fj(-709435514)) || (checkAbbreviation && uCaseTextFoundAbbreviation.Contains(textResult.AbbreviationText.ToUpper() + j.fj(-709435514))))
            {
                return definition + j.fj(-709435501);
            }

            // If no suffix is found, the bare definition is the fix.
            return definition;
        }

        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return locationType.IsMain ? textResult.DefinitionText : textResult.SecondDefinitionText;
        }

        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return string.Empty;
        }

        public override string GetResultSummaryString(Issue textResult)
        {
            // Each definition is cut at the first occurrence of the marker value. For example, a
            // marker at index 7 gives Substring(0, 7), which keeps characters 0 to 6. Null or
            // empty definitions are left unchanged.
            string firstDefinition = textResult.DefinitionText;
            if (!string.IsNullOrEmpty(textResult.DefinitionText) && textResult.DefinitionText.IndexOf(j.fj(-709442513)) >= 0)
            {
                firstDefinition = textResult.DefinitionText.Substring(0, textResult.DefinitionText.IndexOf(j.fj(-709442513)));
            }

            string secondDefinition = textResult.SecondDefinitionText;
            if (!string.IsNullOrEmpty(textResult.SecondDefinitionText) && textResult.SecondDefinitionText.IndexOf(j.fj(-709442513)) >= 0)
            {
                secondDefinition = textResult.SecondDefinitionText.Substring(0, textResult.SecondDefinitionText.IndexOf(j.fj(-709442513)));
            }

            // The summary joins the abbreviation and the two trimmed definitions with fixed
            // connecting text.
            return textResult.AbbreviationText + j.fj(-709435064) + firstDefinition + j.fj(-709435013) + secondDefinition + j.fj(-709435122);
        }

        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            // The base wrapping runs first, and the lines below then read MainTextFound and
            // ReverseTextFound from newResult.
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);
            newResult.MainTextFoundUCase = CaseConverters.PreserveCaseAndRemoveTrailingDots(newResult.MainTextFound);
            newResult.ReverseTextFoundUCase = CaseConverters.PreserveCaseAndRemoveTrailingDots(newResult.ReverseTextFound);
            // In the legacy row at oldArrayIndex, column 4 holds the abbreviation, column 2 the
            // first definition and column 3 the second.
            newResult.AbbreviationText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 4);
            newResult.DefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2);
            newResult.SecondDefinitionText = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);
            // The two default buttons mirror the two definitions, in the same order as the row
            // columns.
            newResult.DefaultTopOptionButtonText = newResult.DefinitionText;
            newResult.DefaultBottomOptionButtonText = newResult.SecondDefinitionText;
            return newResult;
        }
    }
}
