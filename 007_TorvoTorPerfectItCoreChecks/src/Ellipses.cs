using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks
{
  public partial class Ellipses : PerfectItTest
  {
      public Ellipses() : base(_typeElipsis) { }

    #region Private Fields
    private static readonly CheckType _typeElipsis;
    private static LoggerAdapter logr;
    #endregion Private Fields

    /// <summary>
    /// The properties related to this PerfectIt test.  This is used for the user inteface and in constructing regular expressions.
    /// </summary>
    /// <seealso cref="T:TorvoTor.PerfectIt.DataTypes.Checks.CheckType" />
    static Ellipses()
    {
      logr = LogManagerAdapter.GetLogger(typeof(Ellipses));

      CheckId checkId = new CheckId(43);
      Option<CheckId> oldCheckId = Option<CheckId>.None;
      int checkTypeId = 43;
      CheckName checkName = new CheckName("Ellipses");
      CheckDisplayName displayName = new CheckDisplayName("Ellipses");
      string icon = string.Empty;
      int weight = 5;
      CheckCategory category = CheckCategories.Formats; //Type of PerfectIt check this data represents.
      CheckDescription description = CheckDescription.New(Resources.ElipsesCheckDescription, Resources.ElipsesCheckDescription, Resources.ElipsesCheckFixLabel,
        Resources.ElipsesCheckFixLabel);
      string helpUrl = Resources.ElipsisCheckHelpUrl;
      string incorrectItemsSingularName = Resources.EllipsesSingularName;
      string incorrectItemsPluralName = Resources.EllipsesPluralName;
      string optResKey = string.Empty;
      string optionResPkg = string.Empty;
      string fixText = Resources.ElipsesCheckFixLabel;
      string shortDescription = string.Empty;
      Lst<CheckOptionType> optionType = CheckOptionTypes.EllipsesStyleOptions;
      Lst<CheckPreferenceType> preferenceType = CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences;
      bool hasAdvancedOptions = false;
      bool supportsBespokePreferences = true;
      bool expertTest = true;
      bool showCheckMarkInBulletList = true;

      // The check description is built once per process in the static constructor and shared by
      // every instance through CheckType.
      _typeElipsis = new CheckType(checkId, oldCheckId, checkTypeId, checkName, displayName, icon, weight, description,
        category, helpUrl, incorrectItemsSingularName, incorrectItemsPluralName,
        optResKey, optionResPkg, fixText, shortDescription, optionType, preferenceType,
        hasAdvancedOptions, supportsBespokePreferences, expertTest, showCheckMarkInBulletList);
    }

    /// <summary>
    /// The properties related to this PerfectIt test.  This is used for the user inteface and in constructing regular expressions.
    /// </summary>
    /// <seealso cref="T:TorvoTor.PerfectIt.DataTypes.Checks.CheckType" />
    public static CheckType CheckType => _typeElipsis;

    #region IPerfectItTest Members

    public TestData StartTest(GatherData gatherData, TestData testData)
    {
      logr.TraceEnter(nameof(StartTest), new Tuple<string, string>[] {}, new[] { nameof(gatherData), nameof(testData) }, new object[] { gatherData, testData });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      TestData result;
      try
      {
        // These 2x2 and 1x1 arrays are only placeholders. GetInitialList replaces them whenever
        // the text is not blank.
        const int number_options = 2; //Only two cases, 0 or 1
        int[,] numberOfMatchesStatistics = new int[number_options,number_options];
        string[,] twoDimensionalStringResults = new string[1, 1];
        StyleData = testData.StyleResults;
        // StyleData must be set before this call, because GetInitialList reads the tip,
        // explanation and preference from it.
        testData.RegexPattern = GetInitialList(ref twoDimensionalStringResults, ref numberOfMatchesStatistics);
        testData.arrResultsString = twoDimensionalStringResults;
        testData.arrResultsCount = numberOfMatchesStatistics;
      
        result = testData.Sanitize();
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(StartTest), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(StartTest), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
      return result;
    }

    /// <summary>
    /// Gets a set of string which are used to construct the regular expression that performs the PerfectIt check.
    /// An overload of this function can also return the match results in an array.  It is important that the regular expression
    /// match group indices and the string arrays indices are the same.
    ///
    /// The string array gives the four strings (see remarks) for each match found              
    /// </summary>
    /// <param name="arrString">A two-dimensional array of strings which is used to output each match found.</param>
    /// <param name="arrInt">A two-dimensional array of integers which is used to put statistics about each match found.</param>
    /// <returns></returns>
    /// <remarks>These strings are formatted as follows:
    /// 
    /// strTipToShow, strExplainLink, strPreference, '|', strMatchTestString
    /// 
    /// Multiple set of strings are concatenated with the '¡' delimeter.
    /// 
    /// This function also outputs a two dimensional array of integers for each match found
    ///  </remarks>
    public string GetInitialList(ref string[,] arrString, ref int[,] arrInt)
    {
      logr.TraceEnter(nameof(GetInitialList), new Tuple<string, string>[] {}, new[] { nameof(arrString), nameof(arrInt) }, new object[] { arrString, arrInt });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string result;
      try
      {
        string strTipToShow = StyleData.GetStyleTip("Ellipses");
        string strExplainLink = StyleData.GetDetailedExplanation("Ellipses");
        string strCommand = String.Empty;
        string strPreference = StyleData.GetPreferenceString("Ellipses");

        // For blank input the arrays passed in are returned as they came and the pattern is empty.
        if (InputText.IsBlank())
        {
          result = string.Empty;
        }
        else
        {
          // An empty preference is treated the same as option group 0, the consistency check.
          if (strPreference == Configuration.CheckOptionTypes.EllipsesStyleOptions[0].Preferences[0].Value.Value || strPreference == string.Empty)
          {
            // first get consistency results
            var matches = EllipsesConsistency.GetConsistencyRegexMatches(InputText);
            var organised = EllipsesConsistency.OrganiseConsistencyResults(matches);
            (strCommand, arrString, arrInt) = EllipsesConsistency.UpdateConsistencyResults(organised, StyleData, String.Join("|", matches));
          }

          // Option group 1 checks against non-breaking-space ellipses and group 2 against the '…'
          // symbol. Each branch replaces all three outputs.
          if (strPreference == Configuration.CheckOptionTypes.EllipsesStyleOptions[0].Preferences[1].Value.Value)
          {
            (strCommand, arrString, arrInt) = EllipsesPreference.UpdatePreferenceResults(EllipsesPreference.GetRegexMatchesForNonBreakingSpacePreference(InputText), strTipToShow, strExplainLink, StyleData);
          }

          if (strPreference == Configuration.CheckOptionTypes.EllipsesStyleOptions[0].Preferences[2].Value.Value)
          {
            (strCommand, arrString, arrInt) = EllipsesPreference.UpdatePreferenceResults(EllipsesPreference.GetRegexMatchesForEllipsisSymbolPreference(InputText), strTipToShow, strExplainLink, StyleData);
          }

          // If no preference branch matched, strCommand stays empty and the resulting pattern is
          // built from an empty string.
          // The matches are alternatives of one pattern, so their bars stay live.
          result = strCommand.OrderRegexPattern().MakeSafeForRegex(true);
        }
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetInitialList), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetInitialList), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { null, nameof(arrString), nameof(arrInt) }, new object[] { result, arrString, arrInt });
      return result;
    }

    /// <summary>
    /// Whenever a fix is to be returned the regular expression processor obtains the string clicked by the user.
    /// This method parses the string to obtain the correct fix.  The parsing is dependent upon the string returned when the regular expression is created.
    /// This function cannot be inherited and forces the inherited class to implement the function.
    /// </summary>
    /// <returns>Corrected String</returns>
    public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, int locationIndex)
    {
      logr.TraceEnter(nameof(GetFixString), new Tuple<string, string>[] {}, new[] { nameof(spellingService), nameof(locationType), nameof(draftData), nameof(issue), nameof(oldWord), nameof(locationIndex) }, new object[] { spellingService, locationType, draftData, issue, oldWord, locationIndex });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string fixString;
      try
      {
        // The fix is built against the first location on the opposite side: reverse for a main
        // location, main otherwise. This lets the fix copy the other style.
        var firstLocationText = locationType.IsMain ? issue.ReverseLocations.FirstOrDefault()?.OriginalText : issue.MainLocations.FirstOrDefault()?.OriginalText;

        // A missing location becomes empty, so the fix builder never receives null.
        firstLocationText = firstLocationText ?? string.Empty;
        var phraseWithEllipsis = GetPhraseWithEllipsis(issue, oldWord, locationIndex);
        // A blank oldWord yields an empty fix without the builder being called.
        fixString = oldWord.IsNotBlank() ? EllipsesFixText.GetEllipsesFixString(oldWord, phraseWithEllipsis, firstLocationText, issue.ClassificationOfType) : string.Empty;
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetFixString), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetFixString), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { fixString });
      return fixString;
    }

    public static string GetPhraseWithEllipsis(Issue issue, string oldWord, int locationIndex)
    {
      logr.TraceEnter(nameof(GetPhraseWithEllipsis), new Tuple<string, string>[] {}, new[] { nameof(issue), nameof(oldWord), nameof(locationIndex) }, new object[] { issue, oldWord, locationIndex });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string phrase;
      try
      {
        // Returns the correct location for the option that will be fixed
        if (issue.DefaultTopOptionButtonText.SafeContains(oldWord) && issue.ReverseLocations.Any())
        {
          // ElementAtOrDefault gives null when locationIndex is past the end, so the phrase can be
          // null here.
          phrase = issue.ReverseLocations.ElementAtOrDefault(locationIndex)?.OriginalText;
        }
        else if (issue.DefaultBottomOptionButtonText.SafeContains(oldWord) && issue.MainLocations.Any())
        {
          phrase = issue.MainLocations.ElementAtOrDefault(locationIndex)?.OriginalText;
        }
        else if (issue.ExtraMainLocations.Any())
        {
          phrase = issue.ExtraMainLocations.ElementAtOrDefault(locationIndex)?.OriginalText;
        }
        else
        {
          phrase = string.Empty;
        }
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetPhraseWithEllipsis), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetPhraseWithEllipsis), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { phrase });
      return phrase;
    }

    /// <summary>
    /// The ellipsis in a button text (dots or '…', with the spaces around them) is replaced by the chosen form.
    /// </summary>
    private static string ReplaceEllipsisInButtonText(string buttonText, string fixWord) =>
      buttonText.IsNotBlank() ? System.Text.RegularExpressions.Regex.Replace(buttonText, @"[ \u00A0]*(?:(?:\.[ \u00A0]*){3}|…[ \u00A0]*)", fixWord ?? string.Empty) : buttonText;

    /// <summary>
    /// This method returns string which contains the correct string to replace in the button.
    /// This is not needed by every check and so this function need not be overridden by an inherited class.
    /// The default behaviour is to return string.Empty.
    /// </summary>
    /// <param name="locationType">The type of location, i.e., is it the main location or the extra location.</param>
    /// <param name="draftData">The range object which maps to the location in which the issue resides.  This gives access to properties relating to actual offsets and line numbers etc. </param>
    /// <param name="issue">The Issue for which the button is to be created</param>
    /// <param name="oldWord">The string that is to be replaced.</param>
    /// <param name="fixWord">The string that will be used to replace the old string.</param>
    /// <returns></returns>
    public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue issue, string oldWord, string fixWord)
    {
      logr.TraceEnter(nameof(GetOptionButtonString), new Tuple<string, string>[] {}, new[] { nameof(locationType), nameof(draftData), nameof(issue), nameof(oldWord), nameof(fixWord) }, new object[] { locationType, draftData, issue, oldWord, fixWord });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string result;
      try
      {
        // For preference results, classification 1 (non-breaking space) and 2 (the '…' symbol)
        // each set a single suggestion. Any other value leaves the buttons as they are.
        if (issue.Bespoke)
        {
          if (issue.ClassificationOfType == 1)
          {
            issue.DefaultTopOptionButtonText = string.Format(Resources.EllipsisSuggestedFixes, EllipsesStyles.EllipsisNonBreakingSpace);
            // The bottom button text is cleared, so only one option is offered for a preference
            // result.
            issue.DefaultBottomOptionButtonText = string.Empty;
          }
          else if (issue.ClassificationOfType == 2)
          {
            issue.DefaultTopOptionButtonText = string.Format(Resources.EllipsisSuggestedFixes, '…');
            issue.DefaultBottomOptionButtonText = string.Empty;
          }
        }
        else
        {
          // For consistency results the main side rewrites the top button and the other side
          // rewrites the bottom button. GetPhraseWithEllipsis depends on this split when it
          // matches oldWord against the button texts.
          if (locationType.IsMain)
          {
            issue.DefaultTopOptionButtonText = ReplaceEllipsisInButtonText(issue.DefaultTopOptionButtonText, fixWord);            
          }
          else
          {
            issue.DefaultBottomOptionButtonText = ReplaceEllipsisInButtonText(issue.DefaultBottomOptionButtonText, fixWord);            
          }
        }
        // This method always returns empty. Its work is done by changing the issue's button texts.
        result = string.Empty;
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetOptionButtonString), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetOptionButtonString), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
      return result;
    }

    /// <summary>
    /// This method returns string which contains the instruction to the user for the button.
    /// This is not needed by every check and so this function need not be overridden by an inherited class.
    /// The default behaviour is to return string.Empty.
    /// </summary>
    /// <param name="locationType">The type of location, i.e., is it the main location or the extra location.</param>
    /// <param name="locationIndex">The index of an Issue on which the option text is based upon</param>
    /// <param name="draftData">The range object which maps to the location in which the issue resides.  This gives access to properties relating to actual offsets and line numbers etc. </param>
    /// <param name="issue">The Issue for which the button is to be created</param>
    /// <param name="oldWord">The string that is to be replaced.</param>
    /// <param name="fixWord">The string that will be used to replace the old string.</param>
    /// <returns></returns>
    public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue issue, string oldWord, string fixWord)
    {
      logr.TraceEnter(nameof(GetOptionInstructionString), new Tuple<string, string>[] {}, new[] { nameof(locationType), nameof(locationIndex), nameof(draftData), nameof(issue), nameof(oldWord), nameof(fixWord) }, new object[] { locationType, locationIndex, draftData, issue, oldWord, fixWord });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string result;
      try
      {
        result = string.Empty;
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetOptionInstructionString),new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetOptionInstructionString),new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
      return result;
    }

    /// <summary>
    /// This method returns string which contains the summary information of the issue.
    /// </summary>
    /// <param name="issue">The Issue for which the button is to be created</param>
    /// <returns>Summary of the issue</returns>
    public override string GetResultSummaryString(Issue issue)
    {
      logr.TraceEnter(nameof(GetResultSummaryString), new Tuple<string, string>[] {}, new[] { nameof(issue) }, new object[] { issue });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string summary;
      try
      {
        if (issue.Bespoke)
        {
          // For preference results the summary depends only on the main count. The reverse side is
          // not reported.
          summary = EllipsesPreference.GetBespokeDescriptionText(issue.MainLocationsCount);
        }
        else
        {
          var numMain = issue.MainLocationsCount;
          var numReverse = issue.ReverseLocationsCount;

          // A count of exactly 1 takes the singular word, while 0 and anything above 1 take the
          // plural. For example, 1 match and 3 matches.
          var pluralMain = (numMain == 1 ? Resources.MatchWord : Resources.MatchesWord);
          var pluralReverse = (numReverse == 1 ? Resources.MatchWord : Resources.MatchesWord);

          // The spaces and full stops are passed as arguments, so the resource format controls
          // only their placement.
          summary = string.Format(Resources.EllipsesResultSummaryFormat, ' ', numMain, ' ', pluralMain, '.', ' ', ' ', numReverse, ' ', pluralReverse, '.');
        }
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetResultSummaryString), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetResultSummaryString), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { summary });
      return summary;
    }

    /// <summary>
    /// An overload of this function can also return the match results in an array.
    /// This methods allows developers to create custom filters based on the test.  It is important that the regular expression
    /// match group indices and the string arrays indices are the same.  This operation can be either computationally expensive or
    /// there resources can not be processed on a background thread.  In those cases the function should return false.
    ///
    /// The string array gives the four strings (see remarks) for each match found              
    /// </summary>
    /// <param name="testResults">The issue collated by PerfectItTest.Run</param>
    /// <param name="oMatch">The regex match</param>
    /// <param name="strToTestUpper">string to test</param>
    /// <param name="paragraph">An object that type IParagraphInfo</param>
    /// <param name="paragraphText">TextInSourceLocation + spaces to just before the next location in the same paragraph</param>
    /// <param name="serverRange">Object that contains the ranges of the location</param>
    /// <returns>Returns true if the location has been filtered</returns>
    public override bool FilterLocationBeforeGroup(TestData testResults, Match oMatch, string strToTestUpper, ParagraphInfo paragraph, string paragraphText, ref ServerRangeBuilder serverRange)
    {
      logr.TraceEnter(nameof(FilterLocationBeforeGroup), new Tuple<string, string>[] {}, new[] { nameof(testResults), nameof(oMatch), nameof(strToTestUpper), nameof(paragraph), nameof(paragraphText), nameof(serverRange) }, new object[] { testResults, oMatch, strToTestUpper, paragraph, paragraphText, serverRange });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      bool filtered;
      try
      {
        // No location is filtered by this check. Every match is passed on to grouping.
        filtered = false;
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(FilterLocationBeforeGroup), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(FilterLocationBeforeGroup), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { null, nameof(serverRange) }, new object[] { filtered, serverRange });
      return filtered;
    }

    /// <summary>
    /// Due to its advanced use, virtual function.  This is used to wrap the results from the originial method into the issue.
    /// This method sets the ellipsis-specific properties of the Issue.
    /// </summary>
    /// <param name="newResult">New results of Issue Object</param>
    /// <param name="oldResult">Old result of Issue Object</param>
    /// <param name="oldArrayIndex">Indexing used to reset the Issue Object because of the array generated</param>
    /// <returns></returns>
    public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
    {
      logr.TraceEnter(nameof(WrapOldResult), new Tuple<string, string>[] {}, new[] { nameof(newResult), nameof(oldResult), nameof(oldArrayIndex) }, new object[] { newResult, oldResult, oldArrayIndex });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      try
      {
        // Column 5 of the count array holds the classification, and a non-zero value marks a
        // preference result. It is set before the base call so the base sees the flag.
        newResult.Bespoke = oldResult.arrResultsCount[oldArrayIndex, 5] > 0;
        base.WrapOldResult(newResult, oldResult, oldArrayIndex);
        
        // Columns 2, 3 and 4 of the string row hold the main, reverse and extra text. Empty cells
        // leave the values set by the base call in place.
        string matchUpper = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 2) ;
        if (matchUpper.IsNotEmpty())
        {
          newResult.MainTextFound = matchUpper;
          newResult.MainTextFoundUCase = CaseConverters.ToUpper(matchUpper);
        }

        string reverseUpper = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 3);

        if (reverseUpper.IsNotEmpty())
        {
          newResult.ReverseTextFound = reverseUpper;
          newResult.ReverseTextFoundUCase = CaseConverters.ToUpper(reverseUpper);
        }

        string extraUpper = oldResult.arrResultsString.ElementAtOrDefault(oldArrayIndex, 4);


        // The extra text is only set when there is reverse text. In that case it is cleared to
        // empty rather than left unset when column 4 is empty.
        if (reverseUpper.IsNotEmpty())
        {
          if (extraUpper.IsNotEmpty())
          {
            newResult.ExtraTextFound = extraUpper;
          }
          else
          {
            newResult.ExtraTextFound = string.Empty;
          }
        }

        // Classification 1 and 2 select the button text in GetOptionButtonString and the fix in
        // GetEllipsesFixString.
        newResult.ClassificationOfType = oldResult.arrResultsCount[oldArrayIndex, 5];
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(WrapOldResult), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(WrapOldResult), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { newResult }); 
      return newResult;
    }

    /// <summary>
    /// To adjust the text to highlight the non-breaking parts of the ellipses and ignore the parts which aren't part of the Ellipses.
    /// For example, the full-stops in 'The expression…' and there are also '. . . '.
    ///
    /// This method takes in the text which should highlight the complete match and adjusts the text to be highlighted.
    ///
    /// It does this by listing out instances of ellipsis specific characters in an array and selecting the exact part of the ellipsis which should be highlighted.
    ///
    /// Cases handled:
    /// 1. 'The Expression…' , '. . .', '...', '!!!', '!?!' and '?!?'
    ///
    /// Cases Not Handled:
    /// 1. '?!?!?!?!?' : As this is an extreme case and would require an sizeable recoding
    /// 2. 'The blue board followed by the expression…' : This is a case of Sentence cases and it should be ignored in Ellipses which has the rule for casing.
    ///
    /// </summary>
    /// <param name="sentence">Range of text which contains the ellipses text</param>
    /// <param name="rangeStart">Locaton of the sentence</param>
    /// <param name="rangeEnd">Range end of the sentence</param>
    /// <param name="maxPreviewLength">Max length allowed for space-optimised version of the option button</param>
    /// <param name="tagName">The type of tag used to tag the sentence</param>
    /// <param name="originalText">The text which is highlighted - resulting in the whole text</param>
    /// <param name="sentenceStart">Start of the sentence being used to reduce the highlight text</param>
    /// <returns>Adjusted title</returns>
    public static string GetPreviewText(string sentence, int rangeStart, int rangeEnd, int maxPreviewLength, string tagName, string originalText, int sentenceStart)
    { 
      logr.TraceEnter(nameof(GetPreviewText), new Tuple<string, string>[] {}, new[] { nameof(sentence), nameof(rangeStart), nameof(rangeEnd), nameof(maxPreviewLength), nameof(tagName), nameof(originalText), nameof(sentenceStart) }, new object[] { sentence, rangeStart, rangeEnd, maxPreviewLength, tagName, originalText, sentenceStart });
      var startTicks = System.Diagnostics.Stopwatch.GetTimestamp();
      string previewText;
      try
      {
        // When the sentence begins after the match start, the offsets below would come out
        // negative, so the whole sentence is shown unchanged.
        if (sentenceStart > rangeStart)
        {
          previewText = sentence;
        }
        else
        {
          var oldRichText = sentence;
          // Offsets are made relative to the sentence and narrowed to the ellipsis itself. For
          // example, rangeStart 20, 2 characters trimmed before and sentenceStart 10 give start
          // 12.
          var start = rangeStart + EllipsisTextAdjuster.AmountToTrimBeforeEllipsis(originalText) - sentenceStart;
          var end = rangeEnd - EllipsisTextAdjuster.AmountToTrimAfterEllipsis(originalText) - sentenceStart;

          // If the trims before and after overlap on a short match, end falls before start. In
          // that case no highlight can be placed, so the sentence is shown as it is.
          if (end < start)
          {
            previewText = sentence;
          }
          else
          {
            // adjust the rich text
            string ellipsis = EllipsisTextAdjuster.ClipToEllipsis(originalText);
            // Tabs are trimmed before any index is taken, so that later indexes line up with the
            // text that gets tagged.
            sentence = sentence.Trim('\t'); //Needed to trim the '\t' character in sentences in SpaceOptimisation else will cause indexing problems
            // Other occurrences of the same ellipsis text on either side are cut away, so the one
            // being reported is the one left in the preview.
            sentence = RemovePrecedingCharacters(sentence, start, end, ellipsis, sentence.AllIndexesOf(ellipsis));

            //regenerate results 
            (start, end) = GetIndexes(sentence, ellipsis);

            // A second pass does the same for the single '…' symbol, so a sentence that mixes both
            // forms is also cut down.
            sentence = RemovePrecedingCharacters(sentence, start, end, '…'.ToString(), sentence.AllIndexesOf('…'));
            //regenerate results
            (start, end) = GetIndexes(sentence, ellipsis);

            // Every reshaping step below changes the text, so the indexes are recomputed after
            // each one before the next step uses them.
            sentence = AdjustCharsIfLineBreak(sentence, ellipsis, start, end, oldRichText);
            (start, end) = GetIndexes(sentence, ellipsis);

            sentence = TrimSentenceIfTooLong(sentence, maxPreviewLength, start, end);
            (start, end) = GetIndexes(sentence, ellipsis);

            // Tags are inserted first and line breaks are removed afterwards, so start and end
            // still point at the right characters when the tag goes in.
            previewText = TextAdjuster.InsertTag(sentence, tagName, start, end).Replace(Environment.NewLine, Resources.EmptyString).Replace("\n", Resources.EmptyString);
          }
        }
      }
      catch (Exception e)
      {
        logr.TraceLeave(nameof(GetPreviewText), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(e) }, new object[] { e });
        throw;
      }
      logr.TraceLeave(nameof(GetPreviewText), new Tuple<string, string>[] {}, startTicks, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { previewText });
      return previewText;
    }

    /// <summary>
    /// Reduces the length of the sentence so that it fits the preview, keeping the text up to the ellipsis where possible.
    /// </summary>
    /// <param name="sentence">Sentence to be longer than maxPreviewLength</param>
    /// <param name="maxPreviewLength">Length to clip the sentence to</param>
    /// <param name="start">Start index of the ellipsis to be kept in the sentence</param>
    /// <param name="end">End index of the ellipsis to be kept in the sentence</param>
    /// <returns>Clipped sentence of length maxPreviewLength</returns>
    private static string TrimSentenceIfTooLong(string sentence, int maxPreviewLength, int start, int end)
    {
      // When there is text before the ellipsis, the sentence is cut just after the ellipsis and
      // then trimmed from the front at a space. For example, 120 characters against a limit of 80
      // looks for a space near index 40, keeping the text that leads up to the ellipsis.
      if (start != 0 && sentence.Length > maxPreviewLength)
      {
        sentence = sentence.Substring(0, end);
        if (sentence.Length > maxPreviewLength)
        {
          // If no space is found, Match falls back to the sentence cut at the ellipsis end, which
          // may still be longer than the limit.
          return sentence.GetClosestStartIndex(" ", sentence.Length - maxPreviewLength).Match(num => sentence.Substring(num, end - num), sentence);
        }
      }
      else if (sentence.Length > maxPreviewLength)
      {
        // With the ellipsis at the start, the front is kept and the cut is made at a space near 15
        // characters short of the limit. For example, a limit of 60 looks near index 45. If no
        // space is found, the sentence is returned unchanged.
        return sentence.GetClosestStartIndex(" ", maxPreviewLength -15).Match(num => sentence.Substring(0, num), sentence);
      }

      return sentence;
    }

    /// <summary>
    /// This methods handles the situation where the ellipsis has broken over a line break (\n) and so replaces the ellipsis '...' with '…'
    /// It returns the sentence with the original ellipsis if the method is unable to correct the sentence.
    /// </summary>
    /// <param name="sentence">Represents the dot point on sentence</param>
    /// <param name="ellipsisString">The unicode character for ellipsis</param>
    /// <param name="start">The start index of the ellipsis</param>
    /// <param name="end">The end index of the ellipsis</param>
    /// <param name="oldRichText">The text which the preview text was based on.  This preserves the original ellipsis (....)</param>
    /// <returns>Sentence which handles the ellipsis breaking over the line break</returns>
    private static string AdjustCharsIfLineBreak(string sentence, string ellipsisString, int start, int end, string oldRichText)
    {
      // The range checks keep start - 1 and end + 1 inside the string, so a match at either edge
      // counts as having no line break.
      var lineBreakBeforeStart = start - 1 >= 0 && sentence.Length > start - 1 ? sentence[start - 1].IsLineBreakCharacter() : false;
      var lineBreakAfterEnd = end + 1 < sentence.Length ? sentence[end + 1].IsLineBreakCharacter() : false;

      // The front is cut before the back, and the back is cut with the end index shifted by the
      // amount removed from the front.
      if (lineBreakBeforeStart && start > -1)
      {
        sentence = sentence.Substring(start);
      }

      if (lineBreakAfterEnd && end > -1)
      {
        sentence = sentence.Substring(0, lineBreakBeforeStart && start > -1 ? end - start : end);
      }

      // This only applies when nothing but the ellipsis is left and the line break was on exactly
      // one side. The replacement text is then looked up in the text the preview was built from.
      if (sentence == ellipsisString && lineBreakBeforeStart && !lineBreakAfterEnd)
      {//rejigger the ellipsis, replace a line break character with an actual ellipsis character '…', put it in the rich text
        var indexOfString = oldRichText.IndexOf(ellipsisString + ellipsisString.Length.ToString());
        // If that lookup finds nothing, the trimmed sentence is returned as it stands.
        if (indexOfString > -1)
        {
          return ellipsisString + oldRichText.Substring(indexOfString);
        }
      }

      if (sentence == ellipsisString && lineBreakAfterEnd && !lineBreakBeforeStart)
      {//rejigger the ellipsis, replace a line break character with an actual ellipsis character '…', don't put it in the rich text
        var indexOfString = oldRichText.IndexOf(ellipsisString + ellipsisString.Length.ToString());
        if (indexOfString > -1)
        {
          return oldRichText.Substring(0, indexOfString);
        }
      }
      return sentence;
    }

    /// <summary>
    /// This method cuts the sentence at the other occurrences of the ellipsis string that lie before and after the one being kept.
    /// </summary>
    /// <param name="sentence">The initial sentence of a certain length</param>
    /// <param name="start">Start index of the ellipsis to be kept in the sentence</param>
    /// <param name="end">End index of the ellipsis to be kept in the sentence</param>
    /// <param name="ellipsisString">String representation of what the sentence contains - this is looked for in the sentence</param>
    /// <param name="listOfIndexes">The list of all indexes of the ellipsisString</param>
    /// <returns></returns>
    private static string RemovePrecedingCharacters(string sentence, int start, int end, string ellipsisString, IEnumerable<int> listOfIndexes)
    {
      int preserveEnd = end;
      int preserveStart = start;

      // With zero or one occurrence there is no neighbour to cut at, so the sentence is returned
      // untouched.
      if (listOfIndexes.Count() > 1)
      {
        // FirstOrDefault yields 0 when no occurrence follows the kept one. The Contains check and
        // the > 0 check keep that default from cutting the sentence to nothing.
        var preserveEllipsisEndIndex = listOfIndexes.FirstOrDefault(x => x > preserveEnd);
        if (listOfIndexes.Contains(preserveEllipsisEndIndex) && preserveEllipsisEndIndex > 0)
        {
          sentence = sentence.Substring(0, preserveEllipsisEndIndex);
        }

        var preserveEllipsisStartIndex = listOfIndexes.LastOrDefault(x => x < preserveStart);
        // When the kept ellipsis starts at 0 there is nothing before it to remove. The Contains
        // check rejects LastOrDefault's default of 0 unless an occurrence really sits at 0.
        if (listOfIndexes.Contains(preserveEllipsisStartIndex) && preserveStart != 0)
        {
          // The cut is made just past the end of the preceding occurrence, so that occurrence
          // itself is dropped. For example, an index of 5 and a three-character ellipsis cut at 8.
          var textPosition = preserveEllipsisStartIndex + ellipsisString.Length;
          sentence = sentence.Substring(textPosition);
        }
      }
      return sentence;
    }

    /// <summary>
    /// Gets the start and end indexes for the first addition of the ellipsis string
    /// </summary>
    /// <param name="sentence">Complete sentence possibly containing the searchString</param>
    /// <param name="ellipsisString">The string looked for in the sentence</param>
    /// <returns>Tuple of start and end indexes of first addition of ellipsisString</returns>
    private static (int,int) GetIndexes(string sentence, string ellipsisString)
    {
      // IndexOf returns -1 when the text is absent, which gives end = length - 1. Callers treat
      // start -1 as not found through their own range checks.
      return (sentence.IndexOf(ellipsisString), sentence.IndexOf(ellipsisString) + ellipsisString.Length);
    }
    #endregion IPerfectItTest Members
  }
}
