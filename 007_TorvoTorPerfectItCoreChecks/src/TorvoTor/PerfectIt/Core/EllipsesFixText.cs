/*
 * Builds the replacement text for an ellipsis issue. GetEllipsesFixString clips the flagged word
 * to its ellipsis, derives two flags from the word and its phrase, and then branches on the
 * preference value. Preference 1 goes through GetFixStringAdd and GetAddedEllipsis, which build
 * results from the non-breaking-space styles in EllipsesStyles. Preference 2 goes through
 * GetFixStringRemove and its bracketed, square-bracketed and unbracketed builders, which use plain
 * spaces. Any other value goes through GetFixStringCorrected, which reuses both builders and then
 * moves spaces and non-breaking spaces around the ellipsis to mirror the reverse-location sample.
 * The class holds no state, and every helper works only on the strings and flags passed in.
 */
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using System.Linq;

namespace TorvoTor.PerfectIt.Core
{
    public static class EllipsesFixText
    {
        #region Settings

        /// <summary>
        /// U+00A0 is matched and inserted alongside ordinary spaces throughout, and .NET counts it
        /// as white space, so TrimStart and TrimEnd remove it too.
        /// </summary>
        private const char NonBreakingSpace = '\u00A0';

        #endregion Settings

        #region Public methods

