/*
 * Static string helpers that fold accents and spelling variants into comparable upper-case keys,
 * split text into sentences and widen a match to its sentence, build short preview and list-box
 * strings with the match marked, and classify endings, punctuation and list or paragraph length.
 * The only shared state is a logger and the sentenceEndings array, both set once in the static
 * constructor. SplitSentences chains SplitAndIncludeDelimiter, MergeInitials and a trim, and
 * GetListSize builds on it. GetPreviewText reads the Sentence shape that ExpandToSentence fills
 * and marks the match through InsertTag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.Core.DataTypes.GlobalVars.WildcardOptions;
using GlobalVars = TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace TorvoTor.PerfectIt.Core.Services
{
  /// <summary>
  /// Every public method here logs entry and exit with a start timestamp, and in its catch block
  /// logs the exception and rethrows it unchanged, so callers see the same exceptions as without
  /// logging.
  /// </summary>
  public static class TextAdjuster
  {
    /// <summary>
    /// Delimiters that end a sentence. "! " and "? " include a trailing space, so "?!" or "?"
    /// directly before a letter does not end one. The bare "." matches every full stop, including
    /// those inside numbers such as "3.5".
    /// </summary>
    static readonly string[] sentenceEndings;
    static LoggerAdapter logger;

    /// <summary>
    /// Runs once, before the first use of any member, so both static fields are always set when a
    /// method runs.
    /// </summary>
    static TextAdjuster()
    {
      logger = LogManagerAdapter.GetLogger(typeof(TextAdjuster));
      sentenceEndings = new[] { ".", "! ", "? ", ".\t", ".”", ".\"", ".'" };
    }

    /// <summary>
    /// Both ref strings are left untouched when oStyle.Settings is null; otherwise both are
    /// overwritten, and neither incoming value is read.
    /// </summary>
    public static void GetLowerCaseForSmartCase(StyleResults oStyle, ref string strExclusionList, ref string strExclusionListFromCaps, bool AddExtraForTestingOnly)
    {
      logger.TraceEnter("oStyle: {0} strExclusionList: {1} strExclusionListFromCaps: {2} AddExtraForTestingOnly: {3}", oStyle, strExclusionList, strExclusionListFromCaps, AddExtraForTestingOnly);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // Settings is read as a two-dimensional table: column 0 holds the setting name and column
        // 3 its bar-separated value.
        if (oStyle.Settings != null)
        {
          var strVarName = string.Empty;
          // The loop does not stop at the first match, so when several rows are named "UC
          // Exception List" the last one wins; with none, strVarName stays empty.
          for (var lPos = 0; lPos <= oStyle.Settings.GetUpperBound(0); lPos++)
            if (oStyle.Settings[lPos, 0] == "UC Exception List")
            {
              // The value is wrapped in bars so every entry, including the first and last, is
              // bar-delimited, which the split and the comma conversion below depend on.
              strVarName = "|" + oStyle.Settings[lPos, 3] + "|";
              // A value equal to the configured empty-list marker is replaced by the fallback list
              // rather than giving an empty exclusion list.
              if (IsEmptyListCheck(oStyle.Settings[lPos, 3])) strVarName = SmartTestingOnlyListForEmptyList();
            }
          strExclusionList = strVarName;
          if (AddExtraForTestingOnly) strExclusionList += GlobalVars.SmartCase.smartTestingOnlyExtraWords;
          // The split must happen before the bars are turned into commas, because the capitalised
          // list is built from these bar-separated pieces.
          var Split = strExclusionList.Split('|');
          strExclusionList = strExclusionList.Replace("|", ", ");
          // Removes the ", " produced by the leading bar. For example "|a|an|" becomes ", a, an, "
          // and then "a, an, " followed by ".".
          strExclusionList = strExclusionList.Substring(2, strExclusionList.Length - 2) + ".";
          strExclusionListFromCaps = string.Empty;
          for (var lPos = 0; lPos <= Split.GetUpperBound(0); lPos++)
            if (!String.IsNullOrEmpty(Split[lPos]))
            {
              // Capitalises only the first character and keeps the rest as written, so "an"
              // becomes "An" and "iPhone" becomes "IPhone".
              var l1 = Split[lPos].Substring(0, 1).ToUpper();
              var l2 = string.Empty;
              if (Split[lPos].Length > 1) l2 = Split[lPos].Substring(1, Split[lPos].Length - 1);
              strExclusionListFromCaps = strExclusionListFromCaps + l1 + l2 + "|";
            }
            else
            {
              // Empty pieces, from the leading and trailing bars, still add a bar so the
              // separators line up with the lower-case list.
              strExclusionListFromCaps = strExclusionListFromCaps + "|";
            }
          strExclusionListFromCaps = strExclusionListFromCaps.Replace("|", ", ");
          strExclusionListFromCaps = strExclusionListFromCaps.Substring(2, strExclusionList.Length - 2) + ".";
        }
      }
      catch (Exception e)
      {
        logger.TraceLeave("oStyle: {0} strExclusionList: {1} strExclusionListFromCaps: {2} AddExtraForTestingOnly: {3}", exception: e, functionEnterTime: logWatch);
        throw;
      }
      logger.TraceLeave("oStyle: {0} strExclusionList: {1} strExclusionListFromCaps: {2} AddExtraForTestingOnly: {3}", "strExclusionList: " + strExclusionList + " strExclusionListFromCaps: " + strExclusionListFromCaps, functionEnterTime: logWatch);
    }

    static bool IsEmptyListCheck(string strLowerList) => strLowerList == GlobalVars.SmartCase.smartEmptyListCheck;

    static string SmartTestingOnlyListForEmptyList() => GlobalVars.SmartCase.smartLowerListForVersion33;

    /// <summary>
    /// Replaces ten fixed character codes with the plain letters A, E, I, N or C and then
    /// upper-cases the whole string. Any accented character outside those ten is kept and only
    /// upper-cased; ToUpper here uses the current culture. A null value throws on the first
    /// Replace.
    /// </summary>
    public static string CreateNoForeignVersionUpper(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE0)), "A");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE1)), "A");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE2)), "A");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE8)), "E");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE9)), "E");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xEA)), "E");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xEC)), "I");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xED)), "I");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xF1)), "N");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE7)), "C");
        // Upper-casing comes after the replacements, so the plain letters they insert end up upper
        // case along with the rest of the text.
        value = value.ToUpper();

        logger.TraceLeave("value: {0}", value, logWatch);
        return value;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Trims at most one trailing lower-case letter, since the loop body runs only for I = 0. For
    /// example "words" gives "word", while "word" (four characters) and "WORDS" (upper-case ending)
    /// come back unchanged.
    /// </summary>
    public static string FindAccentStem(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var strVal = value;
        for (var I = 0; I < 1; I++)
        {
          // Words of four characters or fewer are returned whole; removing a letter from them
          // would leave too little to match on.
          if (strVal.Length <= 4 || !strVal[strVal.Length - 1].IsLowercase()) break; //Not really a stem
          strVal = strVal.Substring(0, strVal.Length - 1);
        }
        logger.TraceLeave("value: {0}", strVal, logWatch);
        return strVal;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Builds a pattern from an accented word and its unaccented twin: matching characters are
    /// copied, and an accented letter becomes an alternation of itself and its unaccented form. For
    /// example, if RemoveAccents gives "e" for "é", then "café" with "cafe" gives "caf(é|e)".
    /// </summary>
    public static string CombineAccentsForRegex(string strAccents, string strNoAccents)
    {
      logger.TraceEnter("strAccents: {0} strNoAccents: {1}", strAccents, strNoAccents);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var l1 = 0;
        var l2 = 0;
        var strNew = string.Empty;
        // l1 always equals lPos and indexes strAccents, while l2 moves through strNoAccents at its
        // own pace. strNoAccents must have a character at l2 for every step, or Substring throws
        // ArgumentOutOfRangeException.
        for (int lPos = 0; lPos < strAccents.Length; lPos++)
        {
          var strTemp = strAccents.Substring(l1, 1);
          if (strTemp == strNoAccents.Substring(l2, 1))
          {
            strNew += strTemp;
            // l2 advances only when the characters agree or an accented letter is expanded, so a
            // character that is neither leaves the two strings out of step by one.
            l2++;
          }
          else
          {
            if (strTemp[0].IsForeignLetter())
            {
              var strSpace = AccentsHelpers.RemoveAccents(strTemp);
              strNew = strNew + "(" + strTemp + "|" + strSpace + ")";
              // l2 moves by the length of the unaccented form, so a letter that RemoveAccents
              // expands to several characters consumes that many from strNoAccents.
              l2 += strSpace.Length;
            }
            else
            {
              strNew += strTemp;
            }
          }
          l1++;
        }
        logger.TraceLeave("strAccents: {0} strNoAccents: {1}", strNew, functionEnterTime: logWatch);
        return strNew;
      }
      catch (Exception e)
      {
        logger.TraceLeave("strAccents: {0} strNoAccents: {1}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Tests whether a template matches a phrase, with rules that depend on the check number and on
    /// whether j is above zero. Each rule can only set allMatch to true, so a caller's true always
    /// comes back true. Wrapping both strings in "|" lets IndexOf find whole entries of a
    /// bar-separated list; for example, phrase "a|b|c" and template "b" match through "|a|b|c|"
    /// containing "|b|". IndexOf(string) without a StringComparison compares using the current
    /// culture.
    /// </summary>
    static bool CheckTemplateAgainstPhrase(CheckId lngCheck, string strTemplate, string strPhrase, int j, bool bCaseSensitive, bool allMatch)
    {
      if (j > 0)
      {
        // With j above zero, containment is tried in both directions, so a template that is a
        // bar-list containing the phrase also matches.
        if (("|" + strPhrase + "|").IndexOf("|" + strTemplate + "|") > -1) allMatch = true;
        else if (("|" + strTemplate + "|").IndexOf("|" + strPhrase + "|") > -1) allMatch = true;
        else
        {
          // For checks 37 and 38, a phrase entry that merely starts with the template is enough,
          // and the method returns true at once.
          if ((int)lngCheck == 38 || (int)lngCheck == 37)
            if (("|" + strPhrase + "|").IndexOf("|" + strTemplate) > -1)
              return true;
          // This branch and the two apostrophe branches below are else-if links, so when the
          // phrase has ’ and the template has ' only the swapped-apostrophe test runs and the
          // upper-case and plural rules are skipped.
          if (strPhrase.IndexOf("’") > -1 && strTemplate.IndexOf("'") > -1)
          {
            if (("|" + strPhrase + "|").IndexOf("|" + strTemplate.Replace('\'', '’') + "|") > -1) allMatch = true;
          }
          else if (("|" + strPhrase + "|").IndexOf("|" + strTemplate.ToUpper().Replace(".", string.Empty) + "|") > -1)
          {
            allMatch = true;
          }
          else if (strPhrase.IndexOf("'") > -1 && strTemplate.IndexOf("’") > -1)
          {
            if (("|" + strPhrase + "|").IndexOf("|" + strTemplate.Replace('’', '\'') + "|") > -1) allMatch = true;
          }
          else if ((int)lngCheck >= 21 && (int)lngCheck <= 33)
          {
            // Matches a phrase entry that starts with the template plus "s", so template "car"
            // matches phrase "cars|bus".
            if (("|" + strPhrase + "|").IndexOf("|" + strTemplate + "s") > -1) allMatch = true;
            else if (("|" + strTemplate + "s").IndexOf("|" + strPhrase + "|") > -1) allMatch = true;
            else if (strPhrase.ToUpper() + "IES" == strTemplate) allMatch = true;
            else if (strPhrase.ToUpper() + "ICES" == strTemplate) allMatch = true;
            else if (strPhrase.ToUpper() + "S" == strTemplate) allMatch = true;
            // For check 23 a case-insensitive whole-entry test runs as well, even when an earlier
            // rule has already matched.
            if ((int)lngCheck == 23)
            {
              var strUPTemplate = strTemplate.ToUpper();
              var strUPPhrase = strPhrase.ToUpper();
              if (("|" + strUPPhrase + "|").IndexOf("|" + strUPTemplate + "|") > -1) allMatch = true;
            }
          }
        }
      }
      else if (strPhrase.IndexOf("’") > -1 && strTemplate.IndexOf("'") > -1)
      {
        if (strTemplate.Replace('\'', '’') == strPhrase) allMatch = true;
      }
      else if (strPhrase.IndexOf("'") > -1 && strTemplate.IndexOf("’") > -1)
      {
        if (strTemplate.Replace('’', '\'') == strPhrase) allMatch = true;
      }
      else if ((int)lngCheck == 35)
      {
        if (bCaseSensitive && strTemplate.ToUpper() == strPhrase.ToUpper()) allMatch = true;
      }
      else if ((int)lngCheck >= 21 && (int)lngCheck <= 31)
      {
        if (("|" + strPhrase + "|").IndexOf("|" + strTemplate + "s") > -1) allMatch = true;
        else if (("|" + strPhrase + "s").IndexOf("|" + strTemplate + "|") > -1) allMatch = true;
        else if (strPhrase.ToUpper() + "IES" == strTemplate || strPhrase.ToUpper() + "ICES" == strTemplate) allMatch = true;
        else if (strPhrase.ToUpper() == strTemplate + "IES") allMatch = true;
        else if (strPhrase.ToUpper() + "S" == strTemplate || strPhrase.ToUpper() + "SES" == strTemplate) allMatch = true;
        else if (strPhrase.ToUpper() == strTemplate + "S") allMatch = true;
        else if (strPhrase.ToUpper() + "X" == strTemplate || strPhrase.ToUpper() + "XES" == strTemplate) allMatch = true;
        else if (strPhrase.ToUpper() == strTemplate + "X") allMatch = true;
      }
      else if (bCaseSensitive || (int)lngCheck == 16)
      {
        if (strTemplate.IndexOf(strPhrase) == 0) allMatch = true;
      }

      return allMatch;
    }

    public static bool IsItALegalDefinedTerm(string mainWord, string fullPhrase)
    {
      logger.TraceEnter("mainWord: {0} fullPhrase: {1}", mainWord, fullPhrase);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var bTemp = false;

        logger.TraceLeave("mainWord: {0} fullPhrase: {1}", bTemp, functionEnterTime: logWatch);
        return bTemp;
      }
      catch (Exception e)
      {
        logger.TraceLeave("mainWord: {0} fullPhrase: {1}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Returns true when the text ends in a comma, full stop or semicolon; null or empty text gives
    /// false.
    /// </summary>
    public static bool EndPuncForFix(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        if (string.IsNullOrEmpty(value))
        {
          logger.TraceLeave("value: {0}", false, logWatch);
          return false;
        }
        // Last() comes from LINQ and is safe here because the empty case has already returned.
        var value2 = Convert.ToInt32(value.Last());
        switch (value2)
        {
          case 0x2C: // CHAR_UPPER_COMMA
          case 0x2e: // CHAR_UPPER_FULL_POINT
            logger.TraceLeave("value: {0}", true, logWatch);
            return true;
            // CHAR_UPPER_SEMICOLON
        }
        var flag = value2 == 59;
        logger.TraceLeave("value: {0}", flag, logWatch);
        return flag;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Returns true when the last character is accepted by one of the three letter helpers; digits
    /// and punctuation give false unless a helper accepts them. Null or empty text gives false.
    /// </summary>
    public static bool EndLetterForFix(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        if (string.IsNullOrEmpty(value))
        {
          logger.TraceLeave("value: {0}", false, logWatch);
          return false;
        }
        var value2 = value.Last();
        if (!value2.IsLowercase()
            && !value2.IsUppercase()
            && !value2.IsForeignLetter())
        {
          logger.TraceLeave("value: {0}", false, logWatch);
          return false;
        }
        logger.TraceLeave("value: {0}", true, logWatch);
        return true;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Returns true unless the upper-cased title appears as a whole entry in wordsThatMeanFigure.
    /// An empty title gives true without reading the list; a null list with a non-empty title
    /// throws.
    /// </summary>
    public static bool CheckTitleIsReallyATable(string title, string wordsThatMeanFigure)
    {
      logger.TraceEnter("title: {0} wordsThatMeanFigure: {1}", title, wordsThatMeanFigure);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        var bTemp = true;
        if (!(string.IsNullOrEmpty(title)))
          bTemp = wordsThatMeanFigure.IndexOf(";" + title.ToUpper() + ";") == -1;
        logger.TraceLeave("title: {0} wordsThatMeanFigure: {1}", bTemp, logWatch);
        return bTemp;
      }
      catch (Exception e)
      {
        logger.TraceLeave("title: {0} wordsThatMeanFigure: {1}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Produces a loose comparison key so spelling variants collapse to one form. For example
    /// "colour-coded" and "color coded" both pass through "COLOR CODED" and end as "COLORCOD".
    /// </summary>
    public static string CreateUpperCaseGenericVersion(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        // Same ten-character fold and upper-casing as CreateNoForeignVersionUpper, so all later
        // replacements work on upper-case text.
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE0)), "A");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE1)), "A");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE2)), "A");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE8)), "E");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE9)), "E");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xEA)), "E");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xEC)), "I");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xED)), "I");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xF1)), "N");
        value = value.Replace(Convert.ToString(Convert.ToChar(0xE7)), "C");
        value = value.ToUpper();

        value = value.Replace("docx", "doc");
        // Every Z becomes S, so "ORGANIZE" and "ORGANISE" give the same key.
        value = value.Replace('Z', 'S'); //American changed, but UK different for 'ise'/'ize'
        // These replacements act anywhere in the string, not just at word ends, so "OU" inside
        // "ROUTE" is also reduced.
        value = value.Replace("OU", "O");
        // Hyphens turn into spaces, so hyphenated and spaced forms agree; the spaces are removed
        // further down only for keys longer than five characters.
        value = value.Replace('-', ' ');
        value = value.Replace("OE", "E");
        value = value.Replace("’", "'");
        value = value.Replace(Convert.ToString(Convert.ToChar(8217)) + "'", "'");
        // string.Replace is literal, so only the exact five-character sequence "(.|$)" is removed;
        // nothing here is read as a regular expression.
        value = value.Replace(@"(.|$)", string.Empty);
        // Short keys keep their apostrophes, spaces and endings, since stripping "ED" or "ING"
        // from a short word would leave almost nothing.
        if (value.Length > 5)
        {
          value = value.Replace("'", string.Empty);
          // Suffixes are removed wherever they occur, so "THINGS" becomes "THS" as well as
          // "SINGING" becoming "S".
          value = value.Replace("ING", string.Empty);
          // "EDLY" and "EDNESS" are removed before "ED"; in the other order "ED" would go first
          // and leave "LY" or "NESS" behind.
          value = value.Replace("EDLY", string.Empty);
          value = value.Replace("EDNESS", string.Empty);
          value = value.Replace("ED", string.Empty);
          value = value.Replace(" ", string.Empty);
        }

        logger.TraceLeave("value: {0}", value, logWatch);
        return value;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Maps a wildcard option to the token written into a search pattern. Several options share a
    /// token ("{n}" twice, two "[let=""A""]" and two "[let=""E""]"), so a token cannot be mapped
    /// back to one option, and any option without a case returns an empty string.
    /// </summary>
    public static string ReturnWildcardCharacter(GlobalVars.WildcardOptions.WildOptions selectWild)
    {
      logger.TraceEnter("selectWild: {0}", selectWild);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        var sTemp = string.Empty;
        switch (selectWild)
        {
          case WildOptions.AnyCharacter:
            sTemp = ".";
            break;
          case WildOptions.CharacterinRange:
            sTemp = "[]";
            break;
          case WildOptions.BeginningofWord:
            sTemp = "<";
            break;
          case WildOptions.EndofWord:
            sTemp = ">";
            break;
          case WildOptions.Expression:
            sTemp = "{}";
            break;
          case WildOptions.Not:
            sTemp = "{1}";
            break;
          case WildOptions.NumOccurrences:
            sTemp = "{n}";
            break;
          case WildOptions.Previous1orMore:
            sTemp = "@";
            break;
          case WildOptions.OrMoreCharacters:
            sTemp = "{n}";
            break;
          case WildOptions.LiteralCharacter:
            sTemp = "\\";
            break;
          case WildOptions.TabCharacter:
            sTemp = @"\t";
            break;
          case WildOptions.CaretCharacter:
            sTemp = @"\^";
            break;
          case WildOptions.EmDash:
            sTemp = @"\em";
            break;
          case WildOptions.EnDash:
            sTemp = @"\en";
            break;
          case WildOptions.NonbreakingHyphen:
            sTemp = @"\~";
            break;
          case WildOptions.NonbreakingSpace:
            sTemp = @"\s";
            break;
          case WildOptions.Acute:
            sTemp = @"[let=""A""]";
            break;
          case WildOptions.Angstrom:
            sTemp = @"[let=""E""]";
            break;
          case WildOptions.Caret:
            sTemp = @"[let=""E""]";
            break;
          case WildOptions.Cedilla:
            sTemp = @"[for=""C""]";
            break;
          case WildOptions.Grave:
            sTemp = @"[let=""A""]";
            break;
          case WildOptions.Ligatures:
            sTemp = @"[lig=""OE""]";
            break;
          case WildOptions.Tilde:
            sTemp = @"[let=""O""]";
            break;
          case WildOptions.Umlaut:
            sTemp = @"[let=""U""]";
            break;
          case WildOptions.Other:
            sTemp = @"[let=""Y""]";
            break;
        }
        logger.TraceLeave("selectWild: {0}", sTemp, logWatch);
        return sTemp;
      }
      catch (Exception e)
      {
        logger.TraceLeave("selectWild: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Normalises paragraph text for checking. Null or empty text is returned as it is.
    /// </summary>
    public static string CleanUpParaText(this string value, bool serverChecking = false)
    {
      logger.TraceEnter("value: {0} serverChecking: {1}", value, serverChecking);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        var strVarName = value;
        if (!(string.IsNullOrEmpty(value)))
        {
          // Only one trailing character is dropped, and only when IsBelow32 accepts it; more
          // control characters further in are handled by the replacements below.
          if (value.Last().IsBelow32())
            strVarName = value.Substring(0, value.Length - 1);
          // Tabs become spaces before the server branch, so in the server result the only tabs
          // left are the ones converted from character 11.
          strVarName = strVarName.Replace(Convert.ToChar(9), ' ');
          strVarName = strVarName.Trim();
          strVarName = strVarName.Replace(Convert.ToString(Convert.ToChar(12)), string.Empty);
          // Server checking keeps character 11 as a tab separator; otherwise non-breaking spaces
          // are replaced through the helper and character 11 is dropped entirely.
          if (serverChecking)
            strVarName = strVarName.Replace(Convert.ToChar(11), Convert.ToChar(9));
          else
          {
            strVarName = strVarName.ReplaceNonBreakingSpacesExceptInEllipses();
            strVarName = strVarName.Replace(Convert.ToString(Convert.ToChar(11)), string.Empty);
          }
          strVarName = strVarName.Replace(Convert.ToString(Convert.ToChar(13)), string.Empty);
          strVarName = strVarName.Replace(Convert.ToString(Convert.ToChar(21)), string.Empty);
          strVarName = strVarName.Replace(Convert.ToString(Convert.ToChar(1)), string.Empty);
          // Trimmed again because removing characters near the ends can expose leading or trailing
          // spaces.
          strVarName = strVarName.Trim();
        }

        logger.TraceLeave("value: {0}", strVarName, logWatch);
        return strVarName;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Widens the span [index, index + length) to the sentence around it and reports where the
    /// match sits inside that sentence. Out-of-range input or blank text gives None rather than
    /// throwing. For example, in "Hi there. Bad word here." with index 14 and length 4, the result
    /// has Text "Bad word here.", RangeStart 4, RangeEnd 8, SentenceStart 10 and SentenceEnd 24.
    /// </summary>
    public static Option<Sentence> ExpandToSentence(this string documentText, int index, int length)
    {
      logger.TraceEnter("documentText: {0} index: {1} length: {2}", documentText, index, length);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // index equal to the text length with length zero passes these checks, so an empty span at
        // the very end is accepted.
        if (documentText.IsBlank()
            || index > documentText.Length
            || index + length > documentText.Length
            || index < 0
            || length < 0)
        {
          logger.TraceLeave("documentText: {0} index: {1} length: {2}", Option<Sentence>.None, logWatch);
          return None;
        }
        // Characters treated as belonging to the break; when one sits at the found position the
        // boundary is stepped past it and the character after it.
        var punctuationBefore = ".!?\n \t”\"'";

        var textBefore = documentText.SafeSubstring(0, index);
        var textAfter = documentText.SafeSubstring(index + length);

        // Where are the end of the preceding sentence and the start of the found one?
        var sentenceStart = (from i in sentenceEndings select textBefore.LastIndexOf(i, StringComparison.Ordinal)).OrderByDescending(i => i).DefaultIfEmpty(-1).First();
        // Each sentence ending starts with '.', '!' or '?', all of which are in punctuationBefore,
        // so a found boundary moves two characters on (the mark and the space after it): 8 becomes
        // 10. With no boundary the sentence starts at 0.
        sentenceStart = sentenceStart >= 0 ? sentenceStart + (punctuationBefore.Contains(textBefore[sentenceStart]) ? 2 : 1) : 0;
        // Finds the first ending at or after the end of the match; Where removes the -1 results of
        // endings that do not occur. In the example textAfter is " here." and the full stop is at
        // 5.
        var sentenceEndIndex = (from i in sentenceEndings select textAfter.IndexOf(i, StringComparison.Ordinal)).Where(i => i >= 0).OrderBy(i => i).DefaultIfEmpty(-1).First();
        // A terminating mark is included in the sentence by extending the end one character past
        // it.
        var removeLength = sentenceEndIndex >= 0 && punctuationBefore.Contains(textAfter[sentenceEndIndex]) ? 1 : 0;
        // With no ending after the match, the sentence runs to the end of the text.
        sentenceEndIndex = sentenceEndIndex < 0 ? textAfter.Length : sentenceEndIndex + removeLength;

        // Turns the offset within textAfter into a length measured from sentenceStart: 14 + 4 + 6
        // - 10 gives 14 in the example.
        sentenceEndIndex = index + length + sentenceEndIndex - sentenceStart;
        // The second argument is read as a length, matching how it was computed above.
        var value = documentText.SafeSubstring(sentenceStart, sentenceEndIndex);

        if (!value.IsBlank())
        {
          var output = new Sentence
          {
            Text = value,
            RangeStart = index - sentenceStart,
            RangeEnd = index - sentenceStart + length,
            SentenceStart = sentenceStart,
            SentenceEnd = sentenceStart + sentenceEndIndex
          };
          logger.TraceLeave("documentText: {0} index: {1} length: {2}", output, logWatch);
          return output;
        }
        logger.TraceLeave("documentText: {0} index: {1} length: {2}", Option<Sentence>.None, logWatch);
        return None;
      }
      catch (Exception e)
      {
        logger.TraceLeave("documentText: {0} index: {1} length: {2}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Splits text into trimmed, non-empty sentences. For example "J. Smith came. He left! Bye"
    /// gives "J. Smith came.", "He left!" and "Bye".
    /// </summary>
    public static Seq<string> SplitSentences(this string text)
    {
      logger.TraceEnter("text: {0}", text);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // Delimiters stay on the end of each piece, and MergeInitials runs before trimming, since
        // it adds each held piece in front of the next one as it stands.
        var sentences = text.SplitAndIncludeDelimiter(sentenceEndings).MergeInitials();
        sentences = sentences.Map(a => a.Trim());
        var output = sentences.Filter(a => !string.IsNullOrEmpty(a));
        logger.TraceLeave("text: {0}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("text: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Merge single full-stop sentences back into the body of the next 
    /// sentence in the Seq.
    /// </summary>
    public static Seq<string> MergeInitials(this Seq<string> value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // The fold carries a pair: the finished pieces and the text still pending. A piece that is
        // empty, or that ends in '.' and has no space (such as "J."), is held back and put in
        // front of the next piece. For example, ["J.", " Smith went."] becomes "J. Smith went.".
        // Text still pending at the end, such as a final one-word sentence, is emitted unless it
        // is blank, so the empty trailing piece from SplitAndIncludeDelimiter is not emitted.
        var output = value.Fold((LanguageExt.Seq<string>.Empty, string.Empty), (a, b) =>
          IsFollowedBySentenceText(b) ? (a.Item1, a.Item2 + b) : (a.Item1.Add(a.Item2 + b), string.Empty)).Map(a => string.IsNullOrWhiteSpace(a.Item2) ? a.Item1 : a.Item1.Add(a.Item2));

        logger.TraceLeave("value: {0}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// True for a blank piece or for one that ends in "." and has no inner space, such as "J." or
    /// "etc.". A one-word sentence such as "Stop." also qualifies and is therefore joined to the
    /// text after it.
    /// </summary>
    static bool IsFollowedBySentenceText(string sentence)
    {
      var test = sentence.Trim();
      return string.IsNullOrEmpty(test) || test.Last() == '.' && !test.Contains(" ");
    }

    /// <summary>
    /// Splits value after each delimiter occurrence and keeps the delimiter on the end of its
    /// piece. Text after the last delimiter is always added as the final piece, even when empty.
    /// For example "a! b" with "! " gives "a! " and "b".
    /// </summary>
    public static Seq<string> SplitAndIncludeDelimiter(this string value, string[] delimiters)
    {
      logger.TraceEnter("value: {0} delimiters: {1}", value, delimiters);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // Holds the next known position of each delimiter, so each round only picks the smallest
        // rather than searching the whole string again.
        var previousIndex = delimiters.Select(a => value.IndexOf(a, StringComparison.Ordinal)).ToArray();

        var output = LanguageExt.Seq<string>.Empty;
        var currentIndex = 0;
        while (true)
        {
          var nextIndex = int.MaxValue;
          string delimiter = null;
          for (var i = 0; i < previousIndex.Length; i++)
          {
            // The strict "<" means that when two delimiters start at the same position, the one
            // earlier in the array wins; with sentenceEndings, "." wins over ".”", so the closing
            // quote starts the next piece.
            if (previousIndex[i] != -1 && previousIndex[i] < nextIndex)
            {
              nextIndex = previousIndex[i];
              delimiter = delimiters[i];
            }
          }

          if (nextIndex == int.MaxValue || delimiter == null) break;
          output = output.Add(value.Substring(currentIndex, nextIndex  - currentIndex + delimiter.Length));
          currentIndex = nextIndex + delimiter.Length;

          // Update all outdated indexes
          for (var i = 0; i < previousIndex.Length; i++)
          {
            // Only indexes that now lie before currentIndex are searched again, from currentIndex
            // on, so overlapping delimiters are not reused. A delimiter that no longer occurs
            // stays at -1 and is skipped from then on.
            if (previousIndex[i] != -1 && previousIndex[i] < currentIndex) previousIndex[i] = value.IndexOf(delimiters[i], currentIndex, StringComparison.Ordinal);
          }
        }
        // The remainder after the last delimiter, possibly empty; MergeInitials does not emit that
        // empty piece.
        output = output.Add(value.Substring(currentIndex));

        logger.TraceLeave("value: {0}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Builds a preview of at most maxPreviewLength characters around the match in sentence.Text,
    /// with "…" where text is cut and, unless noBold is set, the match wrapped by InsertTag using
    /// tag character 1. With highlightFirstWordOnly only the text up to the first space inside the
    /// match is marked.
    /// </summary>
    public static string GetPreviewText(this Sentence sentence, int maxPreviewLength, bool highlightFirstWordOnly = false, bool noBold = false)
    {
      logger.TraceEnter("sentence: {0} maxPreviewLength: {1} highlightFirstWordOnly: {2} noBold: {3}", sentence, maxPreviewLength, highlightFirstWordOnly, noBold);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        const string trailingPeriod = "…";
        const string tag = "\x1";
        string output;
        var matchLength = sentence.RangeEnd - sentence.RangeStart;
        var boldLength = highlightFirstWordOnly ? sentence.Text.IndexOf(" ", sentence.RangeStart, StringComparison.Ordinal) - sentence.RangeStart : matchLength;
        // A negative value (no space after the match start) or a value past the match falls back
        // to marking the whole match.
        if (boldLength > matchLength || boldLength < 0) boldLength = matchLength;
        // A match longer than the preview shows only its first maxPreviewLength - 1 characters
        // plus "…", with no context before it.
        if (matchLength > maxPreviewLength)
        {
          output = sentence.Text.Substring(sentence.RangeStart, maxPreviewLength - 1).ReplaceNonDisplayCharactersWithSpaces() + trailingPeriod;
          if (!noBold) output = InsertTag(output, tag, 0, boldLength < maxPreviewLength ? boldLength : maxPreviewLength);
          logger.TraceLeave("sentence: {0} maxPreviewLength: {1} highlightFirstWordOnly: {2} noBold: {3}", output, logWatch);
          return output;
        }
        // Display replacement runs only from here on; the long-match case above applies it to the
        // cut text itself.
        sentence.Text = sentence.Text.ReplaceNonDisplayCharactersWithSpaces();
        var matchStart = sentence.RangeStart;
        // A sentence that fits is shown whole, so the mark positions equal the sentence positions.
        if (sentence.Text.Length <= maxPreviewLength)
        {
          if (!noBold) output = InsertTag(sentence.Text, tag, matchStart, matchStart + boldLength);
          else output = sentence.Text;
          logger.TraceLeave("sentence: {0} maxPreviewLength: {1} highlightFirstWordOnly: {2} noBold: {3}", output, logWatch);
          return output;
        }

        // Space left on each side of the match after reserving two characters for the two
        // ellipses. For example, maxPreviewLength 20 and a match of 4 give room (20 - 2 - 4) / 2 =
        // 7.
        var room = (maxPreviewLength - 2 - matchLength) / 2;
        var displayStart = matchStart - room;
        // Negative while there is text beyond the right edge of the window; zero or more means the
        // window reaches past the end of the sentence.
        var displayEnd = matchStart + matchLength + room - sentence.Text.Length;
        // The window would start before the text, so the preview starts at the text start and the
        // match keeps its original index.
        if (displayStart < 0) output = sentence.Text.Substring(0, maxPreviewLength - 1) + "…";
        else if (displayEnd >= 0)
        {
          output = "…" + sentence.Text.Substring(sentence.Text.Length - maxPreviewLength + 1);
          // Shifts the match index into the output. With a 60-character text and maxPreviewLength
          // 20, the output shows text from 41, so a match at 50 lands at 20 - 60 + 50 = 10, which
          // is 1 + (50 - 41).
          matchStart = output.Length - sentence.Text.Length + matchStart;
        }
        else
        {
          // Middle case: with room 7 and a match at 30, the shown text starts at 23, and the match
          // lands after the leading "…" at 1 + 7 = 8.
          output = "…" + sentence.Text.Substring(displayStart, maxPreviewLength - 2) + "…";
          matchStart = 1 + room;
        }
        if (!noBold) output = InsertTag(output, tag, matchStart, matchStart + boldLength);
        logger.TraceLeave("sentence: {0} maxPreviewLength: {1} highlightFirstWordOnly: {2} noBold: {3}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("sentence: {0} maxPreviewLength: {1} highlightFirstWordOnly: {2} noBold: {3}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Returns text with tag inserted at designated start and end index.
    /// </summary>
    /// <param name="text">The original text string.</param>
    /// <param name="tag">The character to add an opening and closing tag of.</param>
    /// <param name="startTagIndex">The character index of "text" to add the
    /// opening tag at.</param>
    /// <param name="endTagIndex">The character index of "text" to add the
    /// closing tag at.</param>
    public static string InsertTag(string text, string tag, int startTagIndex, int endTagIndex)
    {
      logger.TraceEnter("text: {0} tag: {1} startTagIndex: {2} endTagIndex: {3}", text, tag, startTagIndex, endTagIndex);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // Throws when the end index comes before the start index; other out-of-range indexes just
        // leave the text without a closing tag or unchanged.
        if (endTagIndex < startTagIndex) throw new ArgumentOutOfRangeException(nameof(endTagIndex), "The end tag index needs to be after the start tag index.");
        // Negative indexes, empty text or a start at or past the end return the text unchanged.
        if (startTagIndex > -1
            && endTagIndex > -1
            && text.IsNotEmpty()
            && text.Length > startTagIndex)
        {
          // first tag is added then closing tag

          // add opening tag
          text = text.Insert(startTagIndex, "<" + tag + ">");

          // if there is room to insert the closing tag inside the non closing tag string
          // insert the closing tag
          if (text.Length >= endTagIndex + tag.Length + 2)
          {
            // The end index is moved by tag.Length + 2, the length of the opening tag just
            // inserted, so it still points at the same original character. For "abcdef" with start
            // 1 and end 3, the closing tag goes before "d", enclosing "bc".
            var output = text.Insert(endTagIndex + tag.Length + 2, @"{1" + tag + ">");
            logger.TraceLeave("text: {0} tag: {1} startTagIndex: {2} endTagIndex: {3}", output, logWatch);
            return output;
          }
        }
        logger.TraceLeave("text: {0} tag: {1} startTagIndex: {2} endTagIndex: {3}", text, logWatch);
        return text;
      }
      catch (Exception e)
      {
        logger.TraceLeave("text: {0} tag: {1} startTagIndex: {2} endTagIndex: {3}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Builds a short list-box line from a sentence with CentralWord at its centre, cut to about 45
    /// characters of whole words with "…" where words are dropped, and marks the word with "|" on
    /// both sides. strTextAround, when given, can move the window to text near a later occurrence.
    /// </summary>
    public static string GetTextForListbox(string InputSentenceText, string CentralWord, string strTextAround = "")
    {
      logger.TraceEnter("InputSentenceText: {0} CentralWord: {1} strTextAround: {2}", InputSentenceText, CentralWord, strTextAround);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        // Character budget for the word window; each word counts its length plus one for the
        // following space.
        const int lngCharsInSentenceToUse = 45;

        int lInStart;
        int lInEnd;
        string strSpace2;
        int lCount;
        bool bTemp;
        int i;
        int toLeft;
        int toRight;
        int lTempFilewt;
        int tmpPos;
        int tmpEnd;
        string strFinal;
        string strSpace1;
        bool bBreakOut;
        var strPhraseToDisplay = string.Empty;
        int lPos;

        var l = lngCharsInSentenceToUse;
        InputSentenceText = InputSentenceText.ReplaceNonDisplayCharactersWithSpaces();

        strSpace1 = string.Empty;
        strSpace2 = string.Empty;
        InputSentenceText = InputSentenceText.CleanWhiteSpace();
        CentralWord = CentralWord.CleanWhiteSpace();
        // Tabs in the word are removed when the sentence has none, since the word could otherwise
        // never be found in it.
        if (CentralWord.Contains('\t') && !InputSentenceText.Contains('\t'))
        {
          CentralWord = CentralWord.Replace(Convert.ToString(Convert.ToChar(9)), string.Empty);
          CentralWord = CentralWord.Trim();
        }
        if (CentralWord.IsNotEmpty())
        {
          // Strips up to three leading tabs, and only from words longer than five characters.
          if (Convert.ToChar(CentralWord.Substring(0, 1)) == '\t' && CentralWord.Length > 5)
            for (lCount = 0; lCount < 3; lCount++)
            {
              if (Convert.ToChar(CentralWord.Substring(0, 1)) == '\t') CentralWord = CentralWord.Substring(1, CentralWord.Length - 1);
              else
                break;
            }

          if (CentralWord.Length > 2 & CentralWord.Length < 6)
          {
            if (CentralWord.Substring(0, 2) == " " | CentralWord.Substring(0, 2) ==
                Environment.NewLine)
            {
              // Extends the word back to the space before its first occurrence, so a fragment is
              // shown as its whole word.
              int lTAWord = InputSentenceText.IndexOf(CentralWord);
              int lTAChar = 0;
              if (lTAWord > 0) lTAChar = InputSentenceText.Substring(0, lTAWord).LastIndexOf(" ");
              if (lTAChar > -1)
                if (lTAChar + 1 + lTAWord - lTAChar + CentralWord.Length <= InputSentenceText.Length)
                  CentralWord = InputSentenceText.Substring(lTAChar + 1, lTAWord - lTAChar + CentralWord.Length);
                else
                  CentralWord = InputSentenceText.Substring(lTAChar + 1, lTAWord - lTAChar + CentralWord.Length - 1);
            }
          }

          // A two-character word with a space, such as "n ", is extended back to the previous
          // space so the full word is shown.
          if (CentralWord.Length == 2 && CentralWord.IndexOf(" ") > -1)

          {
            lTempFilewt = InputSentenceText.IndexOf(CentralWord);
            if (lTempFilewt > -1)
            {
              tmpPos = InputSentenceText.Substring(0, lTempFilewt).LastIndexOf(" ");
              if (tmpPos > -1)
              {
                {
                  var withBlock = InputSentenceText;
                  try
                  {
                    CentralWord = withBlock.Substring(tmpPos + 1, lTempFilewt - tmpPos + CentralWord.Length - 1);
                  }
                  catch
                  {
                    // Retries one character shorter when the first length runs past the end of the
                    // sentence.
                    CentralWord = withBlock.Substring(tmpPos + 1, lTempFilewt - tmpPos + CentralWord.Length - 2);
                  }
                }
              }
            }
          }
        }

        /////////////////////////////////CENTRAL WORD IS NOW RECORDED///////////////////////////
        string[] strSplitOne = InputSentenceText.Split();
        // Split() with no arguments splits on any whitespace, and repeated spaces give empty
        // entries.
        string[] strSplitTwo = CentralWord?.Split() ?? System.Array.Empty<string>();
        // A single-word CentralWord that does not follow a space is a word ending; it is replaced
        // for matching by the last sentence word ending with it. For example "ing" in "Running
        // fast" becomes "Running".
        if (strSplitTwo.GetUpperBound(0) == 0)
          if (InputSentenceText.IndexOf(" " + CentralWord, StringComparison.Ordinal) == -1)
            for (i = 0; i <= strSplitOne.GetUpperBound(0); i++)
              if (strSplitOne[i].Length >= CentralWord.Length)
                if (strSplitOne[i].Substring(strSplitOne[i].Length - CentralWord.Length, CentralWord.Length) == CentralWord)
                  strSplitTwo[0] = strSplitOne[i];
        lInStart = 0;
        toLeft = 0;
        toRight = 0;
        tmpEnd = 0;
        lInEnd = 0;
        lCount = 0;
        bTemp = false;
        strSpace2 = string.Empty;
        if (strSplitOne.GetUpperBound(0) >= 0)
        {
          // Finds the sentence word where the central words occur in sequence. lInStart counts how
          // many central words have matched in a row, and any mismatch resets it to zero.
          for (i = 0; i <= strSplitOne.GetUpperBound(0); i++)

          {
            bBreakOut = false;
            lTempFilewt = 0;
            for (var j = lInStart; j <= strSplitTwo.GetUpperBound(0); j++)
            {
              bTemp = false;
              tmpPos = strSplitOne[i].IndexOf(strSplitTwo[j]);
              // A central word counts when a sentence word starts with it; a one-character central
              // word only counts in sentence words shorter than three characters, so "a" does not
              // match inside "apple".
              if (tmpPos == 0)
              {
                if (strSplitTwo[j].Length == 1)
                {
                  if (strSplitOne[i].Length < 3) bTemp = true;
                }
                else
                {
                  bTemp = true;
                }
              }
              else if (tmpPos == 1 | tmpPos == 2)
              {
                if (strSplitOne[i].Length < strSplitTwo[j].Length + 4)
                {
                  bTemp = true;
                }
                else
                {
                  if (strSplitTwo[j].Length > 6)
                  {
                    if ((strSplitOne[i].IndexOf("(") > -1 | strSplitOne[i].IndexOf(")") > -1) &&
                        strSplitOne[i].Length < strSplitTwo[j].Length + 6) bTemp = true;
                  }
                }
              }
              else if (strSplitOne[i].IndexOf("' " + strSplitTwo[j]) > -1)
              {
                bTemp = true;
              }
              else if (strSplitOne[i].IndexOf("’ " + strSplitTwo[j]) > -1) 
              {
                bTemp = true;
              }

              if (bTemp)
              {
                lInStart += 1;
                if (j == strSplitTwo.GetUpperBound(0))
                {
                  bBreakOut = true;
                  if (strSplitTwo.GetUpperBound(0) == 0)
                  {
                    // lTempFilewt becomes the index of the first matched sentence word, the start
                    // of the window.
                    lTempFilewt = i;
                    break;
                  }

                  if (i - strSplitTwo.GetUpperBound(0) <= 0) break;
                  lTempFilewt = i - strSplitTwo.GetUpperBound(0);
                  break;
                }

                if (!bBreakOut)
                {
                  if (lTempFilewt != 0)
                    if (i > lTempFilewt + strSplitTwo.GetUpperBound(0))
                      lTempFilewt = i;
                }
                break;
              }
              else
              {
                bBreakOut = false;
                lInStart = 0;
                break;
              }
            }

            // The first full match fixes the window at one word and stops the search; later
            // occurrences are ignored.
            if (bBreakOut)
            {
              lInEnd += 1;
              if (lInEnd == 1)
              {
                toLeft = lTempFilewt;
                toRight = lTempFilewt;
                tmpEnd = lTempFilewt;
                lCount = strSplitOne[lTempFilewt].Length;
                break;
              }
            }
          }

          lTempFilewt = 0;
          bTemp = false;
          bool bDone2 = false;
          var lWordCountThisSide = 0;
          // Widens the window one word per step on each side until the budget or the sentence
          // ends. Despite the names, toRight ends up as the leftmost word index shown and tmpEnd
          // as the rightmost.
          for (i = 1; i <= strSplitOne.GetUpperBound(0); i++)
          {
            if ((bTemp == false))
            {
              if (((toLeft + i + lTempFilewt) <= strSplitOne.GetUpperBound(0)))
              {
                if (((lCount + strSplitOne[toLeft + i + (lTempFilewt)].Length) <= l))
                {
                  lCount = lCount + strSplitOne[toLeft + i + (lTempFilewt)].Length + 1;
                  tmpEnd = toLeft + i + (lTempFilewt);
                }
                else
                {
                  strSpace2 = "…";
                  bTemp = true;
                }
              }
              else
              {
                bTemp = true;
              }
            }

            // On the first step a second word is also added on the right, and lTempFilewt = 1
            // shifts every later right-hand index by one so that word is not added twice.
            if (i == 1 & (bTemp == false) && (toLeft + i + 1) <= strSplitOne.GetUpperBound(0))
              if (((lCount + strSplitOne[toLeft + i + 1].Length) <= l))
              {
                lCount = lCount + strSplitOne[toLeft + i + 1].Length + 1;
                tmpEnd = toLeft + i + 1;
                lTempFilewt = 1;
              }
              else
              {
                strSpace2 = "…";
                bTemp = true;
              }

            // The left side grows independently; once it stops it stays stopped, and strSpace1
            // marks words cut on the left.
            if (bDone2 == false)
            {
              if (((toLeft - i) >= 0))
              {
                if (((lCount + strSplitOne[toLeft - i].Length) <= l))
                {
                  lCount = lCount + strSplitOne[toLeft - i].Length + 1;
                  toRight = toLeft - i;
                }
                else
                {
                  bDone2 = true;
                  strSpace1 = "…";
                }
              }
              else
              {
                bDone2 = true;
              }
            }

            // The loop ends only when both sides have stopped, or when it runs out of word counts.
            if (bDone2 & bTemp)
            {
              lWordCountThisSide = i;
              break;
            }

            lWordCountThisSide = i;
          }

          // Ellipses are cleared when the window reaches either end of the sentence, or when the
          // central word ends the sentence.
          if (toLeft - lWordCountThisSide <= 0) strSpace1 = string.Empty;
          if (toLeft + lWordCountThisSide >= strSplitOne.GetUpperBound(0)) strSpace2 = string.Empty;
          else if (InputSentenceText.IndexOf(CentralWord) + CentralWord.Length == InputSentenceText.Length)
            strSpace2 = string.Empty;
          // Rebuilds the window with single spaces between words.
          for (lPos = toRight; lPos <= tmpEnd; lPos++)
            if (lPos < tmpEnd)
              strPhraseToDisplay = strPhraseToDisplay + strSplitOne[lPos] + " ";
            else
              strPhraseToDisplay = strPhraseToDisplay + strSplitOne[lPos];
        }
        else
        {
          strPhraseToDisplay = string.Copy(InputSentenceText);
        }

        // When strTextAround is not in the window, the display switches to the words around its
        // first occurrence after the central word, from the space before it to the space after it.
        if (!string.IsNullOrEmpty(strTextAround))
          if ((!string.IsNullOrEmpty(strPhraseToDisplay)))
            if (strPhraseToDisplay.IndexOf(strTextAround) == -1)
            {
              {
                lTempFilewt = InputSentenceText.IndexOf(CentralWord);
                tmpPos = InputSentenceText.IndexOf(strTextAround, lTempFilewt + 1);
                if (tmpPos > 0)
                {
                  tmpEnd = InputSentenceText.IndexOf(" ", tmpPos + strTextAround.Length);
                  var lTempFilewt2 = InputSentenceText.LastIndexOf(" ", tmpPos);
                  if (tmpEnd > 0)
                    if (lTempFilewt2 > 0)
                      strPhraseToDisplay = InputSentenceText.Substring(lTempFilewt2, tmpEnd - lTempFilewt2)
                        .Trim();
                }
              }
            }

        // Fallback when the central word is not in the display phrase: the text runs from the
        // space before the word, with ellipses chosen by where the word sits in the sentence.
        if (strPhraseToDisplay.IndexOf(CentralWord) == -1)
        {
          toRight = InputSentenceText.IndexOf(CentralWord);
          if (toRight > 0) toRight = InputSentenceText.LastIndexOf(" ", toRight - 1);
          if (toRight == -1) toRight = InputSentenceText.IndexOf(CentralWord);
          tmpEnd = InputSentenceText.IndexOf(CentralWord);
          // toRight equals tmpEnd when the word is at the very start of the sentence or not found
          // at all; that case uses the phrase built above.
          if (toRight != tmpEnd)
          {
            tmpEnd += CentralWord.Length;
            if (InputSentenceText.Length > tmpEnd + 1) tmpEnd = InputSentenceText.IndexOf(" ", tmpEnd + 1);
            if (tmpEnd == -1) tmpEnd = InputSentenceText.IndexOf(CentralWord) + CentralWord.Length;
            if (toRight > -1)
            {
              if (tmpEnd > -1)
              {
                {
                  var withBlock = InputSentenceText;
                  strFinal = withBlock.Substring(toRight, InputSentenceText.Length - toRight);
                  if ((withBlock.IndexOf(CentralWord) + CentralWord.Length == InputSentenceText.Length))
                    strFinal = "…" + strFinal.Trim();
                  else if ((withBlock.IndexOf(CentralWord) == 0))
                    strFinal = strFinal.Trim() + "…";
                  else if ((strFinal.Length > (CentralWord.Length + 5) & strFinal.Length > 34))
                  {
                    if (CentralWord.Length == 1)
                      strFinal = "…" + strFinal.Trim();
                    else
                      strFinal = "…" + strFinal.Substring(0, CentralWord.Length).Trim() + "…";
                  }
                  else
                  {
                    strFinal = "…" + strFinal.Trim() + "…";
                  }
                }
              }
              else
              {
                strFinal = "…" + CentralWord + "…";
              }
            }
            else
            {
              strFinal = "…" + CentralWord + "…";
            }
          }
          else
          {
            if ((InputSentenceText.IndexOf(strPhraseToDisplay) == 0))
            {
              if ((strPhraseToDisplay.Length < InputSentenceText.Length))
                strFinal = strPhraseToDisplay + "…";
              else
                strFinal = strPhraseToDisplay + strSpace2;
            }
            else
            {
              strFinal = strPhraseToDisplay + strSpace2;
            }
          }
        }
        else
        {
          // Very short phrases, three characters or fewer, are replaced by the word between
          // ellipses.
          if (strPhraseToDisplay.Length > 3)
            strFinal = strSpace1 + strPhraseToDisplay + strSpace2;
          else
            strFinal = "…" + CentralWord + "…";
        }

        // An unmarked copy is kept so the marking can be undone below.
        strPhraseToDisplay = string.Copy(strFinal);

        // Marking is skipped for words of 29 characters or more, for text that already holds a
        // "|", and for text no longer than the word.
        if (CentralWord.Length < 29)
          if ((strFinal.IndexOf("|") == -1))
            if (CentralWord.Length < strFinal.Length)
            {
              if ((!string.IsNullOrEmpty(CentralWord)))
              {
                // Replace marks every occurrence. A word ending in a space gets the "{\b 1}"
                // marker in place of its closing bar, with the space dropped.
                if (CentralWord.Substring(CentralWord.Length - 1, 1) != " ")
                  strFinal = strFinal.Replace(CentralWord,
                    "|" + CentralWord + "|");
                else
                  strFinal = strFinal.Replace(CentralWord,
                    "|" + CentralWord.Substring(0, CentralWord.Length - 1) +
                    @"{\b 1}");
              }
              else
              {
                // An empty CentralWord marks the last word of the text instead; text that ends in
                // a space is left unmarked.
                lInStart = strFinal.LastIndexOf(" ");
                if (lInStart == -1)
                  strFinal = "|" + strFinal +
                             "|";
                else if (lInStart != strFinal.Length - 1)
                  strFinal = strFinal.Substring(0, lInStart + 1) + "|" +
                             strFinal.Substring(lInStart + 1, strFinal.Length - lInStart - 1) +
                             "|";
              }

              // More than two bars means more than one occurrence was marked, so the unmarked copy
              // is used instead. One occurrence gives three parts and is kept; two give five and
              // are undone.
              if (strFinal.Split('|').GetUpperBound(0) > 2)
                strFinal = strPhraseToDisplay;
            }

        logger.TraceLeave("InputSentenceText: {0} CentralWord: {1} strTextAround: {2}", strFinal, logWatch);
        return strFinal;
      }
      catch (Exception e)
      {
        logger.TraceLeave("InputSentenceText: {0} CentralWord: {1} strTextAround: {2}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Reads the first entry of a split result, cutting it at the "{\b 1}" marker that
    /// GetTextForListbox can write. A null or empty array gives an empty string.
    /// </summary>
    public static string GetStrFirstWordFromSplit(this string[] splits)
    {
      logger.TraceEnter("splits: {0}", splits);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        if (splits == null || splits.Length == 0)
        {
          logger.TraceLeave("splits: {0}", string.Empty, logWatch);
          return string.Empty;
        }
        // Ordinal search, so the marker is matched exactly regardless of culture.
        var position = splits[0].IndexOf("{\\b 1}", StringComparison.Ordinal);
        if (position == -1)
        {
          logger.TraceLeave("splits: {0}", splits[0], logWatch);
          return splits[0];
        }
        // With the marker after some text, only the text before it is returned.
        if (position > 0)
        {
          var output = splits[0].Substring(0, position);
          logger.TraceLeave("splits: {0}", output, logWatch);
          return output;
        }
        if (splits[0].Length > 1)
        {
          var output = splits[0].Substring(2, splits[0].Length - 2);
          logger.TraceLeave("splits: {0}", output, logWatch);
          return output;
        }
        if (splits.GetLength(0) > 0)
        {
          var output = splits[1];
          logger.TraceLeave("splits: {0}", output, logWatch);
          return output;
        }

        logger.TraceLeave("splits: {0}", splits[0], logWatch);
        return splits[0];
      }
      catch (Exception e)
      {
        logger.TraceLeave("splits: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Returns the first word-like run of characters: letters, digits, apostrophes, some character
    /// code ranges and an opening parenthesis at the start. Leading spaces and control characters
    /// are skipped. If the first visible character is none of these, that single character is
    /// returned instead. For example "  (abc) def" gives "(abc" and "--x" gives "-".
    /// </summary>
    public static string GetFirstWordLikeRange(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        // just pull first 'word' which can be single char
        var stringValue = string.Empty;
        var strPhrase = value;
        bool lFound = false;
        for (int lPos = 0, loopTo = strPhrase.Length; lPos < loopTo; lPos++)
        {
          bool bFound = false;
          char lChar = strPhrase[lPos];

          if (lChar.IsUppercase())
          {
            bFound = true;
          }
          else if (lChar.IsLowercase())
          {
            bFound = true;
          }
          else if (lChar.IsNumeric())
          {
            bFound = true;
          }
          else
          {
            var lCh = Convert.ToInt32(Convert.ToChar(strPhrase.Substring(lPos, 1)));
            // The two codes checked here are rejected before the wider ranges below, which would
            // otherwise accept them.
            if (lCh == 0xF7)  // CHAR_DIVISION_SIGN
              bFound = false;
            else if (lCh == 0x98) // CHAR_MALTESE_CROSS
              bFound = false;
            else if ((lCh >= 0x80 && lCh <= 0x9A) | (lCh >= 0xA0 && lCh <= 0xA5) |
                     (lCh >= 0xC0 && lCh <= 0xFF))
              bFound = true;
            else if (lCh == 0x28)  // CHAR_UPPER_LEFT_PARENTHESIS
            {
              // An opening parenthesis is accepted only before the run has started; one inside a
              // word ends the run.
              if (lFound)
              break;
              bFound = true;
            }
            else if (lCh == 0x2019) // CHAR_UPPER_SINGLE_QUOTE_RIGHT
              bFound = true;
            else if (lCh == 0x27) // CHAR_UPPER_APOSTROPHE
              bFound = true;
            else if (!lFound && lCh > 0x20) // CHAR_UPPER_SPACE
            {
              stringValue = strPhrase.Substring(lPos, 1);
              break;
            }
          }

          if (!lFound)
          {
            if (bFound) lFound = true;
          }
          if (lFound)
          {
            // After the run has started, the first character that is not word-like ends it; it is
            // not included.
            if (!bFound) break;
            stringValue += strPhrase.Substring(lPos, 1);
          }
        }
        logger.TraceLeave("value: {0}", stringValue, logWatch);
        return stringValue;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Starts from one more than the number of whitespace-separated pieces. Below five, each empty
    /// piece subtracts one and each character that is not a letter, digit or apostrophe adds one.
    /// For example "hello, world" gives 1 + 2 = 3, plus 1 for the comma, so 4. At five or more the
    /// value is returned without the per-character pass.
    /// </summary>
    public static int CountWordsLikeRangeUpToFive(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        var lWordCnt = 1;
        // An empty separator array makes Split break on whitespace, and adjacent spaces produce
        // empty pieces.
        var strCheck = value.Split(System.Array.Empty<char>());
        lWordCnt = lWordCnt + strCheck.Length;
        if (lWordCnt < 5)
        {
          for (int l1 = 0, loopTo = strCheck.Length - 1; l1 <= loopTo; l1++)
          {
            string strTmp = strCheck[l1];
            if (!string.IsNullOrEmpty(strTmp))
            {
              for (var l2 = 0; l2 < strTmp.Length; l2++)
              {
                char temp = strTmp[l2];
                if (!temp.IsEnglishLetter()
                    && !temp.IsForeignLetter()
                    && !temp.IsNumeric()
                    && !temp.IsRightSingleQuote()
                    && !temp.IsApostrophe())
                  lWordCnt++;
              }
            }
            else
            {
              lWordCnt -= 1;
            }
          }
        }
        logger.TraceLeave("value: {0}", lWordCnt, logWatch);
        return lWordCnt;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Classifies the last meaningful character of value. Scanning from the end, spaces, control
    /// characters and non-breaking spaces are skipped, and so are straight and curly closing double
    /// quotes and closing brackets. Any other character decides the code. For example "He said
    /// \"stop.\"" reaches the full stop and gives 2.
    /// </summary>
    public static int GetGatherPunctuationCode(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var lCode = 0;
        var bFound = false;
        var lCnt = value.Length;

        if (0 < lCnt)
          for (var lPos = lCnt - 1; lPos >= 0; lPos--)
          {
            int lCh = Convert.ToInt32(value[lPos]);

            // Only characters above space, other than the non-breaking space, can decide the
            // result.
            if (lCh > 0x20 && lCh != 0xA0) // CHAR_UPPER_NON_BREAKING_SPACE
            {
              if ((lCh >= 0x41 && lCh <= 0x5A) | (lCh >= 0x61 && lCh <= 0x7A) | (lCh >= 0x30 && lCh <= 0x39))
              {
                // A letter or digit ends the scan with code 0, except for a trailing 'd' or 'e'
                // that follows ’ within the last six characters. For example, "we’d" gives 8 and
                // "they’re" gives 10.
                if (lCh == 0x64 | lCh == 0x65)
                {
                  string strTemp = value.Trim();
                  // Only the last six characters of the trimmed text are searched, so a
                  // contraction earlier in the sentence does not count.
                  if (strTemp.Length >= 6) strTemp = strTemp.Substring(strTemp.Length - 6, 6);
                  if (strTemp.IndexOf("’d") > -1) lCode = 8;
                  else if (strTemp.IndexOf("’re") > -1) lCode = 10;
                  else
                    lCode = 0;
                }
                else
                {
                  lCode = 0;
                }

                bFound = true;
                break;
              }

              switch (lCh)
              {
                case 0x2E:
                  lCode = 2;
                  bFound = true;
                  break;
                case 0x3F:
                  lCode = 3;
                  bFound = true;
                  break;
                case 0x21:
                  lCode = 4;
                  bFound = true;
                  break;
                case 0x3A:
                  lCode = 5;
                  bFound = true;
                  break;
                case 0x2013:
                case 0x2D:
                  lCode = 5;
                  bFound = true;
                  break;
                case 0x3B:
                  lCode = 7;
                  bFound = true;
                  break;
                case 0x2C:
                  lCode = 9;
                  bFound = true;
                  break;
                case 0x2026:
                  lCode = 3;
                  bFound = true;
                  break;
                // Closing quotes and brackets leave bFound false, so the scan moves left to the
                // punctuation inside them.
                case 0x22:
                  break;
                case 0x29:
                  break;
                case 0x5D:
                  break;
                case 0x201D:
                  break;
                default:
                  lCode = 0;
                  bFound = true;
                  break;
              }

              if (bFound) break;
            }
          }

        // Code 0 (letters, digits, other symbols) and empty or all-blank input all become 11, so
        // the caller never receives 0.
        if (lCode == 0) lCode = 11;
        logger.TraceLeave("value: {0}", lCode, logWatch);
        return lCode;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Classifies a list item by length: null or empty gives Short, up to three whitespace pieces
    /// gives VeryShort, and more than one sentence with more than 80 characters gives Long;
    /// anything else is Short.
    /// </summary>
    public static GlobalVars.ListSize GetListSize(string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {

        switch (value)
        {
          case null:
            var output1 = GlobalVars.ListSize.Short;
            logger.TraceLeave("value: {0}", output1, logWatch);
            return output1;
          case "":
            var output2 = GlobalVars.ListSize.Short;
            logger.TraceLeave("value: {0}", output2, logWatch);
            return output2;
        }

        var strPhrase = value;
        // Split() counts empty pieces between repeated spaces, so "a  b" counts as three words.
        if (value.Split().Length <= 3)
        {
          var output3 = GlobalVars.ListSize.VeryShort;
          logger.TraceLeave("value: {0}", output3, logWatch);
          return output3;
        }
        var sentences = SplitSentences(strPhrase);
        if (sentences.Count > 1 && strPhrase.Length > 80)
        {
          var output4 = GlobalVars.ListSize.Long;
          logger.TraceLeave("value: {0}", output4, logWatch);
          return output4;
        }
        var output5 = GlobalVars.ListSize.Short;
        logger.TraceLeave("value: {0}", output5, logWatch);
        return output5;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Scores paragraph size from 0 to 3: one point for two or more sentences and two points for 40
    /// or more words. A paragraph of 100 words or more skips the sentence scan and scores 3.
    /// </summary>
    public static int GetParaSize(string value, int lngWordsInPara = 0)
    {
      logger.TraceEnter("value: {0} lngWordsInPara: {1}", value, lngWordsInPara);
      var logWatch = Stopwatch.GetTimestamp();

      try
      {
        var lSentences = 0;
        var lVariance = 0;
        // A positive lngWordsInPara is used as the word count as given; otherwise the words come
        // from a whitespace split.
        if (lngWordsInPara > 0)
          lVariance = lngWordsInPara;
        else
          lVariance = value.Split().GetLength(0);
        var lNo = value.Length;
        var strRemainder = string.Copy(value);
        var lCountChars = 0;
        if (lVariance < 100)
        {
          for (var lCountx = 0; lCountx < lNo; lCountx++)
          {
            // Each step finds the nearest space, full stop or question mark in the unread text. A
            // missing full stop or question mark is set to 1000 so it loses, but a missing space
            // stays -1 and wins, which ends the scan.
            var lTempFile1 = strRemainder.IndexOf(" ");
            var lTempFile2 = strRemainder.IndexOf(".");
            var lTempFile3 = strRemainder.IndexOf("?");
            if (lTempFile2 == -1) lTempFile2 = 1000;
            if (lTempFile3 == -1) lTempFile3 = 1000;

            int lFoundPos;
            if (lTempFile1 < lTempFile2)
              if (lTempFile1 < lTempFile3)
                lFoundPos = lTempFile1;
              else
                lFoundPos = lTempFile3;
            else if (lTempFile2 < lTempFile3)
              lFoundPos = lTempFile2;
            else
              lFoundPos = lTempFile3;

            if (lFoundPos != -1)
            {
              // A separator in the last three characters ends the scan, counting one more sentence
              // only if it is more than ten characters in.
              if (lFoundPos >= strRemainder.Length - 3)
              {
                if (lFoundPos > 10) lSentences += 1;
                break;
              }
              else
              {
                // After a long token, a separator followed by a character that is not a letter or
                // digit counts as a sentence break; otherwise the characters carry over in
                // lCountChars.
                if (lFoundPos > 10)
                {
                  var l = strRemainder[lFoundPos + 1];

                  var bTemp = !l.IsUppercase() && !l.IsLowercase() && !l.IsNumeric() && !l.IsForeignLetter();

                  strRemainder = strRemainder.Substring(lFoundPos + 1, strRemainder.Length - (lFoundPos + 1));
                  if (bTemp)
                  {
                    lCountChars = 0;
                    lSentences += 1;
                  }
                  else
                  {
                    lCountChars += lFoundPos;
                  }

                  // Scanning stops early because only reaching two sentences changes the result.
                  if (lSentences > 2) break;
                }
                else
                {
                  var l = strRemainder[lFoundPos + 1];

                  var bTemp = !l.IsUppercase() && !l.IsLowercase() && !l.IsNumeric() && !l.IsForeignLetter();
                  strRemainder = strRemainder.Substring(lFoundPos + 1, strRemainder.Length - (lFoundPos + 1));
                  // After a short token, a break counts only when more than ten characters have
                  // built up since the previous break, so breaks after initials and abbreviations
                  // are mostly ignored.
                  if (!bTemp)
                  {
                    lCountChars += lFoundPos;
                  }
                  else if (lFoundPos > 1 & (lCountChars + lFoundPos) > 10)
                  {
                    lSentences += 1;
                    if (lSentences > 1) break;
                    lCountChars = 0;
                  }
                }
              }
            }
            else
            {
              // With no separator left, the rest counts as one more sentence only when at least
              // one break was already found and more than ten characters remain.
              if (lSentences != 0 & strRemainder.Length > 10) lSentences += 1;
              break;
            }
          }
        }
        else
        {
          lSentences = 3;
        }

        var lTempFilewt = 0;
        if (lSentences >= 2)
          lTempFilewt = 1;
        var ln = 0;
        if (lVariance >= 40)
          ln = 2;

        var l6 = lTempFilewt + ln;
        logger.TraceLeave("value: {0} lngWordsInPara: {1}", l6, logWatch);
        return l6;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0} lngWordsInPara: {1}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Moves exception markers typed into the comment field into the exception field. A comment
    /// starting with "&gt;&gt;", "&gt;" or "&lt;" moves over whole, replacing the exception text,
    /// and leaves an empty comment. Otherwise the tail from a later marker is cut off. For example
    /// "abc&lt;d&gt;&gt;e" gives comment "abc" and exception "&lt;d&gt;&gt;e". Null or empty
    /// comment text returns both values unchanged.
    /// </summary>
    public static (string comment, string exceptFor) GetCommentAndException(string commentText, string exceptForText)
    {
      logger.TraceEnter("commentText: {0} exceptForText: {1}", commentText, exceptForText);
      var logWatch = Stopwatch.GetTimestamp();

      // in comment field? Need to move to exception field
      // OR anything before that into the exception field or vice versa
      try
      {
        if ((!String.IsNullOrEmpty(commentText)))
        {
          var strTmp = commentText;
          if (strTmp.IndexOf(">>") == 0)
          {
            exceptForText = commentText;
            strTmp = string.Empty;
          }
          else if (strTmp.IndexOf(">") == 0)
          {
            exceptForText = commentText;
            strTmp = string.Empty;
          }
          else if (strTmp.IndexOf("<") == 0)
          {
            exceptForText = commentText;
            strTmp = string.Empty;
          }
          else
          {
            // A ">>" tail replaces the incoming exception text, while the "<" and ">" tails found
            // after it are put in front of what is there, so the markers keep their original
            // order.
            var lTempFile = strTmp.IndexOf(">>");
            if (lTempFile > 0)
            {
              exceptForText = strTmp.Substring(lTempFile, strTmp.Length - lTempFile);
              strTmp = strTmp.Substring(0, lTempFile);
            }

            lTempFile = strTmp.IndexOf("<");
            if (lTempFile > 0)
            {
              exceptForText = strTmp.Substring(lTempFile, strTmp.Length - lTempFile) + exceptForText;
              strTmp = strTmp.Substring(0, lTempFile);
            }

            lTempFile = strTmp.IndexOf(">");
            if (lTempFile > 0)
            {
              exceptForText = strTmp.Substring(lTempFile, strTmp.Length - lTempFile) + exceptForText;
              strTmp = strTmp.Substring(0, lTempFile);
            }
          }
          commentText = strTmp;
        }
        var output = (commentText, exceptForText);
        logger.TraceLeave("commentText: {0} exceptForText: {1}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("commentText: {0} exceptForText: {1}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    /// <summary>
    /// Compares with full stops removed from both sides, so "U.S.A. policy" contains "USA".
    /// String.Contains compares ordinally, so case must match.
    /// </summary>
    public static bool ContainsTerm(string x, string y)
    {
      logger.TraceEnter("x: {0} y: {1}", x, y);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var output = StripTerm(x).Contains(StripTerm(y));
        logger.TraceLeave("x: {0} y: {1}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("x: {0} y: {1}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    public static string StripTerm(string x)
    {
      logger.TraceEnter("x: {0}", x);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var output = x.Replace(".", string.Empty);
        logger.TraceLeave("x: {0}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("x: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    #region SimType Extensions

    /// <summary>
    /// Guid.TryParse returns false for null or malformed text instead of throwing.
    /// </summary>
    public static bool IsGuid(this string value)
    {
      logger.TraceEnter("value: {0}", value);
      var logWatch = Stopwatch.GetTimestamp();
      try
      {
        var output = Guid.TryParse(value, out _);
        logger.TraceLeave("value: {0}", output, logWatch);
        return output;
      }
      catch (Exception e)
      {
        logger.TraceLeave("value: {0}", exception: e, functionEnterTime: logWatch);
        throw;
      }
    }

    #endregion
  }
}
