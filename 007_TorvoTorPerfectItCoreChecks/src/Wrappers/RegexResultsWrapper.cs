/*
 * Turns the matches of one legacy check's regular expression over a draft into counts and
 * locations on an existing list of issues. PopulateIssues builds the regex from the check's result
 * arrays or from its own pattern and runs it over the draft text. For each match it finds the
 * paragraph, then picks the issue and group (main, reverse or extra) through GetRegexResultOrder
 * and BreakReverseEarly. The check type's own test object filters the match before and after
 * grouping. Matches that survive are widened to their sentence and recorded through GetLocation
 * and SaveIssueLocation. The issues passed in are changed in place and the same list is returned,
 * while the serverCheck flags and addValue carry state from one match to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Wrappers
{
  /// <summary>
  /// Static helpers with no fields of their own; all state lives in the TestData, draft and issue
  /// objects passed in, which PopulateIssues changes.
  /// </summary>
  [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "There are resources that require second parameter to be true.")]
  [SuppressMessage("Style", "IDE0019:Use pattern matching", Justification = "Not suitable solution")]
  public static class RegexResultsWrapper
  {
    /// <summary>
    /// Fills in search counts, flags and locations on the given issues from one check's regex
    /// results and returns that same list; when either result array is null or has no rows, or no
    /// regex can be built, the list comes back untouched.
    /// </summary>
    [Obsolete("This wrapper should only be used for converting legacy PerfectIt Check results")]
    public static List<Issue> PopulateIssues(
      ILoggerService logger,
      bool includeEditorialCommentsRegex,
      IDraftData draft,
      TestData testResult,
      List<Issue> issues)
    {
      if ((testResult.arrResultsCount?.GetLength(0) ?? 0) <= 0 ||
          (testResult.arrResultsString?.GetLength(0) ?? 0) <= 0)
      {
        return issues;
      }

      var reverseExists = testResult.TestType.ReverseExists();
      // The result count from the delimited form of the result strings feeds both the pattern
      // builder and, later, the grouping step in GetRegexResultOrder.
      var (_, myArrResultsString, myArrResultsCount) =
        SearchFunctions.Delimited(testResult.TestType, testResult.arrResultsString);

      //Get the expression
      var (sOk, sRequiredPattern) = SearchFunctions.GetRegexString(
        testResult.TestType,
        reverseExists,
        testResult.arrResultsString,
        myArrResultsString,
        myArrResultsCount,
        testResult.RegexPattern);

      // A complete pattern (not an open list ending in "|") is searched as the check gives it, as
      // GetRangeArrays searches it; GetRegexString completes only the open lists.
      if (!string.IsNullOrEmpty(testResult.RegexPattern) && !testResult.RegexPattern.EndsWith("|"))
      {
        // A leading "|" (the acronyms' "|NASA|Nasa") is dropped, as CreateRegexPattern drops it.
        (sOk, sRequiredPattern) = (true, testResult.RegexPattern.StartsWith("|") ? testResult.RegexPattern.Substring(1) : testResult.RegexPattern);
      }

      if (!sOk)
      {
        return issues;
      }

      // bCaseSensitive keeps the type's own setting even where the regex is rebuilt below, because
      // it is stored later in each issue's MatchingCase.
      var bCaseSensitive = testResult.TestType.CaseSensitive();
      var oRegEx = new Regex(sRequiredPattern, bCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);

      switch ((int)testResult.TestType.Id)
      {
        // Types 21 and 29 always match case-sensitively, whatever CaseSensitive() reports; type 35
        // is always treated as having a reverse form, which is passed on to GetRegexResultOrder.
        case 21:
        case 29:
          oRegEx = new Regex(sRequiredPattern);
          break;

        case 35:
          reverseExists = true;
          break;
      }

      //Execute
      var matches = draft.Text.GetRegexMatches(
        (int)testResult.TestType.Id == 13,
        oRegEx);
      // These flags are declared outside the loop, so a value set for one match, for example by
      // the international or preferred spelling branches, stays in place for later matches unless
      // a branch sets it again.
      var (checkBeforeForTextInit, checkAfterForTextInit, allowApostropheOrSInit) =
            SearchFunctions.BeforeAndAfter(testResult.TestType, true);

      // One flag per issue, indexed by itemResult and handed by ref to the after-group filter, so
      // that filter can keep what it learned about an issue across matches; addValue is carried
      // across matches the same way.
      bool[] serverCheck = new bool[issues.Count];
      var addValue = string.Empty;

      foreach (Match pattern in matches)
      {
        // A match whose index falls outside every known paragraph is dropped without being
        // counted.
        var paragraphInfo = draft.ParagraphInfo.GetParagraphByIndex(pattern.Index);
        if (paragraphInfo == null)
        {
          continue;
        }

        var searchType = LocationTypes.None;
        bool inMainRegions = true;
        var (objectText, objectTextUCase) =
          SearchFunctions.GetTester(testResult.TestType, pattern.Value);

        var isReference = false;
        // Offsets from here on are relative to the paragraph: a match at draft index 120 in a
        // paragraph starting at 100 gives resultIndex 20, and StartIndex is added back before the
        // sentence is expanded.
        var resultIndex = pattern.Index - paragraphInfo.StartIndex;
        var paragraphText = draft.GatherResults.arrParagraphStrings[paragraphInfo.Id];
        var nextParagraphText = draft.GatherResults.arrParagraphStrings.ElementAtOrDefault(
          paragraphInfo.Id + 1);
        // Matches in tables or in paragraphs flagged in ParasToRemoveForRefs are still counted
        // below but get no location.
        if (paragraphInfo.ParagraphType.IsTable())
        {
          isReference = true;
        }
        else if (draft.SectionsData.ParasToRemoveForRefs != null &&
                 draft.SectionsData.ParasToRemoveForRefs[paragraphInfo.Id])
        {
          isReference = true;
        }

        var serverRangeBuilder = new ServerRangeBuilder(
          resultIndex, paragraphText, objectText);

        var debugInfo = new StringCheckingService(serverRangeBuilder);
        if (!isReference)
        {
          // For types 1, 2, 9, 12 and 35 a match inside a URL or e-mail address is treated the
          // same way.
          switch ((int)testResult.TestType.Id)
          {
            case 1:
            case 2:
            case 9:
            case 12:
            case 35:
              if (debugInfo.InAUrlOrEmail())
              {
                isReference = true;
              }

              break;
          }
        }

        // The type's own test can also mark the match, and can move or resize the range in
        // serverRangeBuilder through the ref parameter; it is given the upper-case text.
        if (FilterLocationBeforeGroup(
              testResult, pattern, objectTextUCase, paragraphInfo, paragraphText, ref serverRangeBuilder))
        {
          isReference = true;
        }

        var itemResult = 0;
        if ((int)testResult.TestType.Id == 14)
        {
          // For type 14 the group is the last issue whose upper-cased MainTextFound contains the
          // match, and its ClassificationOfType becomes the index; if none does, itemResult stays
          // 0 and searchType stays None, which counts the match as reverse below.
          foreach (var candidate in
                   issues.Where(other => other.MainTextFound.ToUpper().Contains(objectTextUCase)))
          {
            itemResult = candidate.ClassificationOfType;
            searchType = LocationTypes.Main;
          }
        }
        else
        {
          itemResult = GetRegexResultOrder(
            logger,
            testResult,
            issues,
            reverseExists,
            inMainRegions,
            includeEditorialCommentsRegex,
            objectText,
            objectTextUCase,
            myArrResultsCount,
            ref searchType);
        }

        // Abbreviation in two forms keeps its two forms apart by exact text, as GetRangeArrays does:
        // the group compares in upper case, so a match written as the other form is the reverse.
        if (testResult.TestType == CheckTypes.AbbrevInTwoForms && searchType == LocationTypes.Main &&
            objectText == issues[itemResult].ReverseTextFound)
        {
          searchType = LocationTypes.Reverse;
        }

        if (testResult.TestType == CheckTypes.IntlSpelling)
        {
          // Column 2 of the result counts for this item decides whether international spelling
          // checks text on both sides; any other value restores the type's defaults from
          // BeforeAndAfter.
          if (testResult.arrResultsCount[itemResult, 2] == 14)
          {
            checkBeforeForTextInit = true;
            checkAfterForTextInit = true;
          }
          else
          {
            (checkBeforeForTextInit, checkAfterForTextInit, _) =
              SearchFunctions.BeforeAndAfter(testResult.TestType, true);
          }
        }

        if (testResult.TestType == CheckTypes.Superscript)
        {
          // Superscript skips the before-text check when the matched text starts with ∧;
          // Substring(0, 1) needs a non-empty match.
          checkBeforeForTextInit = objectText.Substring(0, 1) != "∧";
        }
        else if (testResult.TestType == CheckTypes.StylePoints)
        {
          checkBeforeForTextInit = itemResult != (int)StyleTypes.QuotesWithPunctuation &&
                                   itemResult != (int)StyleTypes.SpacingAroundDashes &&
                                   itemResult != (int)StyleTypes.ConvertHyphenToEnDash;
        }

        // Preferred spelling checks after the text only when the built pattern holds the
        // lower-cased match followed by the literal sequence \b[^\*].
        if (checkBeforeForTextInit &&
            testResult.TestType == CheckTypes.PreferredSpelling)
        {
          var testString = sRequiredPattern.ToLower();
          var objectTextLC = pattern.Value.ToLower();
          checkAfterForTextInit = testString.IndexOf(objectTextLC + "\\b[^\\*]") != -1;
        }

        // Style points carry the style type in itemResult, so their issue is looked up by
        // ClassificationOfType and may be missing, in which case the match is skipped; every other
        // type indexes the list directly.
        var issue = testResult.TestType == CheckTypes.StylePoints
          ? issues.Find(other => other.ClassificationOfType == itemResult)
          : issues[itemResult];

        if (issue == null)
        {
          continue;
        }

        // Counts go up before the reference check, so matches in tables, references or URLs still
        // advance the search order numbers that are later stored on locations.
        if (searchType == LocationTypes.Main)
        {
          issue.MainSearchCount++;
        }
        else
        {
          issue.ReverseSearchCount++;
        }

        if (isReference)
        {
          continue;
        }

        // The short-circuit order matters: StylePoints, or an itemResult past the end of
        // serverCheck, skips the after-group filter, which also keeps serverCheck[itemResult] from
        // being read out of range; a true result from the filter drops the match.
        if (testResult.TestType == CheckTypes.StylePoints ||
            itemResult >= serverCheck.Length ||
            !RegexResultsWrapper.FilterLocationAfterGroup(
              testResult, ref issue, pattern, itemResult, objectText, objectTextUCase, paragraphInfo,
              paragraphText, debugInfo, ref serverRangeBuilder, ref searchType,
              ref serverCheck[itemResult], ref addValue, nextParagraphText))
        {
          // A match that falls inside the issue's ExceptForText is dropped after it has been
          // counted.
          if (debugInfo.InExceptForText(issue.ExceptForText, (int)testResult.TestType.Id))
          {
            continue;
          }

          issue.CheckBeforeForText = checkBeforeForTextInit;
          issue.CheckAfterForText = checkAfterForTextInit;
          issue.MatchingCase = bCaseSensitive;
          issue.AllowApostropheOrS = allowApostropheOrSInit;
          // This flag only changes how SaveIssueLocation builds the preview. The sentence is found
          // from the absolute draft offset; if none is found the issue is left as it is, and
          // because SaveIssueLocation changes the issue object itself, the list sees every change.
          var isOpenBrackets = issue.TestType == CheckTypes.OpenBrackets;

          //Create location
          issue = draft.Text.ExpandToSentence(paragraphInfo.StartIndex + serverRangeBuilder.rangeStartIndex,
                                              serverRangeBuilder.rangeText.Length)
                            .Bind(
                              sentence => GetLocation(paragraphInfo, serverRangeBuilder, sentence))
                            .Bind(
                              location => SaveIssueLocation(
                                testResult, searchType, issue, isOpenBrackets, location))
                            .IfNone(issue);
        }
      }

      // The same list that came in, now carrying updated counts, flags and locations.
      return issues;
    }

    /// <summary>
    /// Sets the location's preview text and files the location in the list that matches searchType,
    /// returning the changed issue; main-side locations go in only when ValidMainLocation accepts
    /// them, and a searchType of None adds nothing.
    /// </summary>
    private static Option<Issue> SaveIssueLocation(
      TestData testResult,
      LocationTypes searchType,
      Issue itemResult,
      bool isOpenBrackets,
      Location location)
    {
      // Abbreviations without definitions take their text from the found range itself, so both the
      // issue's main text field and its upper-case text field get the original text, not an
      // upper-cased one.
      if (testResult.TestType == CheckTypes.AbbrevWithoutDefinitions)
      {
        itemResult.MainTextFound = location.OriginalText;
        itemResult.MainTextFoundUCase = location.OriginalText;

        location.TextDescription = location.OriginalText;

        itemResult.AbbreviationText = location.OriginalText;
      }
      else
      {
        // The preview length is 35; ellipsis checks build their preview from the sentence range
        // with their own helper.
        location.TextDescription = testResult.TestType == Ellipses.CheckType
          ? Ellipses.GetPreviewText(
            location.Sentence.Text,
            location.Sentence.RangeStart,
            location.Sentence.RangeEnd,
            35,
            "...",
            location.OriginalText,
            location.Sentence.SentenceStart)
          : location.Sentence.GetPreviewText(
            35,
            isOpenBrackets);
      }

      // Editorial comments and abbreviations without definitions always go to the main list,
      // whatever group the match fell in.
      if (searchType == LocationTypes.Main || testResult.TestType == CheckTypes.EditorialComments ||
          testResult.TestType == CheckTypes.AbbrevWithoutDefinitions)
      {
        location.SearchOrderNumber = itemResult.MainSearchCount;
        if (itemResult.ValidMainLocation(location))
        {
          itemResult.MainLocations.Add(location);
        }
      }
      else if (searchType == LocationTypes.Reverse)
      {
        location.SearchOrderNumber = itemResult.ReverseSearchCount;
        itemResult.ReverseLocations.Add(location);
      }
      else if (searchType == LocationTypes.ExtraMain)
      {
        // Extra locations are added separately to Normal locations
        itemResult.ExtraMainLocations.Add(location);
        // For these two types an extra-main match is listed on both the main and the reverse extra
        // sides; extra entries get no search order number.
        if (testResult.TestType == CheckTypes.AbbrevWithTwoDefinitions ||
            testResult.TestType == Ellipses.CheckType)
        {
          itemResult.ExtraReverseLocations.Add(location.DeepCopy());
        }
      }
      else if (searchType == LocationTypes.ExtraReverse)
      {
        itemResult.ExtraReverseLocations.Add(location);
      }

      return itemResult;
    }

    /// <summary>
    /// Always yields a location holding the range text, its upper-case form, the sentence found for
    /// it and the paragraph id.
    /// </summary>
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "ignore")]
    private static Option<Location> GetLocation(
      ParagraphInfo paragraphInfo,
      ServerRangeBuilder serverRangeBuilder,
      Sentence sentence) =>
      new Location
      {
        OriginalText = serverRangeBuilder.rangeText,
        OriginalTextUCase = serverRangeBuilder.rangeText.ToUpper(),

        Sentence        = sentence,
        ParagraphNumber = paragraphInfo.Id,
      };


    /// <summary>
    /// Picks the issue index for a match and sets searchType to Main, to Reverse or, for ellipses
    /// only, to ExtraMain, leaving the incoming value otherwise; it expects a non-empty issues
    /// list, since it reads issues[itemResult] and, for ellipses, issues[0].
    /// </summary>
    private static int GetRegexResultOrder(
      ILoggerService logger,
      TestData testResult,
      List<Issue> issues,
      bool reverseExists,
      bool inMainRegions,
      bool includeEditorialCommentsRegex,
      string objectText,
      string objectTextUCase,
      int myArrResultsCount,
      ref LocationTypes searchType)
    {
      // The first issue that mentions the text decides, through its DescriptionOfAnswers, whether
      // the numbers-in-sentences settings turn the reverse form on or off; a bespoke first
      // ellipsis issue never has one.
      var itemResult = BreakReverseEarly(issues, objectText);

      reverseExists = MainOrReverseHelpers.DoesReverseExistForNumbersInSentences(
        testResult.StyleResults.Settings,
        issues[itemResult].DescriptionOfAnswers,
        reverseExists);
      if (testResult.TestType == Ellipses.CheckType &&
          issues[0].Bespoke)
      {
        reverseExists = false;
      }

      var inMain = searchType == LocationTypes.Main;
      var inReverse = searchType == LocationTypes.Reverse;

      // The grouping helper returns the index and sets inMain, inReverse and inMainRegions by ref.
      var newResult = SearchFunctions.GetTextResultErrorGroup(
        issues,
        objectTextUCase,
        myArrResultsCount,
        reverseExists,
        ref inMain,
        ref inReverse,
        ref inMainRegions);

      if (inMain)
      {
        searchType = LocationTypes.Main;
      }
      else if (inReverse)
      {
        searchType = LocationTypes.Reverse;
      }

      if (!inMain && !inReverse && testResult.TestType == Ellipses.CheckType)
      {
        searchType = LocationTypes.ExtraMain;
      }

      // The non-short-circuit & evaluates all four tests. A match in no group, with index 0, is
      // logged as not found, except for abbreviations used before definition and hyphenation
      // checks. Editorial comments and abbreviations without definitions are logged only when
      // includeEditorialCommentsRegex is set, and every path returns newResult.
      if (newResult == 0 &
          inMainRegions &
          searchType != LocationTypes.Main &
          searchType != LocationTypes.Reverse)
      {
        if (includeEditorialCommentsRegex ||
            (testResult.TestType != CheckTypes.EditorialComments &&
             testResult.TestType != CheckTypes.AbbrevWithoutDefinitions))
        {
          inMainRegions = false;
          if (testResult.TestType == CheckTypes.AbbrevUsedBeforeDefinition)
          {
            if (objectText == objectText.ToLower())
            {
              inMainRegions = false;
              return newResult;
            }
          }
          else if (testResult.TestType != CheckTypes.HyphenationSpaces &&
                   testResult.TestType != CheckTypes.HyphenationWords)
          {
            var strDebug = string.Format(
              Constants.PERFECTIT_MSG_ERROR_GEN1b, testResult.TestType.DisplayName);
            strDebug += ":\n" + objectText + " - Not found";
            logger.LogDebug(strDebug);
            return newResult;
          }
        }
      }

      return newResult;
    }

    /// <summary>
    /// Returns the index of the first issue whose main or reverse text contains the match, compared
    /// case-sensitively, or 0 when none does or the list is empty; with "NASA" found only in
    /// issues[2], the result is 2.
    /// </summary>
    private static int BreakReverseEarly(
      List<Issue> issues,
      string objectText)
    {
      var result = 0;

      for (var counter = 0; counter < issues.Count; counter++)
      {
        if (issues[counter].MainTextFound.Contains(objectText) ||
            issues[counter].ReverseTextFound.Contains(objectText))
        {
          result = counter;
          break;
        }
      }

      return result;
    }

    /// <summary>
    /// Hands the match to the test object registered for the check type, or to an UnimplimentedTest
    /// when there is none; a true result marks the match as a reference, counted but not located.
    /// </summary>
    private static bool FilterLocationBeforeGroup(
      TestData testResult,
      Match oMatch,
      string objectText,
      ParagraphInfo oParagraph,
      string paragraphText,
      ref ServerRangeBuilder serverRangeBuilder) =>
      testResult.TestType.GetPerfectItTest()
                .IfNone(new UnimplimentedTest(testResult.TestType))
                .FilterLocationBeforeGroup(
                  testResult,
                  oMatch,
                  objectText,
                  oParagraph,
                  paragraphText,
                  ref serverRangeBuilder);

    /// <summary>
    /// The same dispatch after grouping; the test can replace the issue, the range, searchType, its
    /// serverCheck flag and addValue through ref parameters, and a true result drops the match.
    /// </summary>
    private static bool FilterLocationAfterGroup(
      TestData testResult,
      ref Issue issue,
      Match oMatch,
      int itemResult,
      string objectText,
      string objectTextUCase,
      ParagraphInfo oParagraph,
      string paragraphText,
      IStringCheckingService debugInfo,
      ref ServerRangeBuilder serverRangeBuilder,
      ref LocationTypes searchType,
      ref bool serverCheck,
      ref string addValue,
      string nextParagraphText) =>
      testResult.TestType.GetPerfectItTest()
                .IfNone(new UnimplimentedTest(testResult.TestType))
                .FilterLocationAfterGroup(
                  testResult,
                  ref issue,
                  oMatch,
                  itemResult,
                  objectText,
                  objectTextUCase,
                  oParagraph,
                  paragraphText,
                  debugInfo,
                  ref serverRangeBuilder,
                  ref searchType,
                  ref serverCheck,
                  ref addValue);
  }
}
