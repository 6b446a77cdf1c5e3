/*
 * Runs text tests for style checks against one shared ServerRangeBuilder, which is passed in
 * through the constructor and holds the found range's text, its start and end indices, and the
 * characters around it. The predicate methods look at neighbouring characters through
 * GetBeforeAnswerText and GetAfterAnswerText, or at small windows of them, and return a bool.
 * GetFirstWordForNumberedLists, GetFinalWordForTablePunctuation and AdjustForHeading rewrite
 * rangeText and shift rangeStartIndex and rangeEndIndex, so later calls on the same instance see
 * the narrowed range. InExceptTerms widens the range with ExpandStart/ExpandEnd and narrows it
 * again by the same amounts before it returns. IsItEmDashWithSpaces and
 * IncludeSpaceInRangeIfBefore widen the range and leave it widened. For except terms, FutureTense
 * compares text exactly as written, while every other check upper-cases both sides.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;


namespace TorvoTor.PerfectIt.Core.Services
{
// ReSharper disable once InconsistentNaming
  public class StringCheckingService : IStringCheckingService
  {
    /// <summary>
    /// Shared range state that every method reads, and that several methods write back to, so the
    /// order of calls on one instance matters.
    /// </summary>
    private readonly ServerRangeBuilder rangeStore;

    public StringCheckingService(ServerRangeBuilder serverRange)
    {
      rangeStore = serverRange;
    }

    /// <summary>
    /// Walks back up to four characters before the range and returns false when it meets something
    /// that ends a sentence, and true when it meets a letter or a comma first, or when all four
    /// places are inconclusive.
    /// </summary>
    public bool TestNotBeginningOfSentence()
    {
      var notBeginningOfSentence = true;
      for (var NextPlace = 0; NextPlace < 4; NextPlace++)
      {
        // Takes the first character of the n characters before the range, which is the character n
        // places back; the text is upper-cased before the tests below.
        var character = rangeStore.GetBeforeAnswerText(NextPlace + 1).ToUpper().First();
        if (string.IsNullOrEmpty(Convert.ToString(character)))
          continue;

        // A control character just before the range, such as a line or paragraph break, means the
        // range sits at the start of a sentence.
        if (character.IsBelow32())
        {
          return false;
        }

        if (character == 172)
        {
          return false;
        }

        // Because the text was upper-cased, a letter of either case in the document reaches this
        // test in upper case, so any nearby letter ends the scan with true.
        if (character.IsUppercase())
        {
          return notBeginningOfSentence;
        }

        // Spaces are skipped and the scan goes on. A comma means mid-sentence. '!', '.', ':' or
        // '?' means a new sentence. Other characters leave the switch through break and the loop
        // moves one place further back.
        switch (Convert.ToInt32(Convert.ToChar(character)))
        {
          case 32:
            continue;
          case 44:
            return notBeginningOfSentence;
          case 33:
          case 46:
          case 58:
          case 63:
            return false;
          default:
            if (8230 == Convert.ToInt32(Convert.ToChar(character)))
              return false;

            // A right bracket can end a list marker such as "3)" or "(IV)". A digit just before it
            // gives false, and a non-letter lets the scan carry on.
            if (character == 41)
            {
              character = rangeStore.GetBeforeAnswerText(NextPlace + 2).ToUpper().First();

              if (string.IsNullOrEmpty(Convert.ToString(character)))
                break;

              if (character.IsNumeric())
              {
                return false;
              }

              if (!character.IsUppercase())
              {
                break;
              }

              // Builds a two-letter string from the letters two and three places before the
              // bracket, nearer letter first. For "(II) Word" both are 'I', so the result is false
              // when AllRomanNumerals accepts "II".
              var roman = Convert.ToString(character);
              character = rangeStore.GetBeforeAnswerText(NextPlace + 3).ToUpper().First();

              if (string.IsNullOrEmpty(Convert.ToString(character)))
                return false;

              if (!character.IsUppercase())
              {
                return false;
              }

              roman += character;
              return !roman.AllRomanNumerals();
            }

            break;
        }
      }

      // Reached when four places held only spaces, digits or other neutral characters.
      return notBeginningOfSentence;
    }

    /// <summary>
    /// Returns true when, in the upper-cased sentence, the upper-cased range text is directly
    /// followed by a tab, a space and tab, a space and character 8212 or 8211, a comma, or a full
    /// stop followed by a tab or 8212/8211; some tag strings are also tested. Each test is an
    /// IndexOf on the concatenated pattern. For range "ABC" and sentence "abc\tAlpha Beta", the
    /// pattern "ABC\t" is found and the method returns true.
    /// </summary>
    public bool InTableOfAbbrevs(string sentenceText)
    {
      var bResult = true;
      var sub = sentenceText.ToUpper();
      var firstHalf = rangeStore.rangeText.ToUpper();
      if (sub.IndexOf(firstHalf + Convert.ToChar(09)) > -1)
      {
        bResult = false;
      }
      else if (sub.IndexOf(firstHalf + CharNumbers.Space_32 + Convert.ToChar(09)) > -1)
      {
        bResult = false;
      }
      else if (sub.IndexOf(firstHalf + @"</b>") > -1)
      {
        bResult = false;
      }
      else if (sub.IndexOf(firstHalf + "I<") > sub.IndexOf(firstHalf))
      {
        bResult = false;
      }
      else if (sub.IndexOf(firstHalf + "<i>") > -1)
      {
        bResult = false;
      }
      else if (sub.IndexOf(firstHalf + CharNumbers.Space_32 + Convert.ToChar(8212)) > -1)
      {
        bResult = false;
      }
      else if (sub.IndexOf(firstHalf + CharNumbers.Space_32 + Convert.ToChar(8211)) > -1)
      {
        bResult = false;
      }

      // The second chain runs only when the first matched nothing, so the two chains together act
      // as one any-of test.
      if (bResult)
      {
        if (sub.IndexOf(firstHalf + CharNumbers.Comma_44 + Convert.ToChar(09)) > -1)
        {
          bResult = false;
        }
        else if (sub.IndexOf(firstHalf + CharNumbers.FullStop_46 + Convert.ToChar(09)) > -1)
        {
          bResult = false;
        }
        else if (sub.IndexOf(firstHalf + "<b>") > -1)
        {
          bResult = false;
        }
        else if (sub.IndexOf(firstHalf + "<u>") > sub.IndexOf(firstHalf))
        {
          bResult = false;
        }
        else if (sub.IndexOf(firstHalf + CharNumbers.Comma_44) > -1)
        {
          bResult = false;
        }
        else if (sub.IndexOf(firstHalf + CharNumbers.FullStop_46 + Convert.ToChar(8212)) > -1)
        {
          bResult = false;
        }
        else if (sub.IndexOf(firstHalf + CharNumbers.FullStop_46 + Convert.ToChar(8211)) > -1)
        {
          bResult = false;
        }
      }

      // bResult stays true only when no pattern matched, so the value is inverted to mean "found
      // in a table of abbreviations".
      return !bResult;
    }

    /// <summary>
    /// Returns true when some occurrence of the abbreviation lies within 175 characters of the
    /// definition's first occurrence, measured from the end of whichever comes first. It returns
    /// false when the abbreviation is absent.
    /// </summary>
    public bool AbbreviationAndDefinitionCloseTogether(string abbreviationText, string definitionText,
      string sentenceText)
    {
      var abbrevPlace = sentenceText.IndexOf(abbreviationText);
      if (abbrevPlace <= -1)
        return false;

      var definitionPlace = sentenceText.IndexOf(definitionText);
      // Pass 0 tests the first occurrence of the abbreviation and pass 1 tests the last one. Pass
      // 1 is skipped when the two are the same, so at most two positions are tried and any middle
      // occurrences are not.
      for (var n = 0; n < 2; n++)
      {
        var firstPlace = -1;
        if (n == 0)
        {
          firstPlace = abbrevPlace;
        }
        else if (n == 1)
        {
          firstPlace = sentenceText.LastIndexOf(abbreviationText);
          if (firstPlace == abbrevPlace)
            break;
        }

        var definitionCloseTogether = true;
        // If the definition is not in the sentence, definitionPlace is -1, the distance test is
        // skipped and the method returns true.
        if (firstPlace > -1 && definitionPlace > -1)
        {
          // Example: definition at 50 with length 20 and abbreviation at 300; since 300 > 50 + 20
          // + 175 = 245 that occurrence is too far away. A last occurrence at 200 passes both
          // tests, so the method returns true.
          if (firstPlace > definitionPlace + definitionText.Length + 175)
          {
            definitionCloseTogether = false;
          }
          else if (definitionPlace > firstPlace + abbreviationText.Length + 175)
          {
            definitionCloseTogether = false;
          }
        }

        if (definitionCloseTogether)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Returns true when one of the '|'-separated phrases in internalPhrases covers the match at
    /// foundStartIndex..foundEndIndex. Matching ignores case only if sentenceTextUpper is already
    /// upper case, because only the phrases are upper-cased here. Empty entries, for example from a
    /// trailing '|', are skipped.
    /// </summary>
    public bool PhraseIsInAnotherPhrase(string strToTest, int foundStartIndex, int foundEndIndex,
      string sentenceTextUpper, string internalPhrases)
    {
      // some phrases to be ignored may be among longer phrases to be ignored.
      // e.g. ignore 'set forth herein above' but do not also ignore 'set forth herein'

      var internals = internalPhrases.Split('|');
      for (var i = 0; i < internals.Length; i++)
      {
        if (string.IsNullOrEmpty(internals[i]))
          continue;

        var firstPlace = sentenceTextUpper.IndexOf(internals[i].ToUpper());
        if (firstPlace <= -1)
          continue;

        var lastPlace = sentenceTextUpper.LastIndexOf(internals[i].ToUpper());
        // This test asks whether the phrase's first occurrence ends too early to reach the match
        // start. Example: sentence "WE SET FORTH HEREIN ABOVE", strToTest "set forth herein" (16
        // chars) found at 3..19, phrase "set forth herein above" (22 chars) at 3. Then 3 + 22 - 16
        // = 9 is not below 3, and 3 is not past 19, so the result is true.
        if (firstPlace + internals[i].Length - strToTest.Length < foundStartIndex)
        {
          if (lastPlace == firstPlace)
            continue;
          if (lastPlace + internals[i].Length - strToTest.Length < foundStartIndex)
            continue;
          if (lastPlace > foundEndIndex)
            continue;
          return true;
        }

        // The first occurrence reaches the match start, so it covers the match unless it begins
        // after the match end.
        if (firstPlace > foundEndIndex)
          continue;
        return true;
      }

      return false;
    }

    /// <summary>
    /// Replaces the range with its first real word, skipping list punctuation. When
    /// formattingExists is false and that word looks like a list marker (a single letter other than
    /// "a", a leading digit, or roman numerals), it uses the word after it instead. It then moves
    /// the range indices onto that word. Example: "1. Introduction text" gives "1." first; the
    /// leading digit marks it as a marker, so the range becomes "Introduction" at offset 3.
    /// </summary>
    public void GetFirstWordForNumberedLists(bool formattingExists = false)
    {
      var text = rangeStore.rangeText;
      // Split() with no separators splits on every whitespace character, so runs of spaces produce
      // empty entries, which the loop skips.
      var words = text.Split();
      var lenRes = words.Length;
      var punc = CharNumbers.Hyphen_45_australian + Convert.ToString(Convert.ToChar(2013))
                                                  + Convert.ToString(Convert.ToChar(2014))
                                                  + Convert.ToString(Convert.ToChar(2015))
                                                  + Convert.ToString(Convert.ToChar(9))
                                                  + Convert.ToString(Convert.ToChar(8230))
                                                  + Convert.ToString(Convert.ToChar(8226))
                                                  + Convert.ToString(Convert.ToChar(8220))
                                                  + Convert.ToString(Convert.ToChar(9632)) //black square
                                                  + Convert.ToString(Convert.ToChar(34))
                                                  + Convert.ToString(Convert.ToChar(45))
                                                  + Convert.ToString(Convert.ToChar(21)) //unicode char for unknown openquote r closerquote
                                                  + Convert.ToString(Convert.ToChar(8216))
                                                  + Convert.ToString(Convert.ToChar(12));

      var answer = string.Empty;
      var lastWord = string.Empty;
      var wordPlace = 0;
      for (var nextWord = 0; nextWord < lenRes; nextWord++)
      {
        lastWord = words[nextWord];
        if (string.IsNullOrEmpty(lastWord))
          continue;

        // Non-breaking spaces (160) are not split on, so they are removed from each word before it
        // is tested.
        lastWord = lastWord.Replace(Convert.ToString(Convert.ToChar(160)), string.Empty);
        if (lastWord.Length <= 1)
        {
          if (!string.IsNullOrEmpty(lastWord) && punc.IndexOf(lastWord) <= -1 &&
              Convert.ToInt32(Convert.ToChar(lastWord)) >= 0 && !string.IsNullOrEmpty(lastWord))
          {
            wordPlace = nextWord;
            answer = lastWord.Trim();
            break;
          }
        }
        else
        {
          // punc.IndexOf(word) tests whether the whole word is a substring of the punctuation
          // string, so only words made of punc characters in that exact sequence are skipped.
          if (punc.IndexOf(lastWord) > -1)
            continue;
          wordPlace = nextWord;
          answer = lastWord.Trim();
          break;
        }
      }

      // If no word was accepted, lastWord holds the final entry of the split and the marker test
      // below runs on that value.
      if (!formattingExists)
      {
        var allowsPunctuation = false;
        if (wordPlace + 1 <= lenRes - 1)
        {
          // A lone letter other than the two CharNumbers "a" constants is taken as a list marker
          // such as "b" or "C".
          if (lastWord.Length == 1 && lastWord.ToLower() != CharNumbers.Capital_A_97 &&
              lastWord != CharNumbers.Lowercase_A_65)
          {
            allowsPunctuation = true;
          }
          else if (!string.IsNullOrEmpty(lastWord))
          {
            if (lastWord.First().IsNumeric())
            {
              allowsPunctuation = true;
            }
            else
            {
              lastWord = lastWord.Replace(CharNumbers.Colon_58, string.Empty);
              lastWord = lastWord.Replace(CharNumbers.NonBreakingSpace_160Str, string.Empty);
              lastWord = lastWord.Replace(CharNumbers.Colon_58, string.Empty);
              if (lastWord.AllRomanNumerals() && lastWord != CharNumbers.Lowercase_A_65)
                allowsPunctuation = true;
            }
          }

          if (allowsPunctuation)
          {
            // Takes the next entry that is not empty, not a punctuation run and not a lone ")", so
            // "(iv) ) Scope" ends on "Scope".
            for (var nextWordAttempt = wordPlace + 1; nextWordAttempt < lenRes; nextWordAttempt++)
            {
              lastWord = words[nextWordAttempt];
              if (string.IsNullOrEmpty(lastWord))
                continue;

              if (punc.IndexOf(lastWord.Trim()) > -1)
                continue;

              if (words[nextWordAttempt] == CharNumbers.RightBracket_41)
                continue;
              
              answer = lastWord.Trim();
              break;
            }
          }
        }
      }

      // The new range text is found in the original text by its first occurrence, and the start
      // index is shifted by that offset. If answer is empty, the match happens at offset 0 and the
      // range collapses to zero length at its old start.
      rangeStore.rangeText = answer;
      var l = rangeStore.rangeText.Length;
      for (var i = 0; i < text.Length; i++)
      {
        var s = text.Substring(i, l);
        if (s == answer)
        {
          rangeStore.rangeStartIndex = rangeStore.rangeStartIndex + i;
          rangeStore.rangeEndIndex = rangeStore.rangeStartIndex + l;
          break;
        }
      }
    }

    /// <summary>
    /// Narrows the range to its last word. moveEnd counts the trailing whitespace and control
    /// characters skipped, and moveStart is where the word begins. Punctuation inside or at the end
    /// of the word is kept. Example: "Total cost." gives moveStart 6, moveEnd 0 and the word
    /// "cost.". Empty text leaves rangeStore untouched.
    /// </summary>
    public void GetFinalWordForTablePunctuation(bool bullet)
    {
      var moveStart = 0;
      var moveEnd = 0;
      var text = rangeStore.rangeText;
      var endFootNote = text.EndsInFootNote();
      var len = text.Length;
      if (len > 0)
      {
        // We are looking for the start of the last word
        for (var iStart = 0; iStart < len; iStart++)
        {
          var startFlag = false;
          var foundFlag = false;
          var lookStart = len - iStart - 1;
          var character = text[lookStart];
          // Trailing spaces and control characters are counted through iStart, which becomes
          // moveEnd once the word is found.
          if (character.IsBelow32() || character.IsWhiteSpace()) continue;

          // When the text ends in a footnote and the last visible character is a digit, the inner
          // loop never changes character, so startFlag stays false. The outer loop then moves one
          // place back, and trailing footnote digits end up outside the word.
          if (character.IsNumeric() && endFootNote)
          {
            for (var iSearch = lookStart - 1; iSearch >= 0; iSearch--)
            {
              if (character.IsNumeric())
                continue;

              if (character.IsPunctuation())
                lookStart = iSearch;

              startFlag = true;
              break;
            }
          }
          else
          {
            startFlag = true;
          }

          if (!startFlag)
            continue;

          // Scans left over letters and digits. Any other character that is not a space or control
          // character, such as punctuation, does not stop the scan and is included in the word.
          for (var isearch = lookStart - 1; isearch >= 0; isearch--)
          {
            character = text[isearch];
            // Reaching index 0 means the word starts the text. moveStart is 0 if that first
            // character belongs to the word, and 1 otherwise.
            if (isearch == 0)
            {
              var wordCharacter = character.IsEnglishLetter() || character.IsForeignLetter() ||
                                  character.IsNumeric();
              moveEnd = iStart;
              foundFlag = true;
              moveStart = wordCharacter ? 0 : 1;
              break;
            }

            // keep looking till boundary
            if (character.IsEnglishLetter() || character.IsForeignLetter() || character.IsNumeric())
              continue;

            // A space or control character marks the boundary, and the word starts just after it.
            if (character.IsBelow32() || Convert.ToInt32(character) == 32)
            {
              foundFlag = true;
              moveEnd = iStart;
              moveStart = isearch + 1;
              break;
            }
          }

          if (foundFlag)
            break;
        }

        // special case needed to allow followon bullet to follow off from the previous
        if (bullet)
        {
          var checkForFollowOn = false;
          var bullSub = text.Substring(moveStart, text.Length - moveStart - moveEnd).ToUpper();
          if (bullSub.IndexOf(@"BULLET") == 0)
          {
            checkForFollowOn = true;
          }
          else if (bullSub.IndexOf(CharNumbers.Dash_45) == 1 || bullSub.IndexOf(CharNumbers.Dash_45) == 0)
          {
            checkForFollowOn = true;
          }

          // For a word starting with "BULLET", or with a dash at position 0 or 1, a preceding ", "
          // or "; " is pulled into the word. Example: "apples, bullet" gives a word starting at 8;
          // character 7 is a space and character 6 is a comma, so moveStart becomes 6 and the word
          // is ", bullet".
          if (checkForFollowOn && moveStart > 2 && Convert.ToInt32(Convert.ToChar(text.Substring(moveStart - 1, 1))) ==
              32)
          {
            // The loop runs exactly once, for iTest 2, which is the character before the space.
            for (var iTest = 2; iTest <= 2; iTest++)
            {
              var previousChar = Convert.ToInt32(Convert.ToChar(text.Substring(moveStart - iTest, 1)));
              if (previousChar != 32)
              {
                if (previousChar == 44)
                {
                  moveStart -= 2;
                  break;
                }

                if (previousChar != 59)
                  break;

                moveStart -= 2;
                break;
              }
              // It is a space, so we continue the loop
            }
          }
        }

        var firstWord = text.Substring(moveStart, text.Length - moveStart - moveEnd);
        // Counts any remaining trailing characters at or below 32 into moveEnd; firstWord itself
        // is stored without being shortened again.
        if (Convert.ToInt32(Convert.ToChar(firstWord.Substring(0, 1))) > 32)
          for (int x = firstWord.Length - 1, i = 1; i <= x; i++)
          {
            var theChar = Convert.ToInt32(Convert.ToChar(firstWord.Substring(firstWord.Length - i, 1)));
            if (theChar > 32)
            {
              break;
            }

            moveEnd++;
          }

        // Writes the cut back: the start index moves right by moveStart and the end index moves
        // left by moveEnd, so the indices keep matching the new rangeText.
        rangeStore.moveStart = moveStart;
        rangeStore.moveEnd = moveEnd;
        rangeStore.rangeText = firstWord;
        rangeStore.rangeStartIndex = rangeStore.rangeStartIndex + moveStart;
        rangeStore.rangeEndIndex = rangeStore.rangeEndIndex - moveEnd;
      }
    }

    /// <summary>
    /// Trims heading decoration from the range. It drops a leading character 12 and a trailing
    /// control character, then up to four leading spaces or control characters, ending at the first
    /// tab, which is removed. If more than five characters remain, it drops up to three trailing
    /// ones. Example: "\f  Heading\r" becomes "Heading", with start index +3 and end index -1.
    /// </summary>
    public void AdjustForHeading()
    {
      var text = rangeStore.rangeText;
      var moveStart = 0;
      var moveEnd = 0;
      if (Convert.ToInt32(Convert.ToChar(text.Substring(0, 1))) == 12)
      {
        moveStart++;
        text = text.Substring(1, text.Length - 1);
      }

      // The end test reads the original rangeText, so it still applies after the leading character
      // was removed above.
      if (Convert.ToInt32(Convert.ToChar(rangeStore.rangeText.Substring(rangeStore.rangeText.Length - 1, 1))) <
          32)
      {
        moveEnd++;
        text = text.Substring(0, text.Length - 1);
      }

      for (var i = 1; i <= 4; i++)
      {
        if (!string.IsNullOrEmpty(text))
        {
          var character = Convert.ToInt32(Convert.ToChar(text.Substring(0, 1)));
          if (character == 9)
          {
            moveStart++;
            text = text.Substring(1, text.Length - 1);
            break;
          }

          if (character > 32)
            break;

          moveStart++;
          text = text.Substring(1, text.Length - 1);
        }
      }

      // Trailing trimming is skipped for text of five characters or fewer.
      if (text.Length > 5)
        for (var i = 1; i <= 3; i++)
        {
          if (!string.IsNullOrEmpty(text))
          {
            if (Convert.ToInt32(Convert.ToChar(text.Substring(text.Length - 1, 1))) > 32)
            {
              break;
            }

            moveEnd++;
            text = text.Substring(0, text.Length - 1);
          }
        }

      rangeStore.moveStart = moveStart;
      rangeStore.moveEnd = moveEnd;
      rangeStore.rangeText = text;
      rangeStore.rangeStartIndex = rangeStore.rangeStartIndex + moveStart;
      rangeStore.rangeEndIndex = rangeStore.rangeEndIndex - moveEnd;
    }

    /// <summary>
    /// Returns true when the range appears to sit inside a URL or an email address. A colon or
    /// hyphen just before, or a hyphen just after, counts. For a range right after '@', a colon or
    /// '@' just after counts, and so does a '.' or '/' reached by walking back over letters and
    /// digits from three places back.
    /// </summary>
    public bool InAUrlOrEmail()
    {
      var bInUrl = false;
      var beforeText = rangeStore.GetBeforeAnswerText(1);
      if (beforeText == CharNumbers.Colon_58 || beforeText == CharNumbers.Hyphen_45)
        return true;
      var afterText = rangeStore.GetAfterAnswerText(1);
      if (afterText == CharNumbers.Hyphen_45)
        return true;
      if (beforeText == CharNumbers.AtSymbol_64)
      {
        // see if email by @ test
        if (afterText == CharNumbers.Colon_58 || afterText == CharNumbers.AtSymbol_64)
          return true;
        if (rangeStore.GetBeforeAnswerText(2) == CharNumbers.Dot_46)
          return true;
        // Example: "j.doe@X" with range "X" walks back over 'o' and 'd' and reaches '.' at place
        // five, so the result is true. Any other non-letter, non-digit character stops the walk
        // with false.
        for (var n = 3; n < 18; n++)
        {
          var character = Convert.ToChar(rangeStore.GetBeforeAnswerText(n).Substring(0, 1));
          if (character == '.' || character == '/')
          {
            return true;
          }

          if (!character.IsUppercase() && !character.IsLowercase() && !character.IsNumeric() &&
              !character.IsForeignLetter())
          {
            break;
          }
        }
      }

      return bInUrl;
    }

    /// <summary>
    /// Returns true when the range falls inside, after, or before one of the configured except
    /// terms. Each ExpandStart/ExpandEnd is paired with an equal ReduceStart/ReduceEnd before the
    /// next test or the return, so the range is restored in every case.
    /// </summary>
    public bool InExceptTerms(ExceptTerms exceptTerms, CheckId checkId)
    {
      var foundStart = rangeStore.rangeStartIndex;
      var foundEnd = rangeStore.rangeEndIndex;
      var originalLen = rangeStore.rangeText.Length;
      var test = ZeroCaseIfNeeded(rangeStore.rangeText, checkId);

      foreach (var exceptFor in exceptTerms.ExceptFor)
      {
        var datum = checkId == CheckId.FutureTense ? exceptFor.Value : exceptFor.Value.ToUpper();
        if (!datum.Contains(test))
        {
          continue;
        }

        // The window widens on each side by the term length minus the range length. Example: range
        // "forth" in the term "set forth herein" widens by 11 on each side. The start widening is
        // capped at rangeStartIndex so it cannot reach before the text start.
        var startSelectLen = datum.Length - originalLen;
        var endSelectLen = startSelectLen;
        if (startSelectLen > rangeStore.rangeStartIndex)
        {
          startSelectLen = rangeStore.rangeStartIndex;
        }

        rangeStore.ExpandStart(startSelectLen);
        rangeStore.ExpandEnd(endSelectLen);
        test = ZeroCaseIfNeeded(rangeStore.expandedRangeText, checkId);
        if (!test.Contains(datum))
        {
          rangeStore.ReduceStart(startSelectLen);
          rangeStore.ReduceEnd(endSelectLen);
          test = ZeroCaseIfNeeded(rangeStore.expandedRangeText, checkId);
        }
        else
        {
          rangeStore.ReduceStart(startSelectLen);
          rangeStore.ReduceEnd(endSelectLen);
          return true;
        }
      }

      // ExceptAfter terms must appear immediately before the range. The window is widened backward
      // by the term length, and its first term-length characters are compared with the term.
      foreach (var exceptAfter in exceptTerms.ExceptAfter)
      {
        rangeStore.ExpandStart(exceptAfter.Value.Length);
        // If the widened window is shorter than the term, there was not enough text before the
        // range, and the term is skipped.
        if (exceptAfter.Value.Length > rangeStore.expandedRangeText.Length)
        {
          rangeStore.ReduceStart(exceptAfter.Value.Length);
          continue;
        }

        var compareTest = GetTextToCheckBefore(rangeStore.expandedRangeText, checkId, exceptAfter.Value);
        var exceptAfterTest = checkId == CheckId.FutureTense ? exceptAfter.Value : exceptAfter.Value.ToUpper();
        if (compareTest == exceptAfterTest)
        {
          rangeStore.ReduceStart(exceptAfter.Value.Length);
          return true;
        }

        // A term that already ends in a space is not retried with one extra character.
        if (exceptAfterTest.Last() == ' ')
        {
          rangeStore.ReduceStart(exceptAfter.Value.Length);
          continue;
        }

        // The retry widens by one more character to allow a separator, because widening by exactly
        // the term length cuts off its first letter. Example: "let go" with range "go" and term
        // "let": three characters back gives "et ", while four gives "let", which matches.
        rangeStore.ReduceStart(exceptAfter.Value.Length);
        rangeStore.ExpandStart(exceptAfter.Value.Length + 1);
        var compareTest1 = GetTextToCheckBefore(rangeStore.expandedRangeText, checkId, exceptAfter.Value);
        if (compareTest1.Trim() == exceptAfterTest)
        {
          rangeStore.ReduceStart(exceptAfter.Value.Length + 1);
          return true;
        }

        rangeStore.ReduceStart(exceptAfter.Value.Length + 1);
      }

      // ExceptBefore mirrors ExceptAfter on the right side. It widens the end and compares the
      // last term-length characters, and skips the retry for terms that start with a space.
      foreach (var exceptBefore in exceptTerms.ExceptBefore)
      {
        rangeStore.ExpandEnd(exceptBefore.Value.Length);
        if (exceptBefore.Value.Length > rangeStore.expandedRangeText.Length)
        {
          rangeStore.ReduceEnd(exceptBefore.Value.Length);
          continue;
        }

        var compareTest2 = GetTextToCheckAfter(rangeStore.expandedRangeText, checkId, exceptBefore.Value);
        var datum = checkId == CheckId.FutureTense ? exceptBefore.Value : exceptBefore.Value.ToUpper();
        if (compareTest2 == datum)
        {
          rangeStore.ReduceEnd(exceptBefore.Value.Length);
          return true;
        }

        if (datum.First() == ' ')
        {
          rangeStore.ReduceEnd(exceptBefore.Value.Length);
          continue;
        }

        rangeStore.ReduceEnd(exceptBefore.Value.Length);
        rangeStore.ExpandEnd(exceptBefore.Value.Length + 1);
        var compareTest3 = GetTextToCheckAfter(rangeStore.expandedRangeText, checkId, exceptBefore.Value);
        if (compareTest3.Trim() == datum)
        {
          rangeStore.ReduceEnd(exceptBefore.Value.Length + 1);
          return true;
        }

        rangeStore.ReduceEnd(exceptBefore.Value.Length + 1);
      }

      return false;
    }

    /// <summary>
    /// Treats null as empty and upper-cases the text for every check except FutureTense, so both
    /// sides of each comparison use the same case rule.
    /// </summary>
    private static string ZeroCaseIfNeeded(string text, CheckId checkId)
    {
      var result = text ?? string.Empty;
      if (checkId != CheckId.FutureTense)
        result = result.ToUpper();

      return result;
    }

    /// <summary>
    /// Returns the leading exclusion-length characters of the window, which is where an ExceptAfter
    /// term should sit.
    /// </summary>
    public static string GetTextToCheckBefore(string rangeText, CheckId checkId, string exclusion)
    {
      var t = rangeText.SafeSubstring(0, exclusion.Length);
      return checkId != CheckId.FutureTense ? t.ToUpper() : t;
    }

    /// <summary>
    /// Returns the trailing exclusion-length characters of the window. Callers make sure the window
    /// is at least that long before calling.
    /// </summary>
    public static string GetTextToCheckAfter(string rangeText, CheckId checkId, string exclusion)
    {
      var t = rangeText.SafeSubstring(rangeText.Length - exclusion.Length, exclusion.Length);
      return checkId != CheckId.FutureTense ? t.ToUpper() : t;
    }

    /// <summary>
    /// Parses the except terms out of a style-instruction comment, takes Item2 of the extraction
    /// result, and delegates to InExceptTerms with the check built from testID.
    /// </summary>
    public bool InExceptForText(string strComment, int testID)
    {
      var except = StyleInstructions.New(strComment).ExtractExceptTerms().Item2;
      var check = CheckId.New(testID);
      return InExceptTerms(except, check);
    }

    /// <summary>
    /// True when the character right after the range is a letter of either case, a digit or a
    /// foreign letter. Convert.ToChar(string) needs that text to be exactly one character long.
    /// </summary>
    public bool PercentSymbolInUrl()
    {
      var character = Convert.ToChar(rangeStore.GetAfterAnswerText(1));
      if (character.IsUppercase())
        return true;
      if (character.IsLowercase())
        return true;

      return character.IsNumeric() || character.IsForeignLetter();
    }

    /// <summary>
    /// Applies only when the range is exactly "double". Letters attached directly before it, up to
    /// five places back, are gathered into a lower-case prefix, which is looked up as ",prefix," in
    /// FineTuningData.
    /// </summary>
    public bool DoubleHyphenatedPrefix(string FineTuningData)
    {
      var firstHalf = string.Empty;
      var answer = false;
      if (rangeStore.rangeText == "double")
      {
        for (var backwardNumber = 1; backwardNumber < 6; backwardNumber++)
        {
          var character = Convert.ToChar(rangeStore.GetBeforeAnswerText(backwardNumber).Substring(0, 1));
          if (character.IsEnglishLetter() || character.IsForeignLetter())
            firstHalf = Convert.ToString(character).ToLower() + firstHalf;
          else
          {
            // A non-letter right before "double" ends the search at once. Otherwise the gathered
            // letters are looked up. Example: "a redouble" gathers "re" and stops at the space. If
            // all five places are letters, no lookup happens.
            if (backwardNumber <= 1)
              break;
            firstHalf = firstHalf.Trim();
            if (string.IsNullOrEmpty(firstHalf))
              break;
            if (FineTuningData.IndexOf(CharNumbers.Comma_44 + firstHalf.ToLower() + CharNumbers.Comma_44) > -1)
              return true;

            break;
          }
        }

        // Gathers up to five letters right after the range, in reading order, from the character n
        // places after it.
        var secondHalf = string.Empty;
        for (var forwardNumber = 1; forwardNumber < 6; forwardNumber++)
        {
          var character = Convert.ToChar(rangeStore.GetAfterAnswerText(forwardNumber).Substring(forwardNumber - 1, 1));
          if (character.IsEnglishLetter() || character.IsForeignLetter())
            secondHalf = secondHalf + Convert.ToString(character).ToLower();
          else
          {
            if (forwardNumber <= 1)
              break;
            secondHalf = secondHalf.Trim();
            if (string.IsNullOrEmpty(secondHalf))
              break;
            if (@"for".IndexOf(CharNumbers.Comma_44 + secondHalf.ToLower() + CharNumbers.Comma_44) > -1)
              return true;

            break;
          }
        }
      }

      return answer;
    }

    /// <summary>
    /// For fixCode 1 with character 8211, or fixCode 3 with character 8212, returns true when the
    /// range has a space on both sides. The range is widened over neighbouring spaces to test this,
    /// and the widening is not undone. Example: "a – b" with range "–" widens to " – ", which has
    /// length 3.
    /// </summary>
    public bool IsItEmDashWithSpaces(int fixCode)
    {
      var isItEmSpaceDash = false;
      if ((fixCode == 1 || fixCode == 3) &&
          rangeStore.rangeText.Length == 1)
      {
        var test = Convert.ToInt32(Convert.ToChar(rangeStore.rangeText));
        if (rangeStore.GetBeforeAnswerText(1) == CharNumbers.Space_32)
          rangeStore.ExpandStart(1);
        if (rangeStore.GetAfterAnswerText(1) == CharNumbers.Space_32)
          rangeStore.ExpandEnd(1);
        if ((fixCode == 1 && test == 8211 || fixCode == 3 && test == 8212) &&
            rangeStore.expandedRangeText.Length == 3)
          return true;
      }
      else if ((fixCode == 1 || fixCode == 3) && rangeStore.rangeText.Length == 2)
      {
        var test = Convert.ToInt32(Convert.ToChar(rangeStore.rangeText.Trim()));
        // For a two-character range that already holds one space, only the other side is widened.
        // Trim() removes the space so the dash itself can be converted.
        if (rangeStore.rangeText.Substring(1, 1) == CharNumbers.Space_32)
        {
          if (rangeStore.GetBeforeAnswerText(1) == CharNumbers.Space_32)
            rangeStore.ExpandStart(1);
        }
        else if (rangeStore.rangeText.Substring(0, 1) == CharNumbers.Space_32 &&
                 rangeStore.GetAfterAnswerText(1) == CharNumbers.Space_32)
        {
          rangeStore.ExpandEnd(1);
        }

        if ((fixCode == 1 && test == 8211 || fixCode == 3 && test == 8212) &&
            rangeStore.expandedRangeText.Length == 3)
          return true;
      }

      return isItEmSpaceDash;
    }


    public void IncludeSpaceInRangeIfBefore()
    {
      if (rangeStore.GetBeforeAnswerText(1) == CharNumbers.Space_32)
        rangeStore.ExpandStart(1);
    }


    /// <summary>
    /// Tests whether the character right before the range is a non-breaking space (160).
    /// </summary>
    public bool IsCharacterBeforeNonBreakingSpace()
    {
      return Convert.ToChar(rangeStore.GetBeforeAnswerText(1)) == 160;
    }


    /// <summary>
    /// Looks back up to two places, skipping spaces. A digit gives true and an English letter stops
    /// the search. When neither settles it, the result is whatever PercentSymbolInUrl reports about
    /// the character after the range.
    /// </summary>
    public bool IsCharacterFollowingDigits()
    {
      for (var n = 1; n <= 2; n++)
      {
        var strBack1 = rangeStore.GetBeforeAnswerText(n).Substring(0, 1);
        if (strBack1 != CharNumbers.Space_32)
        {
          if (strBack1.IsNumeric())
            return true;
          if (Convert.ToChar(strBack1).IsEnglishLetter())
            break;
        }
      }

      return PercentSymbolInUrl();
    }


    /// <summary>
    /// Looks back up to three places, skipping spaces. A letter, English or foreign, gives true; a
    /// digit gives false.
    /// </summary>
    public bool IsCharacterFollowingALetter()
    {
      for (var n = 1; n <= 3; n++)
      {
        var strBack1 = rangeStore.GetBeforeAnswerText(n).Substring(0, 1);
        if (strBack1 != CharNumbers.Space_32)
        {
          if (Convert.ToChar(strBack1).IsEnglishLetter() || Convert.ToChar(strBack1).IsForeignLetter())
            return true;
          if (strBack1.IsNumeric())
            break;
        }
      }

      return false;
    }


    /// <summary>
    /// Decides whether a number is an allowed form. It first runs tests chosen by the number's
    /// length: 4 tries phone, tax form and certification; 5 tries certification and a preceding
    /// state; 6 to 8 tries phone. It then tries range, P.O. box and year tests for a number of any
    /// length.
    /// </summary>
    public bool IsItAnAllowedNumber()
    {
      var numberText = rangeStore.rangeText;
      var threeCharsBeforeNumber = rangeStore.GetBeforeAnswerText(3);
      // The third of the three characters before the number is the one directly before it, so at
      // least three characters must be available.
      var characterBefore = threeCharsBeforeNumber.Substring(2, 1);
      if (numberText.Length == 4)
      {
        if (IsItPartOfAPhoneNumber(threeCharsBeforeNumber))
          return true;
        if (IsItATaxForm(threeCharsBeforeNumber, numberText))
        {
          return true;
        }

        if (IsItCertification(threeCharsBeforeNumber, numberText))
        {
          return true;
        }
      }
      else if (numberText.Length == 5)
      {
        if (IsItCertification(threeCharsBeforeNumber, numberText))
        {
          return true;
        }

        if (IsItPrecededByAState(rangeStore.GetBeforeAnswerText(7)))
        {
          return true;
        }
      }
      else if (numberText.Length >= 6 &&
               numberText.Length <= 8 &&
               IsItPartOfAPhoneNumber(threeCharsBeforeNumber))
      {
        return true;
      }

      if (IsItARangeOfNumbers(characterBefore))
      {
        return true;
      }

      if (IsItAPOBox(rangeStore.GetBeforeAnswerText(4)))
      {
        return true;
      }

      return IsItAYear(rangeStore.GetBeforeAnswerText(5), rangeStore.GetAfterAnswerText(3));
    }


    /// <summary>
    /// Example: "55-1234" has "55-" before the number. The last character is a hyphen and "55" is
    /// numeric, so the number counts as part of a phone number. Non-breaking spaces are removed
    /// from the two leading characters before the numeric test.
    /// </summary>
    public bool IsItPartOfAPhoneNumber(string threeCharsBeforeNumber)
    {
      if (threeCharsBeforeNumber.Length >= 3)
      {
        var beforeChar = threeCharsBeforeNumber.Substring(threeCharsBeforeNumber.Length - 1, 1);
        if (beforeChar == CharNumbers.Space_32 || beforeChar == CharNumbers.Hyphen_45 ||
            beforeChar == Convert.ToString(Convert.ToChar(160)))
        {
          if (threeCharsBeforeNumber.Substring(0, 2).Replace(CharNumbers.NonBreakingSpace_160Str, string.Empty)
            .IsNumeric())
          {
            return true;
          }
        }
      }

      return false;
    }


    /// <summary>
    /// True only when numberText is "201" and the first two of the three preceding characters are
    /// "IR" or "SS".
    /// </summary>
    public bool IsItATaxForm(string threeCharsBeforeNumber, string numberText)
    {
      if (threeCharsBeforeNumber.Length >= 3 && numberText == "201")
      {
        var n1And2 = threeCharsBeforeNumber.Substring(0, 2);
        if (n1And2 == @"IR" || n1And2 == @"SS")
        {
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// numberText must be a whole comma-delimited entry of the list. The first two of the three
    /// preceding characters must also form one of the quote, slash or colon pairs.
    /// </summary>
    public bool IsItCertification(string threeCharsBeforeNumber, string numberText)
    {
      if (threeCharsBeforeNumber.Length >= 3 && @",ISO,ASTM,CFR,AS/NZS,EN".IndexOf(CharNumbers.Comma_44 + numberText +
                                                                                 CharNumbers.Comma_44) > -1)
      {
        var n1And2 = threeCharsBeforeNumber.Substring(0, 2);
        if (n1And2 == @" '" || n1And2 == @" """ || n1And2 == @"/'" || n1And2 == @"/""" || n1And2 == "':")
        {
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// Checks whether the last four characters, trimmed, are "NEW". When exactly seven characters
    /// are given, it also checks whether the first six, trimmed, are "SOUTH". Both comparisons are
    /// case-sensitive. Example: "ta NEW " gives "NEW", so the result is true.
    /// </summary>
    public bool IsItPrecededByAState(string sevenCharsBeforeNumber)
    {
      var state4 = string.Empty;
      var state6 = string.Empty;
      if (sevenCharsBeforeNumber.Length >= 4)
      {
        state4 = sevenCharsBeforeNumber.Substring(sevenCharsBeforeNumber.Length - 4, 4).Trim();
        if (@",NEW,".IndexOf(CharNumbers.Comma_44 + state4 + CharNumbers.Comma_44) > -1)
        {
          return true;
        }

        if (sevenCharsBeforeNumber.Length == 7)
        {
          state6 = sevenCharsBeforeNumber.Substring(0, 6).Trim();
          if (@",SOUTH,".IndexOf(CharNumbers.Comma_44 + state6 + CharNumbers.Comma_44) > -1)
          {
            return true;
          }
        }
      }

      return false;
    }


    /// <summary>
    /// Tests whether characterBefore occurs in the set ",:.-etwen". string.IndexOf of an empty
    /// string returns 0, so an empty characterBefore also gives true.
    /// </summary>
    public bool IsItARangeOfNumbers(string characterBefore)
    {
      return (@",:.-etwen".IndexOf(characterBefore) > -1);
    }

    /// <summary>
    /// True when the range's last word is one of ONE to NINE and the two characters after it trim
    /// to a number, or when its first word is one of them and the two characters before trim to a
    /// number. Example: range "one" followed by " 9".
    /// </summary>
    public bool IsItASpelledOutRangeOfNumbers()
    {
      var rangeWords = rangeStore.rangeText.ToUpper().Split();
      var allNumbers = @",ONE,TWO,THREE,FOUR,FIVE,SIX,SEVEN,EIGHT,NINE,";
      return allNumbers.IndexOf(CharNumbers.Comma_44 + rangeWords[rangeWords.GetUpperBound(0)].ToUpper() +
                                CharNumbers.Comma_44) > -1 &&
             string.IsNullOrEmpty(rangeWords[rangeWords.GetUpperBound(0)]) == false &&
             rangeStore.GetAfterAnswerText(2).Trim().IsNumeric() ||
             allNumbers.IndexOf(CharNumbers.Comma_44 + rangeWords[0].ToUpper() + CharNumbers.Comma_44) > -1 &&
             string.IsNullOrEmpty(rangeWords[0]) == false &&
             rangeStore.GetBeforeAnswerText(2).Trim().IsNumeric();
    }


    /// <summary>
    /// Compares the first three of the four preceding characters, upper-cased, with
    /// CharNumbers.POB_3; the text must be at least three characters long.
    /// </summary>
    public bool IsItAPOBox(string fourCharactersBefore)
    {
      return fourCharactersBefore.Substring(0, 3).ToUpper() == CharNumbers.POB_3;
    }


    /// <summary>
    /// Looks for " BC" or " AD", case-sensitive, in the three characters after the number or in the
    /// last three of the five before it. It also accepts a lower-case "circa" filling the five
    /// characters before.
    /// </summary>
    public bool IsItAYear(string fiveCharactersBefore, string threeCharactersAfter)
    {
      if (threeCharactersAfter.Length >= 3)
      {
        if (threeCharactersAfter.IndexOf(@" BC") > -1)
        {
          return true;
        }

        if (threeCharactersAfter.IndexOf(@" AD") > -1)
        {
          return true;
        }
      }

      if (fiveCharactersBefore.Length >= 3)
      {
        var thisChars = fiveCharactersBefore.Substring(fiveCharactersBefore.Length - 3, 3);
        if (thisChars.IndexOf(@" BC") > -1)
        {
          return true;
        }

        if (thisChars.IndexOf(@" AD") > -1)
        {
          return true;
        }

        if (fiveCharactersBefore.Length >= 5 && fiveCharactersBefore.IndexOf(@"circa") > -1)
        {
          return true;
        }
      }

      return false;
    }


    public bool IsItPartOfABiggerNumber()
    {
      return (rangeStore.GetAfterAnswerText(1).IsNumeric());
    }


    /// <summary>
    /// Returns true when a currency character sits one or two places before the range, or when the
    /// word ending two places back appears in CapTests.WordsWithNumbersAfterLowercase. Example:
    /// "chapter 5" gathers "chapter" from place two back and looks up ",chapter,".
    /// </summary>
    public bool IsItPartOfANumberedTitleOrDecade()
    {
      // I AM CURRENTLY CHECKING FOR A CURRENCY DENOMINATION
      // HERE BECAUSE I CANNOT WORK OUT AN OTHER WAY 
      var nextWord = string.Empty;
      for (var n = 0; n < 20; n++)
      {
        // n = 0 reads the character directly before the range, and only currency is tested there.
        // Letters are gathered from place two onward and prepended, so the word comes out in
        // reading order.
        var character = Convert.ToChar(rangeStore.GetBeforeAnswerText(n + 1).Substring(0, 1));
        if (n > 0)
        {
          if (character.IsEnglishLetter() || character.IsForeignLetter())
          {
            nextWord = Convert.ToString(character).ToLower() + nextWord;
          }
          else if (n == 1 && character == '.')
          {
            nextWord = Convert.ToString(character).ToLower() + nextWord;
          }
          else if (n == 1 && character.IsItACurrencyDenomination())
          {
            return true;
          }
          else
          {
            if (n <= 1)
              break;
            nextWord = nextWord.Trim();
            if (string.IsNullOrEmpty(nextWord))
              break;
            // The gathered word is lower-cased and must match a whole comma-delimited entry of the
            // list.
            if (CapTests.WordsWithNumbersAfterLowercase.IndexOf(CharNumbers.Comma_44 + nextWord.ToLower() + CharNumbers.Comma_44) > -1)
            {
              return true;
            }

            if (rangeStore.rangeText.Length == 3)
            {
              if (rangeStore.rangeText.Substring(2, 1).ToLower() == @"d" &&
                  rangeStore.rangeText.Substring(1, 1) != CharNumbers.Space_32)
              {
                if (@"SECOND,THIRD,FOURTH,FIFTH,SIXTH,SEVENTH,EIGHTH,NINTH,TENTH,DECADE,CENTURY,".IndexOf(
                  CharNumbers.Comma_44 + nextWord.ToLower() + CharNumbers.Comma_44) > -1)
                {
                  return true;
                }

                break;
              }

              break;
            }

            if (rangeStore.rangeText.Length == 2 || rangeStore.rangeText.Length == 4)
            {
              if (rangeStore.GetAfterAnswerText(1).ToLower() == @"d" &&
                  rangeStore.rangeText.Substring(1, 1) != CharNumbers.Space_32)
              {
                if (@"SECOND,THIRD,FOURTH,FIFTH,SIXTH,SEVENTH,EIGHTH,NINTH,TENTH,DECADE,CENTURY,".IndexOf(
                  CharNumbers.Comma_44 + nextWord.ToLower() + CharNumbers.Comma_44) > -1)
                {
                  return true;
                }

                break;
              }

              break;
            }

            break;
          }
        }
        else
        {
          if (character.IsItACurrencyDenomination())
          {
            return true;
          }
        }
      }

      return false;
    }


    /// <summary>
    /// True when the range starts with one of '$', '£' or '¤'.
    /// </summary>
    public bool IsItACurrencyDenomination()
    {
      var firstChar = rangeStore.rangeText.Substring(0, 1);
      return firstChar != CharNumbers.Space_32 &&
             @"$£¤".IndexOf(firstChar) > -1;
    }


    /// <summary>
    /// For a range starting with an upper-case letter, returns true only if a control character or
    /// one of "{«»" appears within three places before it. A second space or hyphen, or a control
    /// character further back, gives false. Example: "end. The" meets a second space at place six
    /// and returns false.
    /// </summary>
    public bool IsItStartOfASentence()
    {
      if (rangeStore.rangeText.First().IsUppercase())
      {
        var nSpaces = 0;
        for (var Length = 1; Length < 100; Length++)
        {
          var strBefore = Convert.ToChar(rangeStore.GetBeforeAnswerText(Length).Substring(0, 1));
          var asciiBefore = Convert.ToInt32(strBefore);
          if (Length <= 3)
          {
            if (asciiBefore < 32)
            {
              return true;
            }

            if (@"{«»".IndexOf(strBefore) > -1)
            {
              return true;
            }
          }

          // The first space or hyphen is allowed, for example the gap after a paragraph break.
          if (asciiBefore == 32 || asciiBefore == 45) // space or hyphen
          {
            nSpaces++;
            if (nSpaces <= 1)
            {
              continue;
            }

            return false;
          }

          if (asciiBefore < 32)
          {
            return false;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Example: "two-thirds" with range "thirds" gets "two-" from GetWordBeforeRange. Removing
    /// hyphens gives "two", which matches the number-word pattern, so the result is true. A bare
    /// "-" becomes empty and does not match.
    /// </summary>
    public bool IsItPartOfAWrittenFraction()
    {
      var oneWordBefore = GetWordBeforeRange();
      if (string.IsNullOrEmpty(oneWordBefore) == false)
      {
        oneWordBefore = oneWordBefore.Replace(CharNumbers.Hyphen_45, string.Empty);
        return System.Text.RegularExpressions.Regex.IsMatch(oneWordBefore,
          @"\b((zero|one|two|three|four|five|six|seven|eight|nine|ten|eleven|twelve|thirteen|fourteen|fifteen|sixteen|seventeen|eighteen|nineteen|twenty)-?)+\b",
          System.Text.RegularExpressions.RegexOptions.IgnoreCase);
      }

      return false;
    }


    /// <summary>
    /// Returns the lower-cased run of letters, up to 19, that starts two places after the range,
    /// but only when the character right after the range is a space. Example: "5 apples," gives
    /// "apples". The loop stops early when the text returned is too short to reach place n.
    /// </summary>
    public string GetWordAfterRange()
    {
      var wordAfter = string.Empty;
      for (var n = 0; n < 20; n++)
      {
        var strAfter = rangeStore.GetAfterAnswerText(n + 1, false);
        if (n >= strAfter.Length)
        {
          break;
        }

        var character = Convert.ToChar(strAfter.Substring(n, 1));
        if (n > 0)
        {
          if (!character.IsEnglishLetter() && !character.IsForeignLetter())
          {
            break;
          }

          wordAfter = wordAfter + Convert.ToString(character).ToLower();
        }
        else
        {
          character = Convert.ToChar(rangeStore.GetAfterAnswerText(n + 1, true).Substring(n, 1));
          if (character != ' ')
          {
            break;
          }
        }
      }

      return wordAfter;
    }


    /// <summary>
    /// The word must match a whole ",word," entry, so fineTuningData needs commas around its first
    /// and last entries too. Empty or null data gives false.
    /// </summary>
    public bool IsWordAfterExcluded(string fineTuningData)
    {
      if (!string.IsNullOrEmpty(fineTuningData))
      {
        var WordAfter = GetWordAfterRange();
        if (string.IsNullOrEmpty(WordAfter) == false && fineTuningData.IndexOf(CharNumbers.Comma_44 + WordAfter.ToLower() + CharNumbers.Comma_44) >
            -1)
        {
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// A word before that ends in a hyphen, such as "two-", keeps the hyphen and so cannot match a
    /// plain ",two," entry.
    /// </summary>
    public bool IsPreviousWordExcluded(string fineTuningData)
    {
      if (!string.IsNullOrEmpty(fineTuningData))
      {
        var wordBefore = GetWordBeforeRange();
        if (string.IsNullOrEmpty(wordBefore) == false &&
            fineTuningData.IndexOf(CharNumbers.Comma_44 + wordBefore.ToLower() + CharNumbers.Comma_44) > -1)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Returns the lower-cased letters of the word before the range. The range must be preceded by
    /// a space or a hyphen; a hyphen is kept at the end of the result, as in "two-". The walk stops
    /// at the first non-letter from place two on, or once the text returned is too short.
    /// </summary>
    public string GetWordBeforeRange()
    {
      var wordBefore = string.Empty;
      for (var n = 0; n < 20; n++)
      {
        var strBefore = rangeStore.GetBeforeAnswerText(n + 1, false);
        if (n >= strBefore.Length)
        {
          break;
        }

        var character = Convert.ToChar(strBefore.Substring(0, 1));
        if (n > 0)
        {
          if (character.IsEnglishLetter() || character.IsForeignLetter())
          {
            wordBefore = Convert.ToString(character).ToLower() + wordBefore;
          }
          else
          {
            if (n <= 1)
              break;
            wordBefore = wordBefore.Trim();
            break;
          }
        }
        else
        {
          if (character == '-')
          {
            wordBefore = Convert.ToString(character);
          }
          else if (character != ' ')
          {
            break;
          }
        }
      }

      return wordBefore;
    }


    /// <summary>
    /// Tests windows of 3, 4 and 6 characters before the range, each trimmed and upper-cased,
    /// against lists of determiners and prepositions. A window matches only when it holds the word
    /// alone plus spaces. Example: "the 5" gives "he " (no match) and then "the ", which matches.
    /// </summary>
    public bool DoesWordBeforeSuggestANoun()
    {
      var test = rangeStore.GetBeforeAnswerText(3).ToUpper().Trim();
      if (@"A,ALL,ANY,AN,AND,A,AN,EACH,EVERY,FOR,OF,OR,THE,THIS,THAT,THESE,THOSE,WITH,".IndexOf(
        CharNumbers.Comma_44 + test + CharNumbers.Comma_44) > -1)
      {
        return true;
      }

      test = rangeStore.GetBeforeAnswerText(4).ToUpper().Trim();
      if (@"A,AN,EACH,EVERY,FOR,THE,THIS,THAT,THESE,THOSE,".IndexOf(CharNumbers.Comma_44 + test + CharNumbers.Comma_44) >
          -1)
      {
        return true;
      }

      test = rangeStore.GetBeforeAnswerText(6).ToUpper().Trim();
      return @",AN,EACH,FOR,WITH,THIS,THOSE,".IndexOf(CharNumbers.Comma_44 + test + CharNumbers.Comma_44) > -1;
    }

    /// <summary>
    /// Requires the range to start with CharNumbers.ParagraphMark_182 and to have a digit in its
    /// second character before the tag test runs.
    /// </summary>
    public bool IsItAPatent()
    {
      if (rangeStore.rangeText.Substring(0, 1) == CharNumbers.ParagraphMark_182)
      {
        var testString = rangeStore.rangeText.ToUpper() + rangeStore.GetAfterAnswerText(7).ToUpper();
        if (testString.Length >= 9 && rangeStore.rangeText[1].IsNumeric())
        {
          if (testString.IndexOf(@"BC</i></b>") > -1)
          {
            return true;
          }
        }
      }

      return false;
    }


    /// <summary>
    /// Returns the index of the first space in the range, or of an earlier carriage return. When
    /// there is no space the result is -1 even if a carriage return exists, because the comparison
    /// is against -1.
    /// </summary>
    public int FindFirstSpaceLocation()
    {
      var HyphenCharacterLocation = rangeStore.rangeText.IndexOf(CharNumbers.Space_32);
      var iLocateEnter = rangeStore.rangeText.IndexOf(CharNumbers.CarriageReturn_13);
      if (iLocateEnter > -1 && iLocateEnter < HyphenCharacterLocation)
      {
        HyphenCharacterLocation = iLocateEnter;
      }

      return HyphenCharacterLocation;
    }


    /// <summary>
    /// When a full stop sits directly before the last space of the widened range, its index is
    /// returned instead. Example: "end. Next" has its last space at 4 and full stop at 3, so the
    /// result is 3. An index of 0 is ignored.
    /// </summary>
    public int FindLastSpaceLocation(int iLocateFullStop)
    {
      var SpaceCharacterLocation = rangeStore.expandedRangeText.LastIndexOf(CharNumbers.Space_32);
      if (iLocateFullStop > 0 && iLocateFullStop == SpaceCharacterLocation - 1)
        SpaceCharacterLocation = iLocateFullStop;

      return SpaceCharacterLocation;
    }


    /// <summary>
    /// Searches in priority order, not by position. A full stop anywhere wins, so "a. b!" returns 1
    /// rather than 4. '!' is used only when there is no full stop, and '?' only when there is
    /// neither; -1 means none of the three.
    /// </summary>
    public int FindLastPunctuation()
    {
      var IntegerValue = rangeStore.expandedRangeText.LastIndexOf(CharNumbers.FullStop_46);
      if (IntegerValue == -1)
      {
        IntegerValue = rangeStore.expandedRangeText.LastIndexOf(CharNumbers.ExclamationMark_33);
        if (IntegerValue == -1)
        {
          IntegerValue = rangeStore.expandedRangeText.LastIndexOf(CharNumbers.QuestionMark_63);
        }
      }

      return IntegerValue;
    }
  }
}