        /// <summary>
        /// Get the fixed word string for this ellipsis check.
        /// </summary>
        /// <remarks>
        /// Method is for determining potential fixed text only for an Ellipses issue.
        /// </remarks>
        /// <param name="oldWord">The string representing the unfixed word containing the ellipses: "Abc.". </param>
        /// <param name="phraseWithEllipsis">The entire string that contains the unfixed word : "A.Abc. ".</param>
        /// <param name="reverseLocationText">The string that contains the previous letters prior to the ellipse issue:"A".</param>
        /// <param name="preference">The preference for correcting: 0 is null, 1 is add a trailing period or 2 is to remove it.</param>
        /// <returns>The fixed word string.</returns>
        public static string? GetEllipsesFixString( this string oldWord, string phraseWithEllipsis, string reverseLocationText, int preference )
        {
            string value = string.Empty;
            bool hasAddedSpace = false;

            // When the flagged word is the whole phrase, the add and remove results are spliced
            // back into the phrase at the end instead of being returned bare. Because oldWord is
            // clipped first, the splice replaces only the clipped part and keeps the rest of the
            // phrase.
            if ( oldWord == phraseWithEllipsis )
            {
                hasAddedSpace = true;
            }

            // The sample is clipped only for preferences of 0 or below; if it is empty, the
            // clipped phrase is used instead, so the check path still has text to imitate.
            reverseLocationText = GetReverseLocationText( phraseWithEllipsis, reverseLocationText, preference );
            oldWord = EllipsisTextAdjuster.ClipToEllipsis( oldWord );
            // True when the character right after the word in the phrase is uppercase, or when the
            // phrase starts with a known abbreviation. For phrase "Abc.Def" and word "Abc.", the
            // end index is 4, which holds 'D', so the result is true.
            bool hasValidEllipsis = HasValidEllipsis( oldWord, phraseWithEllipsis );
            // Because && binds tighter than ||, this is true for a word holding both '…' and '.',
            // or for one with exactly four periods such as "x....". The helpers receive it as
            // oldWordHasEllipsis.
            bool hasSingleEllipsis = oldWord.Contains( '…' ) && oldWord.Contains( '.' ) || oldWord.Count( i => i == '.' ) == 4;

            if ( preference == 1 ) // add
            {
                string addedFixString = GetFixStringAdd( oldWord, hasValidEllipsis, hasSingleEllipsis );
                // A phrase that opens with a line break would otherwise carry the builder's
                // leading space onto the new line, so leading white space is trimmed.
                value = phraseWithEllipsis.IsNotEmpty() && phraseWithEllipsis[0].IsLineBreakCharacter() ? addedFixString.TrimStart() : addedFixString;
            }
            else if ( preference == 2 ) // remove
            {
                // The sample is passed unclipped here, since clipping happens only for preferences
                // of 0 or below.
                string removedFixString = GetFixStringRemove( oldWord, hasValidEllipsis, hasSingleEllipsis, reverseLocationText );
                value = phraseWithEllipsis.IsNotEmpty() && phraseWithEllipsis[0].IsLineBreakCharacter() ? removedFixString.TrimStart() : removedFixString;
            }
            else // check preference
            {
                // Preferences other than 1 and 2 return at once, so the whole-phrase splice below
                // never applies to them.
                string correctedReturnValue = GetCorrectedReturnValue( oldWord, phraseWithEllipsis, reverseLocationText, hasValidEllipsis, hasSingleEllipsis);
                return correctedReturnValue;
            }

            return hasAddedSpace ? phraseWithEllipsis.Replace( oldWord, value ) : value;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Wraps GetFixStringCorrected with line-break handling. A phrase starting with a line
        /// break gets the newline constant put in front of the sample, so the spacing logic sees
        /// the break. Only one side of the result is trimmed: the end when the phrase ends with a
        /// line break, otherwise the start when it begins with one.
        /// </summary>
        private static string GetCorrectedReturnValue( string oldWord, string phraseWithEllipsis, string reverseLocationText, bool hasValidEllipsis, bool hasSingleEllipsis)
        {
            if ( phraseWithEllipsis.IsNotEmpty() && phraseWithEllipsis[0].IsLineBreakCharacter() )
            {
                reverseLocationText = Constants.NewlineCharacter + reverseLocationText;
            }

            string fixString = GetFixStringCorrected( oldWord, hasValidEllipsis, hasSingleEllipsis, reverseLocationText );

            if ( phraseWithEllipsis.IsNotEmpty() && phraseWithEllipsis.Last().IsLineBreakCharacter() )
            {
                return fixString.TrimEnd();
            }
            if ( phraseWithEllipsis.IsNotEmpty() && phraseWithEllipsis[0].IsLineBreakCharacter() )
            {
                return fixString.TrimStart();
            }

            return fixString;
        }

        /// <summary>
        /// For preferences above 0, the sample is returned untouched.
        /// </summary>
        private static string GetReverseLocationText( string phraseWithEllipsis, string reverseLocationText, int preference )
        {
            if ( preference <= 0 )
            {
                if ( reverseLocationText.IsNotEmpty() )
                {
                    reverseLocationText = EllipsisTextAdjuster.ClipToEllipsis( reverseLocationText );
                }
                else if ( phraseWithEllipsis.IsNotEmpty() )
                {
                    reverseLocationText = EllipsisTextAdjuster.ClipToEllipsis( phraseWithEllipsis );
                }
            }

            return reverseLocationText;
        }

        private static bool HasValidEllipsis( string oldWord, string phraseWithEllipsis )
        {
            bool isEllipsisInPhrase = IsEllipsisInPhrase( oldWord, phraseWithEllipsis );
            // Abbreviations are tested on the whole phrase, not on the clipped word, so a phrase
            // opening with one makes the flag true wherever the word sits.
            bool hasWordStartingWithAbbreviation = DoesWordStartWithNameOrAbbreviation( phraseWithEllipsis );

            return isEllipsisInPhrase || hasWordStartingWithAbbreviation;
        }

        private static bool DoesWordStartWithNameOrAbbreviation( string phraseWithEllipsis )
        {
            string workableString = phraseWithEllipsis;
            if ( workableString.IsEmpty() )
            {
                return false;
            }

            // The phrase is upper-cased before the comparison, while the list entries are used as
            // stored.
            if ( EllipsesHelpers.CommonAbbreviationsEndingWithPeriod.Any( i => workableString.ToUpper().StartsWith( i ) ) ||
                workableString.StartsWithAbbreviationWithPeriods() )
            {
                return true;
            }

            return false;
        }

        private static bool IsEllipsisInPhrase( string oldWord, string phraseWithEllipsis )
        {
            bool isValidEllipsis = false;
            // Only the first occurrence of the word is examined. A word that ends the phrase has
            // no following character and yields false.
            if ( phraseWithEllipsis.IsNotEmpty() && phraseWithEllipsis.Contains( oldWord ) )
            {
                int indexOfEllipsisEnd = phraseWithEllipsis.IndexOf( oldWord ) + oldWord.Length;
                if ( phraseWithEllipsis.Length > indexOfEllipsisEnd )
                {
                    isValidEllipsis = phraseWithEllipsis[indexOfEllipsisEnd].IsUppercase();
                }
            }

            return isValidEllipsis;
        }

        /// <summary>
        /// The caller passes hasValidEllipsis as hasAdjacentEllipsis and hasSingleEllipsis as
        /// oldWordHasEllipsis.
        /// </summary>
        private static string GetFixStringCorrected( string expected, bool hasAdjacentEllipsis, bool oldWordHasEllipsis, string reverseLocationText )
        {
            // With an empty sample there is no style to copy, so the clipped word comes back
            // unchanged.
            if ( reverseLocationText.IsEmpty() )
            {
                return expected;
            }

            const char aSingleEllipsis = '…';
            bool singleEllipsisUsed = reverseLocationText.Contains( aSingleEllipsis ); // single ellipsis character used

            const char threePeriodsEllipsis = '.';
            bool threePeriodsEllipsisUsed = reverseLocationText.Contains( EllipsesStyles.ThreePeriods );

            // The sample already shows an ellipsis, so the spaced remove form is built first and
            // its spacing is then adjusted to match the characters around the sample's ellipsis.
            if ( singleEllipsisUsed || threePeriodsEllipsisUsed ) // text already has an ellipsis
            {
                string removedFixString = GetFixStringRemove( expected, hasAdjacentEllipsis, oldWordHasEllipsis, reverseLocationText );
                // When the sample contains both forms, the single character wins for both the
                // chosen ellipsis and its index.
                string ellipsis = singleEllipsisUsed ? aSingleEllipsis.ToString() : EllipsesStyles.ThreePeriods;
                int ellipsisIndex = singleEllipsisUsed ? reverseLocationText.IndexOf( aSingleEllipsis ) : reverseLocationText.IndexOf( EllipsesStyles.ThreePeriods );
                return GetCorrectedSingleEllipsis( removedFixString, ellipsis, ellipsisIndex, reverseLocationText );
            }
            else if ( reverseLocationText.Contains( $"{threePeriodsEllipsis}{' '}" ) || reverseLocationText.Contains( $"{threePeriodsEllipsis}{NonBreakingSpace}" ) ) // text uses 3 periods ellipsis or non-breaking space
            {
                // The sample has no ellipsis but has a period followed by a space or a
                // non-breaking space. The add form is kept as built if EllipsesConsistency accepts
                // the sample's non-breaking spacing; otherwise its spacing is repaired to match
                // the sample.
                string correctedEllipsis = GetFixStringAdd( expected, hasAdjacentEllipsis, oldWordHasEllipsis );
                if ( EllipsesConsistency.IsValidNonBreakingSpaceEllipsis( reverseLocationText ) )
                {
                    return correctedEllipsis;
                }

                return ReplaceIncorrectlyCorrectedString( expected, reverseLocationText, correctedEllipsis );
            }

            // A sample with neither marker leaves the word unchanged.
            return expected;
        }

        private static string ReplaceIncorrectlyCorrectedString(string expectedString, string reverseLocationText, string correctedEllipsis)
        {
            // If the sample lacks the run period, non-breaking space, period, non-breaking space,
            // period, every non-breaking space in the add form is turned into a plain space.
            if (reverseLocationText.DoesNotContain( $"{'.'}{NonBreakingSpace}{'.'}{NonBreakingSpace}{'.'}" ))
            {
                return correctedEllipsis.Replace( NonBreakingSpace, ' ' );
            }

            // The sample holds that five-character run at this point, so indexes 0 and 1 are in
            // range. expectedString was already indexed by GetFixStringAdd, so it is not empty.
            if ( expectedString[0] != '.' && expectedString[0] != '…' && expectedString[0].IsAnyPunctuationMark() && reverseLocationText[0].IsAnyPunctuationMark() && reverseLocationText[1] == NonBreakingSpace )
            {
                return AddAdjustedEllipsisAfterModified(correctedEllipsis);
            }

            // TrimStart also strips a leading non-breaking space, so exactly one non-breaking
            // space ends up in front.
            if ( reverseLocationText.StartsWith( $"{NonBreakingSpace}" ) && correctedEllipsis.StartsWith( $"{' '}" ) )
            {
                return $"{NonBreakingSpace}{correctedEllipsis.TrimStart()}";
            }

            // Mirrors the check above at the end: trailing white space is replaced by a single
            // non-breaking space.
            if ( reverseLocationText.EndsWith( $"{NonBreakingSpace}" ) && correctedEllipsis.EndsWith( $"{' '}" ) )
            {
                return $"{correctedEllipsis.TrimEnd()}{NonBreakingSpace}";
            }

            // The checks run in order and the first match wins. A sample that opens with a period
            // and ends with a space drops the leading white space.
            if ( reverseLocationText.StartsWith( $"{'.'}" ) && reverseLocationText.EndsWith( $"{' '}" ) )
            {
                return correctedEllipsis.TrimStart();
            }

            // A sample ending in a period drops the trailing white space.
            if ( reverseLocationText.EndsWith( $"{'.'}" ) && reverseLocationText.DoesNotEndWith( $"{' '}" ) )
            {
                return correctedEllipsis.TrimEnd();
            }

            return correctedEllipsis;
        }

        /// <summary>
        /// Keeps the first character, inserts ThreeNonBreakingSpacesEllipsis after it, and drops
        /// the second character only when that is a plain space. For example, "; x" becomes ';' +
        /// style + "x". Index 1 is read, so at least two characters are expected.
        /// </summary>
        private static string AddAdjustedEllipsisAfterModified(string correctedEllipsis)
        {
            if ( correctedEllipsis[1] == ' ' )
            {
                return $"{correctedEllipsis.Substring( 0, 1 )}{EllipsesStyles.ThreeNonBreakingSpacesEllipsis}{correctedEllipsis.Substring( 2 )}";
            }
            else
            {
                return $"{correctedEllipsis.Substring( 0, 1 )}{EllipsesStyles.ThreeNonBreakingSpacesEllipsis}{correctedEllipsis.Substring( 1 )}";
            }
        }

        /// <summary>
        /// textReplacement must not be empty, since its first and last characters are indexed.
        /// </summary>
        private static string GetFixStringRemove( string textReplacement, bool hasAdjacentEllipsis, bool oldWordHasEllipsis, string reverseLocationText )
        {
            // The sample picks the ellipsis: '…' unless it uses ThreePeriods without any '…'.
            string defaultEllipsis = GetDefaultEllipsis( reverseLocationText );

            char firstChar = textReplacement[0];
            char lastChar = textReplacement[textReplacement.Length - 1];

            // Because && binds tighter than ||, the text counts as closing when its final
            // character is a punctuation mark other than '.' or '…', when it is a closing bracket,
            // or when the text ends with the apostrophe or trailing right quotation mark string.
            bool isClosingPunctuationMarkNotOrEllipsis = lastChar.IsAnyPunctuationMark() && lastChar != '.' && lastChar != '…' || lastChar.IsClosingBracket() || textReplacement.EndsWith( Constants.ApostropheString ) || textReplacement.EndsWith( Constants.TrailingRightQuotationMarkString );
            bool isOpeningPunctuationMarkNotOrEllipsis = firstChar.IsAnyPunctuationMark() && firstChar != '.' && firstChar != '…';

            bool hasSquareBrackets = textReplacement.Contains( '[' ) && textReplacement.Contains( ']' );
            bool hasRoundBrackets = textReplacement.Contains( '(' ) && textReplacement.Contains( ')' );
            // These are true only when the bracket is followed by a space or a non-breaking space
            // at the very end.
            bool hasClosingSquareBracketAtEnd = textReplacement.EndsWith( $"{']'}{' '}" ) || textReplacement.EndsWith( $"{']'}{NonBreakingSpace}" );
            bool hasClosingRoundBracketAtEnd = textReplacement.EndsWith( $"{')'}{' '}" ) || textReplacement.EndsWith( $"{')'}{NonBreakingSpace}" );

            // A matched pair of either kind takes precedence over the at-end checks. Those checks
            // therefore reach GetBracketedEllipsis only when the matching opening bracket is
            // missing.
            if ( hasSquareBrackets || hasRoundBrackets ) // text has square or round brackets: "x. […" or "x. (…"
            {
                return GetSquareBracketedEllipsis( textReplacement, defaultEllipsis, firstChar, lastChar, isClosingPunctuationMarkNotOrEllipsis, hasSquareBrackets, hasRoundBrackets );
            }
            else if ( firstChar.IsOpeningBracket() || hasClosingSquareBracketAtEnd || hasClosingRoundBracketAtEnd )
            {
                return GetBracketedEllipsis( defaultEllipsis, firstChar, lastChar, hasClosingSquareBracketAtEnd, hasClosingRoundBracketAtEnd, isClosingPunctuationMarkNotOrEllipsis );
            }
            else
            {
                return GetUnbracketedEllipsis( hasAdjacentEllipsis, oldWordHasEllipsis, defaultEllipsis, firstChar, lastChar, isClosingPunctuationMarkNotOrEllipsis, isOpeningPunctuationMarkNotOrEllipsis );
            }
        }

        /// <summary>
        /// Text led by an opening quotation mark keeps that mark in front of the bracketed
        /// ellipsis; otherwise a space leads. Square brackets win when both kinds are present. The
        /// last character is appended only when it is closing punctuation and is not the bracket
        /// itself; otherwise a space follows. For example, with '…', square brackets and no closing
        /// punctuation, the result is " […] ".
        /// </summary>
        private static string GetSquareBracketedEllipsis( string textReplacement, string defaultEllipsis, char first, char last, bool closingPunctuationMark, bool squareBrackets, bool roundBrackets )
        {
	        if ( first.IsOpeningQuotationMark() && squareBrackets) // string text has square brackets with quotation mark in front: "x. ‘⁠[…]⁠"
	        {
		        return closingPunctuationMark && textReplacement.DoesNotEndWith( ']'.ToString() )
			        ? $"{first}{'['}{defaultEllipsis}{']'}{last}"
			        : $"{first}{'['}{defaultEllipsis}{']'}{' '}";
	        }
	        else if ( first.IsOpeningQuotationMark() && roundBrackets) // string text has round brackets with quotation mark in front: "x. ‘⁠(…)⁠"
	        {
		        return closingPunctuationMark && textReplacement.DoesNotEndWith( ')'.ToString() )
			        ? $"{first}{'('}{defaultEllipsis}{')'}{last}"
			        : $"{first}{'('}{defaultEllipsis}{')'}{' '}";
	        }
	        else if ( squareBrackets ) // text has square brackets: "x. […"
	        {
		        return closingPunctuationMark && textReplacement.DoesNotEndWith( ']'.ToString() )
			        ? $"{' '}{'['}{defaultEllipsis}{']'}{last}"
			        : $"{' '}{'['}{defaultEllipsis}{']'}{' '}";
	        }
	        else if ( roundBrackets ) // text has round brackets: "x. (…"
	        {
		        return closingPunctuationMark && textReplacement.DoesNotEndWith( ')'.ToString() )
			        ? $"{' '}{'('}{defaultEllipsis}{')'}{last}"
			        : $"{' '}{'('}{defaultEllipsis}{')'}{' '}";
	        }
	        else
	        {
		        return $"{' '}{defaultEllipsis}{' '}";
	        }
        }

        /// <summary>
        /// squareBrackets and roundBrackets carry the caller's at-end flags, so they mean the text
        /// ends with that closing bracket plus a space. The bracket is then emitted again after the
        /// ellipsis, as in " …] ".
        /// </summary>
        private static string GetBracketedEllipsis( string defaultEllipsis, char first, char last, bool squareBrackets, bool roundBrackets, bool isClosingPunctuationMarkNotOrEllipsis )
        {
	        if ( squareBrackets )
	        {
		        return $"{' '}{defaultEllipsis}{']'}{' '}";
	        }
	        else if ( roundBrackets )
	        {
		        return $"{' '}{defaultEllipsis}{')'}{' '}";
	        }
	        else if ( first.IsOpeningBracket() && isClosingPunctuationMarkNotOrEllipsis )
	        {
		        return $"{first}{defaultEllipsis}{last}";
	        }
	        else if ( first.IsOpeningBracket() || first.IsOpeningQuotationMark() )
	        {
		        return $"{first}{defaultEllipsis}{' '}";
	        }
	        else
	        {
		        return $"{' '}{defaultEllipsis}{' '}";
	        }
        }

        /// <summary>
        /// Branch order matters: an opening quotation mark wins even when closing punctuation is
        /// present, and that closing mark is then dropped.
        /// </summary>
        private static string GetUnbracketedEllipsis( bool hasAdjacentEllipsis, bool oldWordHasEllipsis, string defaultEllipsis, char firstChar, char lastChar, bool isClosingPunctuationMarkNotOrEllipsis, bool isOpeningPunctuationMarkNotOrEllipsis )
        {
            if ( firstChar.IsOpeningQuotationMark() )
            {
                return $"{firstChar}{defaultEllipsis}{' '}";
            }
            else if ( isOpeningPunctuationMarkNotOrEllipsis && isClosingPunctuationMarkNotOrEllipsis )
            {
                // Punctuation on both sides stays, with a space only between the opening mark and
                // the ellipsis.
                return $"{firstChar}{' '}{defaultEllipsis}{lastChar}";
            }
            else if ( isOpeningPunctuationMarkNotOrEllipsis )
            {
                return $"{firstChar}{' '}{defaultEllipsis}{' '}";
            }
            else if ( isClosingPunctuationMarkNotOrEllipsis )
            {
                // An opening bracket at the end is kept apart from the ellipsis by a space.
                return lastChar.IsOpeningBracket()
                    ? $"{' '}{defaultEllipsis}{' '}{lastChar}"
                    : $"{' '}{defaultEllipsis}{lastChar}";
            }
            else if ( oldWordHasEllipsis && hasAdjacentEllipsis )
            {
                // Both flags come from GetEllipsesFixString. When the word had a period and an
                // ellipsis, and the next character is uppercase or the phrase starts with an
                // abbreviation, a period stays before the spaced ellipsis.
                return $"{'.'}{' '}{defaultEllipsis}{' '}";
            }
            else
            {
                // By default the ellipsis sits between two plain spaces, as in " … ".
                return $"{' '}{defaultEllipsis}{' '}";
            }
        }

        private static string GetDefaultEllipsis( string sRevString )
        {
            // A blank sample gives '…'; otherwise GetEllipsis reads the style from it.
            string defaultEllipsis = '…'.ToString();
            if ( sRevString.IsNotBlank() )
            {
                defaultEllipsis = GetEllipsis( sRevString );
            }

            return defaultEllipsis;
        }

        private static string GetEllipsis( string sRevString )
        {
            // '…' also wins when both forms appear in the sample.
            return !sRevString.Contains( '…' ) && sRevString.Contains( EllipsesStyles.ThreePeriods ) ? EllipsesStyles.ThreePeriods : '…'.ToString();
        }

        /// <summary>
        /// Compares the sample characters just before and after its first ellipsis with the spaces
        /// in the replacement text. It then strips, keeps or converts those spaces so the
        /// replacement mirrors the sample, and the first matching rule decides.
        /// </summary>
        private static string GetCorrectedSingleEllipsis( string fixString, string ellipsis, int ellipsisIndex, string reverseLocationText )
        {
            char charBeforeEllipsis = GetCharBeforeEllipsis( ellipsisIndex, reverseLocationText );
            char charAfterEllipsis = GetCharAfterEllipsis( ellipsis, ellipsisIndex, reverseLocationText );

            // A sample already spaced on both sides, or spaced before and followed by punctuation,
            // matches the spaced replacement as built. So does a sample that is only a bracketed
            // ellipsis.
            if ( charBeforeEllipsis == ' ' && ( charAfterEllipsis == ' ' || charAfterEllipsis.IsAnyPunctuationMark() ) || ( reverseLocationText == "[" + ellipsis + "]" || reverseLocationText == "(" + ellipsis + ")" ) )
            {
                return fixString;
            }

            // When the ellipsis is attached before and spaced after, every space-plus-ellipsis
            // pair in the replacement loses its space.
            if ( charBeforeEllipsis != ' ' && charAfterEllipsis == ' ' && charBeforeEllipsis != '.' && charAfterEllipsis != '.' && fixString.Contains( $"{' '}{ellipsis}" ) )
            {
                return fixString.Replace( $"{' '}{ellipsis}", $"{ellipsis}" );
            }

            // When it is spaced before and attached after, the space after goes, unless the sample
            // uses non-breaking spaces.
            if ( charBeforeEllipsis == ' ' && charAfterEllipsis != ' ' && fixString.Contains( $"{ellipsis}{' '}" ) && reverseLocationText.DoesNotContain( $"{NonBreakingSpace}" ) )
            {
                return fixString.Replace( $"{ellipsis}{' '}", $"{ellipsis}" );
            }

            // The '\0' returned for a missing neighbour counts as a non-space here. If the sample
            // has a non-breaking space but neither pattern below, the replacement falls through
            // unchanged.
            if ( charBeforeEllipsis != ' ' && charAfterEllipsis != ' ' )
            {
                if ( reverseLocationText.DoesNotContain( NonBreakingSpace.ToString() ) )
                {
                    // For example, with sample "a…b", the index is 1 and the neighbours are 'a'
                    // and 'b', with no non-breaking space, so a replacement " … " becomes "…".
                    return RemoveSpacesAroundEllipsis( fixString, ellipsis, reverseLocationText );
                }

                if ( reverseLocationText.Contains( $"{NonBreakingSpace}{ellipsis}" ) )
                {
                    return InsertNonBreakingSpaceBeforeEllipsis( fixString, ellipsis );
                }

                if ( reverseLocationText.Contains( $"{ellipsis}{NonBreakingSpace}" ) )
                {
                    return InsertNonBreakingSpaceAfterEllipsis( fixString, ellipsis );
                }
            }
            else if ( reverseLocationText.StartsWith( $"{NonBreakingSpace}{'.'}" ) )
            {
                // Reached when a neighbour is a space. A sample that opens with a non-breaking
                // space and a period gets a single leading non-breaking space in place of the
                // replacement's leading white space.
                if ( fixString.StartsWith( $"{' '}" ) )
                {
                    fixString = fixString.TrimStart();
                }

                return fixString.Insert( 0, NonBreakingSpace.ToString() );
            }

            return fixString;
        }

        private static string InsertNonBreakingSpaceAfterEllipsis( string fixString, string ellipsis )
        {
            // Every ellipsis-plus-space becomes ellipsis-plus-non-breaking-space. If there is
            // none, one non-breaking space is inserted right after the first ellipsis.
            if ( fixString.Contains( $"{ellipsis}{' '}" ) )
            {
                return fixString.Replace( $"{ellipsis}{' '}", $"{ellipsis}{NonBreakingSpace}" );
            }

            int insertIndex = fixString.IndexOf( ellipsis ) + ellipsis.Length;
            return fixString.Insert( insertIndex, NonBreakingSpace.ToString() );
        }

        private static string InsertNonBreakingSpaceBeforeEllipsis( string fixString, string ellipsis )
        {
            // Every space-plus-ellipsis becomes non-breaking-space-plus-ellipsis. If there is
            // none, one non-breaking space is inserted before the first ellipsis.
            if ( fixString.Contains( $"{' '}{ellipsis}" ) )
            {
                return fixString.Replace( $"{' '}{ellipsis}", $"{NonBreakingSpace}{ellipsis}" );
            }

            int insertIndex = fixString.IndexOf( ellipsis );
            return fixString.Insert( insertIndex, NonBreakingSpace.ToString() );
        }

        private static string RemoveSpacesAroundEllipsis( string fixString, string ellipsis, string reverseLocationText )
        {
            // The patterns are tried from widest to narrowest and only the first match is applied,
            // but its Replace affects every occurrence of that pattern. For example, " … " becomes
            // "…" before the one-sided patterns are looked at.
            if ( fixString.Contains( $"{' '}{ellipsis}{' '}" ) )
            {
                return fixString.Replace( $"{' '}{ellipsis}{' '}", $"{ellipsis}" );
            }

            if ( fixString.Contains( $"{' '}{'['}{ellipsis}{']'}{' '}" ) )
            {
                return fixString.Replace( $"{' '}{'['}{ellipsis}{']'}{' '}", $"{'['}{ellipsis}{']'}" );
            }

            if ( fixString.Contains( $"{' '}{'('}{ellipsis}{')'}{' '}" ) )
            {
                return fixString.Replace( $"{' '}{'('}{ellipsis}{')'}{' '}", $"{'('}{ellipsis}{')'}" );
            }

            if ( fixString.Contains( $"{' '}{ellipsis}" ) )
            {
                return fixString.Replace( $"{' '}{ellipsis}", $"{ellipsis}" );
            }

            if ( fixString.Contains( $"{ellipsis}{' '}" ) )
            {
                return fixString.Replace( $"{ellipsis}{' '}", $"{ellipsis}" );
            }

            if ( reverseLocationText.Contains( $"{NonBreakingSpace}{ellipsis}{NonBreakingSpace}" ) )
            {
                return fixString.Replace( $"{' '}{ellipsis}{' '}", $"{NonBreakingSpace}{ellipsis}{NonBreakingSpace}" );
            }

            return fixString;
        }

        private static char GetCharAfterEllipsis( string ellipsis, int ellipsisIndex, string reverseLocationText )
        {
            // Reads the character right after the first ellipsis in the sample, and
            // ElementAtOrDefault yields '\0' past the end. For sample "a…", the index is 1 and the
            // length 1, so position 2 is read and gives '\0'.
            char charAfterEllipsis = '\0';
            if ( reverseLocationText.Length >= ellipsisIndex + ellipsis.Length )
            {
                charAfterEllipsis = reverseLocationText.ElementAtOrDefault( ellipsisIndex + ellipsis.Length );
            }

            return charAfterEllipsis;
        }

        private static char GetCharBeforeEllipsis( int ellipsisIndex, string reverseLocationText )
        {
            char charBeforeEllipsis = '\0';
            // An ellipsis at index 0 has no predecessor and gives '\0'.
            if ( ellipsisIndex > 0 )
            {
                charBeforeEllipsis = reverseLocationText.ElementAtOrDefault( ellipsisIndex - 1 );
            }

            return charBeforeEllipsis;
        }

        /// <summary>
        /// Derives the punctuation and bracket flags from the first and last characters and hands
        /// them to GetAddedEllipsis; textReplacement must not be empty. Unlike the remove path, the
        /// closing flag here leaves out brackets and quote strings, which
        /// isClosingQuotationMarkOrBracket tracks separately.
        /// </summary>
        private static string GetFixStringAdd( string textReplacement, bool hasAdjacentEllipsis, bool oldWordHasEllipsis )
        {
            char firstChar = textReplacement[0];
            char lastChar = textReplacement[textReplacement.Length - 1];

            bool isOpeningPunctuationMarkNotOrEllipsis = firstChar.IsAnyPunctuationMark() && firstChar != '.' && firstChar != '…';
            bool isClosingPunctuationMarkNotOrEllipsis = lastChar.IsAnyPunctuationMark() && lastChar != '.' && lastChar != '…';
            bool isClosingQuotationMarkOrBracket = lastChar.IsClosingQuotationMark() || lastChar.IsClosingBracket();
            bool isLastOpeningBracket = lastChar.IsOpeningBracket();

            bool hasSquareBrackets = textReplacement.Contains( '[' ) && textReplacement.Contains( ']' );
            bool hasRoundBrackets = textReplacement.Contains( '(' ) && textReplacement.Contains( ')' );
            bool hasClosingSquareBracketAtEnd = textReplacement.EndsWith( $"{']'}{' '}" ) || textReplacement.EndsWith( $"{']'}{NonBreakingSpace}" );
            bool hasClosingRoundBracketAtEnd = textReplacement.EndsWith( $"{')'}{' '}" ) || textReplacement.EndsWith( $"{')'}{NonBreakingSpace}" );

            return GetAddedEllipsis( textReplacement, hasAdjacentEllipsis, oldWordHasEllipsis, firstChar, lastChar, isOpeningPunctuationMarkNotOrEllipsis, isClosingPunctuationMarkNotOrEllipsis, isClosingQuotationMarkOrBracket, isLastOpeningBracket, hasSquareBrackets, hasRoundBrackets, hasClosingSquareBracketAtEnd, hasClosingRoundBracketAtEnd );
        }

        /// <summary>
        /// Takes the first case that matches, in this order: bracket pairs, a closing bracket plus
        /// space at the end, a word that had both a period and an ellipsis, and then opening and
        /// closing punctuation. Every result uses a non-breaking-space style from EllipsesStyles
        /// instead of plain spaces.
        /// </summary>
        private static string GetAddedEllipsis( string textReplacement, bool hasAdjacentEllipsis, bool oldWordHasEllipsis, char firstChar, char lastChar, bool isOpeningPunctuationMarkNotOrEllipsis, bool isClosingPunctuationMarkNotOrEllipsis, bool isClosingQuotationMarkOrBracket, bool isLastOpeningBracket, bool hasSquareBrackets, bool hasRoundBrackets, bool hasClosingSquareBracketAtEnd, bool hasClosingRoundBracketAtEnd )
        {
            if ( hasSquareBrackets )
            {
                return isClosingPunctuationMarkNotOrEllipsis && textReplacement.DoesNotEndWith( ']'.ToString() )
                    ? $"{' '}{'['}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}{']'}{lastChar}"
                    : $"{' '}{'['}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}{']'}{' '}";
            }
            else if ( hasRoundBrackets )
            {
                // Round brackets reuse the same between-brackets style as square brackets.
                return isClosingPunctuationMarkNotOrEllipsis && textReplacement.DoesNotEndWith( ')'.ToString() )
                    ? $"{' '}{'('}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}{')'}{lastChar}"
                    : $"{' '}{'('}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}{')'}{' '}";
            }
            else if ( hasClosingSquareBracketAtEnd )
            {
                // A closing bracket at the end is emitted again after the style that sits before
                // closing quotation marks, followed by a plain space.
                return $"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}{']'}{' '}";
            }
            else if ( hasClosingRoundBracketAtEnd )
            {
                return $"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}{')'}{' '}";
            }
            else if ( oldWordHasEllipsis && !isOpeningPunctuationMarkNotOrEllipsis && !isClosingPunctuationMarkNotOrEllipsis && hasAdjacentEllipsis )
            {
                // The period stays before the ellipsis when the word had both a period and an
                // ellipsis, has no other opening or closing punctuation, and hasAdjacentEllipsis
                // holds.
                return $"{'.'}{EllipsesStyles.EllipsisNonBreakingSpace}";
            }
            else if ( isOpeningPunctuationMarkNotOrEllipsis && isClosingPunctuationMarkNotOrEllipsis )
            {
                return GetOpeningPunctuationMarkEllipsis( firstChar, lastChar, isClosingQuotationMarkOrBracket );
            }
            else if ( isOpeningPunctuationMarkNotOrEllipsis )
            {
                // Only an opening quotation mark gets the after-opening-quotation style; any other
                // opening mark gets the plain non-breaking-space ellipsis.
                return firstChar.IsOpeningQuotationMark()
                    ? $"{firstChar}{EllipsesStyles.EllipsisNonBreakingSpaceAfterOpeningQuotationStyle}"
                    : $"{firstChar}{EllipsesStyles.EllipsisNonBreakingSpace}";
            }
            else if ( isClosingPunctuationMarkNotOrEllipsis )
            {
                // An opening bracket at the end gets the plain non-breaking-space ellipsis in
                // front of it.
                if ( isLastOpeningBracket )
                {
                    return $"{EllipsesStyles.EllipsisNonBreakingSpace}{lastChar}";
                }

                return isClosingQuotationMarkOrBracket
                    ? $"{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}{lastChar}"
                    : $"{EllipsesStyles.EllipsisNonBreakingSpaceBeforePunctuationStyle}{lastChar}";
            }
            else
            {
                return EllipsesStyles.EllipsisNonBreakingSpace;
            }
        }

        /// <summary>
        /// The caller passes isClosingQuotationMarkOrBracket as the third argument. A bracket pair
        /// gets the between-brackets style, that flag picks the before-closing-quotation style, and
        /// anything else gets the before-punctuation style.
        /// </summary>
        private static string GetOpeningPunctuationMarkEllipsis( char firstChar, char last, bool isClosingPunctuationMarkNotOrEllipsis )
        {
            if ( firstChar.IsOpeningBracket() && last.IsClosingBracket() )
            {
                return $"{firstChar}{EllipsesStyles.EllipsisNonBreakingSpaceBetweenSquareBracketsStyle}{last}";
            }
            else if ( isClosingPunctuationMarkNotOrEllipsis )
            {
                return $"{firstChar}{EllipsesStyles.EllipsisNonBreakingSpaceBeforeClosingQuotationStyle}{last}";
            }
            else
            {
                return $"{firstChar}{EllipsesStyles.EllipsisNonBreakingSpaceBeforePunctuationStyle}{last}";
            }
        }

        #endregion Private methods
    }
}
