/*
 * Cleans the text fragment shown as an issue's context around an ellipsis, so that words sliced at
 * the fragment's edges, stray spaces, tabs, line breaks and edge punctuation are removed.
 * ClipToEllipsis is the entry point. It rejects text that has neither an ellipsis nor a period
 * pair, cuts partial words at either end using the regex tests and the letter-or-digit counts from
 * AmountToTrimBeforeEllipsis and AmountToTrimAfterEllipsis, and then runs the private helpers in a
 * fixed order, each taking the previous string. Text that starts with a dotted abbreviation leaves
 * early through TrimToEllipsisAfterAbbreviation. The public methods log entry and exit with
 * timestamps and rethrow any exception.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks
{
  public static class EllipsisTextAdjuster
  {
    private const char ELLIPSIS = '…';
    private const char PERIOD = '.';
    /// <summary>
    /// Treated like an ordinary space when looking for split period pairs, when scanning past
    /// spacing for the cut and when testing how the text ends.
    /// </summary>
    private const char NBSP = '\u00A0';
    private const char TAB = '\t';

    /// <summary>
    /// Shared by every public method here to trace entry, exit, the start and end timestamps and
    /// any rethrown exception.
    /// </summary>
    private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(EllipsisTextAdjuster));

    /// <summary>
    /// Given a string which has contributed to an Issue's context and is believed to start with an ellipsis, determine the amount we should remove from the start of the string.
    /// </summary>
    public static int AmountToTrimBeforeEllipsis(this string rangeText)
    {
      Logger.TraceEnter("{rangeText}", rangeText);
      var timestamp = Stopwatch.GetTimestamp();
      try
      {
        // Counts the run of letters or digits at the very start, which is the partial word before
        // the ellipsis: "ord… the" gives 3, and text starting with punctuation or a space gives 0.
        var returnValue = rangeText.AsEnumerable().CountLettersOrDigits();
        Logger.TraceLeave(nameof(AmountToTrimBeforeEllipsis), null, timestamp, Stopwatch.GetTimestamp(), null, returnValue);

        return returnValue;
      }
      catch (Exception ex)
      {
        Logger.TraceLeave(nameof(AmountToTrimBeforeEllipsis), null, timestamp, Stopwatch.GetTimestamp(),  "Exception: {ex}", ex);
        throw;
      }
    }

    /// <summary>
    /// Given a string which has contributed to an Issue's context and is believed to end with an ellipsis, determine the amount we should remove from the end of the string.
    /// </summary>
    public static int AmountToTrimAfterEllipsis(this string rangeText)
    {
      Logger.TraceEnter("{rangeText}", rangeText);
      var timestamp = Stopwatch.GetTimestamp();
      try
      {
        // Reversing makes the count run backwards from the last character, so "the… wor" gives 3
        // and "the…" gives 0.
        var returnValue = rangeText.Reverse().CountLettersOrDigits();
        Logger.TraceLeave(nameof(AmountToTrimAfterEllipsis), null, timestamp, Stopwatch.GetTimestamp(), null, returnValue);

        return returnValue;
      }
      catch (Exception ex)
      {
        Logger.TraceLeave(nameof(AmountToTrimAfterEllipsis), null, timestamp, Stopwatch.GetTimestamp(), "Exception: {ex}", ex);
        throw;
      }
    }

    /// <summary>
    /// Counts consecutive letters or digits from the first element and stops at the first other
    /// character, so an empty sequence gives 0.
    /// </summary>
    private static int CountLettersOrDigits(this System.Collections.Generic.IEnumerable<char> i)
    {
      var r = 0;
      foreach (var c in i)
      {
        if (!char.IsLetterOrDigit(c))
          break;

        r++;
      }

      return r;
    }

    public static string ClipToEllipsis(this string rangeText)
    {
      Logger.TraceEnter("{rangeText}", rangeText);
      var timestamp = Stopwatch.GetTimestamp();
      try
      {
        // The result is empty unless the text holds an ellipsis character, or two periods that
        // touch or are split by one space or no-break space; a lone ellipsis and any two-character
        // string without one are also dropped, so "a.b" yields empty while "a. ." goes on.
        if (rangeText.IsEmpty() || (rangeText.Length == 1 && rangeText == ELLIPSIS.ToString()) ||
            (rangeText.Length == 2 && rangeText.DoesNotContain($"{ELLIPSIS}")) ||
            (rangeText.DoesNotContain($"{PERIOD}") && rangeText.DoesNotContain($"{ELLIPSIS}")) ||
            (rangeText.DoesNotContain($"{ELLIPSIS}") && rangeText.DoesNotContain($"{PERIOD}{PERIOD}") &&
             rangeText.DoesNotContain($"{PERIOD} {PERIOD}") && rangeText.DoesNotContain($"{PERIOD}{NBSP}{PERIOD}")))
        {
          return string.Empty;
        }

        // We have an ellipsis, now we need to work out whether text is being sliced mid-word at the beginning or end to ensure we strip it
        var containsEllipsisAtStart = Regex.IsMatch(rangeText, @"^[^.…\s]+([–.…])");
        // Mirror of the start test: an en dash, period or ellipsis followed by such a run up to
        // the end, e.g. "the …wor".
        var containsEllipsisAtEnd = Regex.IsMatch(rangeText, @"([–.…][^.…\s]+)$");

        if (containsEllipsisAtStart)
          rangeText = rangeText.SafeSubstring(0, rangeText.LastIndexOf(' '));

        if (containsEllipsisAtEnd)
          rangeText = rangeText.SafeSubstring(rangeText.IndexOf(' ') + 1);

        // Corner case: When someone starts a sentence with an abbreviation that contains `.`, we are not going to clean it, in order to allow the User to clean it up themselves
        if (rangeText.StartsWithAbbreviationWithPeriods())
        {
          var cleanTextForDisplay = rangeText.TrimToEllipsisAfterAbbreviation();
          Logger.TraceLeave(nameof(ClipToEllipsis), null, timestamp, Stopwatch.GetTimestamp(), null, cleanTextForDisplay);

          return cleanTextForDisplay;
        }

        // Both counts are taken from the current string, so the end count is measured after the
        // leading partial word is gone: "ord… wor" becomes "… wor" and then "… ".
        rangeText = rangeText.SafeSubstring(rangeText.AmountToTrimBeforeEllipsis());
        rangeText = rangeText.SafeSubstring(0, rangeText.Length - rangeText.AmountToTrimAfterEllipsis());
        rangeText = rangeText.TrimLineBreakCharacters();
        rangeText = rangeText.Trim(TAB);

        // The block below runs only when line breaks remain inside the text after the outer trim.
        // It drops a single punctuation mark that sits just before a trailing line break or just
        // after a leading one, then trims line breaks again, because removing that mark can expose
        // one at the edge.
        var containsLineBreakCharacters = rangeText.ContainsLineBreakCharacters();
        if (containsLineBreakCharacters)
        {
          // strip terminating after line breaks that happen to appear at the end of sentences in bullets etc.
          if (rangeText.Last().IsAnyPunctuationMark() && rangeText[rangeText.Length - 2].IsLineBreakCharacter())
            rangeText = rangeText.SafeSubstring(0, rangeText.Length - 1);

          // Strip leading punctuation after line breaks they are in bullets, ellipses, etc.
          if (rangeText.First().IsAnyPunctuationMark() && rangeText[1].IsLineBreakCharacter() && rangeText.Length > 2)
            rangeText = rangeText.Substring(1);

          rangeText = rangeText.TrimLineBreakCharacters();
        }

        // The four steps run in this order, each on the previous result: spaces beside edge
        // punctuation first, then leading punctuation, and last the cut after the first real
        // character.
        var range = rangeText.TrimSpaceBeforeLeadingPunctuation();

        range = range.TrimSpaceAfterTrailingPunctuation();

        range = range.RemoveLeadingPunctuation();

        var cleanText = range.ClipAfterLeadingEllipsis();
        Logger.TraceLeave(nameof(ClipToEllipsis), null, timestamp, Stopwatch.GetTimestamp(), null, cleanText);

        return cleanText;
      }
      catch (Exception ex)
      {
        Logger.TraceLeave(nameof(ClipToEllipsis), null, timestamp, Stopwatch.GetTimestamp(),"Exception: {ex}", ex);
        throw;
      }
    }

    /// <summary>
    /// Strips the trailing partial word, then drops everything up to and including the index
    /// GetLastLetterIndex returns; if what remains starts with a period and holds exactly four
    /// periods, one is removed, so "...." becomes "...".
    /// </summary>
    private static string TrimToEllipsisAfterAbbreviation(this string i)
    {
      i = i.SafeSubstring(0, i.Length - i.AmountToTrimAfterEllipsis());
      var l = i.GetLastLetterIndex();
      i = i.SafeSubstring(l + 1);

      if (i.StartsWith($"{PERIOD}"))
      {
        var numberPeriods = i.Count(x => x == '.');

        if (numberPeriods == 4)
          i = i.Substring(1);
      }

      return i;
    }


    /// <summary>
    /// Trim whitespace, which now that we have stopped trimming potentially sliced text should not be there, but otherwise may stop the Term being added to the Suppression List
    /// </summary>
    private static string TrimSpaceBeforeLeadingPunctuation(this string i)
    {
      // Strings under three characters are returned unchanged. Otherwise all leading whitespace is
      // trimmed only when the first character is a space and the second is a punctuation mark
      // other than a period, ellipsis or opening bracket, so " , and" becomes ", and" while "
      // (and" keeps its space.
      if (i.Length < 3)
        return i;

      var startsWithSpace = i.StartsWith(" ");
      var secondCharIsNotPeriodOrControlpCharacter = i[1] != '.' && i[1] != '…' && i[1] != ' ';
      var firstChartIsPunctuationMark = i[1].IsAnyPunctuationMark();
      var secondCharIsNotOpeningBracket = !i[1].IsOpeningBracket();
      var shouldStart = startsWithSpace && secondCharIsNotPeriodOrControlpCharacter && firstChartIsPunctuationMark && secondCharIsNotOpeningBracket;

      if (shouldStart)
      {
        return i.TrimStart();
      }

      return i;
    }


    /// <summary>
    /// Trim whitespace, which now that we have stopped trimming potentially sliced text should not be there, but otherwise may stop the Term being added to the Suppression List
    /// </summary>
    private static string TrimSpaceAfterTrailingPunctuation(this string i)
    {
      // First rule: a final space after a punctuation mark that is not a period, ellipsis or
      // closing bracket, so "word, " becomes "word,"; TrimEnd removes every trailing whitespace
      // character, not only the one space tested.
      if (i.Length >= 3)
      {
        var endsWithSpace = i.EndsWith(" ");
        var secondLastCharIsNotPeriodOrControlpCharacter = i[i.Length - 2] != '.' && i[i.Length - 2] != '…';
        var firstChartIsPunctuationMark = i[i.Length - 2].IsAnyPunctuationMark();
        var secondLastCharIsNotClosingBracket = !i[i.Length - 2].IsClosingBracket();
        var shouldStart = endsWithSpace && secondLastCharIsNotPeriodOrControlpCharacter && firstChartIsPunctuationMark && secondLastCharIsNotClosingBracket;

        if (shouldStart)
        {
          return i.TrimEnd();
        }
      }


      // Second rule, reached only when the first did not return: punctuation after a closing
      // bracket or closing quote, so "(word). " becomes "(word).".
      if (i.Length >= 4)
      {
        var i3 = i[i.Length - 3];
        var endsWithSpace = i.EndsWith(" ");
        var thirdLastCharIsClosingBracketOrClosingQuote = i3.IsClosingBracket() || i3.IsClosingQuotationMark();
        var secondLastCharIsNotPeriodOrControlpCharacter = i[i.Length - 2].IsAnyPunctuationMark();

        if (endsWithSpace && thirdLastCharIsClosingBracketOrClosingQuote && secondLastCharIsNotPeriodOrControlpCharacter)
        {
          i = i.TrimEnd();
        }
      }

      return i;

    }

    private static string ClipAfterLeadingEllipsis(this string i)
    {
      // Blank text, or text already ending in one of the ellipsis or punctuation patterns, comes
      // back unchanged; otherwise the text is cut just after its first character that is not an
      // ellipsis, period, space or no-break space.
      if (i.IsBlank() || i.EndsWithEllipsisOrPunctuation())
        return i;

      var startIndex = 0;

      // Skips one leading punctuation mark other than an ellipsis or period, then one bracket or a
      // space plus a bracket, so the search starts past them.
      if (i[0] != '…' && i[0] != '.' && i[0].IsAnyPunctuationMark())
        startIndex = 1;

      if (i.ElementAtOrDefault(startIndex).IsBracket())
        startIndex++;
      else if (i.ElementAtOrDefault(startIndex) == ' ' && i.ElementAtOrDefault(startIndex + 1).IsBracket())
        startIndex += 2;

      var termEndIndex = -1;
      // Example: for "… word" the ellipsis and the space are skipped and 'w' is found at index 2,
      // giving "… w".
      for (var j = startIndex; j < i.Length; j++)
      {
        if (i[j] != '…' && i[j] != ' ' && i[j] != NBSP && i[j] != '.')
        {
          termEndIndex = j;

          break;
        }
      }

      // A closing bracket followed by punctuation keeps both characters, so "… ).x" yields "… ).".
      if (i.ElementAtOrDefault(termEndIndex).IsClosingBracket() && i.ElementAtOrDefault(termEndIndex + 1).IsAnyPunctuationMark())
        return i.SafeSubstring(0, termEndIndex + 2);

      // With no such character termEndIndex stays -1 and the whole text is returned.
      if (termEndIndex != -1 && termEndIndex < i.Length)
        return i.SafeSubstring(0, termEndIndex + 1);

      return i;
    }

    private static bool EndsWithEllipsisOrPunctuation(this string i)
    {
      // Under three characters this gives false. Otherwise it is true when the last character is a
      // punctuation mark, space or no-break space and the second-last is an ellipsis, space or
      // no-break space, or is a period or a bracket preceded by a period, ellipsis, space or
      // no-break space; "x… " and "ab.. " give true, "abc " gives false.
      if (i.Length < 3)
        return false;

      var last = i.Last();
      var i2 = i[i.Length - 2];
      var i3 = i[i.Length - 3];

      var lastIsPunctuationOrControlp = last.IsAnyPunctuationMark() || last == ' ' || last == NBSP;
      var lastNotPeriodOrControlp = i2 == '…' || i2 == ' ' || i2 == NBSP;
      var thirdLastIsNotAPeriodElipsisOrSpace = i3 == '.' || i3 == '…' || i3 == ' ' || i3 == NBSP;
      var isNotFullStopCharacterEtc = lastNotPeriodOrControlp || i2 == '.' && thirdLastIsNotAPeriodElipsisOrSpace;
      var isBracketAndNotPeriodOrSpaced = lastIsPunctuationOrControlp && i2.IsBracket() && thirdLastIsNotAPeriodElipsisOrSpace;
      var isPunctuationAndNotBracketOrFullStopCharacterEtc = last.IsAnyPunctuationMark() && i2.IsBracket() && thirdLastIsNotAPeriodElipsisOrSpace;

      return (isPunctuationAndNotBracketOrFullStopCharacterEtc && thirdLastIsNotAPeriodElipsisOrSpace) || (!isPunctuationAndNotBracketOrFullStopCharacterEtc && lastIsPunctuationOrControlp && isNotFullStopCharacterEtc) || isBracketAndNotPeriodOrSpaced;
    }

    private static string RemoveLeadingPunctuation(this string i)
    {
      // From three characters up, the first character is dropped, and the check repeated, while
      // both it and the second count as punctuation, the first is not an ellipsis or space, the
      // second is not an ellipsis, period or space, and they are not an opening quote before an
      // opening bracket; ",;word" becomes ";word", and text starting with two newlines is kept.
      if (i.Length >= 3)
      {
        var firstIsNotPeriodEllipsisOrSpace = i[0] != '…' && i[0] != ' ' && i.DoesNotStartWith(Environment.NewLine + Environment.NewLine) && i.DoesNotStartWith(' '.ToString()) && i.DoesNotStartWith((char)8225 + "");
        var secondIsNotPeriodOrControlpCharacter = i[1] != '…' && i[1] != '.' && i[1] != ' ';
        var isPunctuationMark = i[0].IsAnyPunctuationMark();
        var isSecondCharPunctuationMark = i[1].IsAnyPunctuationMark();
        var isFirstCharOpeningQuote = i[0].IsOpeningQuotationMark();
        var isSecondCharOpeningBracket = i[1].IsOpeningBracket();

        if (firstIsNotPeriodEllipsisOrSpace && secondIsNotPeriodOrControlpCharacter && isPunctuationMark && isSecondCharPunctuationMark && !(isFirstCharOpeningQuote && isSecondCharOpeningBracket))
        {
          return i.Substring(1).RemoveLeadingPunctuation();
        }

        return i;
      }
      
      return i;
    }
  }
}
