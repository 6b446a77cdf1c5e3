/*
 * Context tests used while scanning text, deciding whether a found match sits in a URL or email,
 * begins a sentence, or belongs to a phone number, year, patent, PO box, range or fraction. Most
 * members take no arguments, so they must draw on state held by the implementing object for the
 * current match. The void members change that state rather than returning an answer.
 */
namespace TorvoTor.PerfectIt.Core
{
	public interface IStringCheckingService
	{
		bool TestNotBeginningOfSentence();
		bool InTableOfAbbrevs(string sentenceText);
		bool AbbreviationAndDefinitionCloseTogether(string abbreviationText, string definitionText, string sentenceText);
		bool PhraseIsInAnotherPhrase(string strToTest, int foundStartIndex, int foundEndIndex, string sentenceTextUpper, string internalPhrases);
		/// <summary>
		/// GetFirstWordForNumberedLists, GetFinalWordForTablePunctuation, AdjustForHeading and
		/// IncludeSpaceInRangeIfBefore return nothing, so any effect they have is on the
		/// implementation's state.
		/// </summary>
		void GetFirstWordForNumberedLists(bool formattingExists = false);
		void GetFinalWordForTablePunctuation(bool bullet);
		void AdjustForHeading();
		bool InAUrlOrEmail();
		bool InExceptForText(string strComment, int testId);
		bool PercentSymbolInUrl();
		bool DoubleHyphenatedPrefix(string fineTuningData);
		bool IsItEmDashWithSpaces(int fixCode);
		void IncludeSpaceInRangeIfBefore();
		bool IsCharacterBeforeNonBreakingSpace();
		bool IsCharacterFollowingDigits();
		bool IsCharacterFollowingALetter();
		bool IsItAnAllowedNumber();
		/// <summary>
		/// The number tests take fixed-width slices of the text around the number, named by their
		/// length, such as three or seven characters before it or three after it.
		/// </summary>
		bool IsItPartOfAPhoneNumber(string threeCharsBeforeNumber);
		bool IsItATaxForm(string threeCharsBeforeNumber, string numberText);
		bool IsItCertification(string threeCharsBeforeNumber, string numberText);
		bool IsItPrecededByAState(string sevenCharsBeforeNumber);
		bool IsItARangeOfNumbers(string characterBefore);
		bool IsItAPOBox(string fourCharactersBefore);
		bool IsItAYear(string fiveCharactersBefore, string threeCharactersAfter);
		bool IsItPartOfABiggerNumber();
		bool IsItPartOfANumberedTitleOrDecade();
		bool IsItACurrencyDenomination();
		bool IsWordAfterExcluded(string fineTuningData);
		bool IsPreviousWordExcluded(string fineTuningData);
		bool IsItStartOfASentence();
		bool IsItPartOfAWrittenFraction();
		bool DoesWordBeforeSuggestANoun();
		bool IsItAPatent();
        bool IsItASpelledOutRangeOfNumbers();
	}
}
