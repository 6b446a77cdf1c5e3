/*
 * Static helpers that turn a check's stored search strings into regular-expression patterns,
 * decide from per-row match counts whether a row is reported, and inspect the text around a match.
 * Input rows arrive as string[,] arrays whose column 0 holds the main text and column 1 the
 * reverse text, with columns 2 and 3 read by some checks. Delimited gathers pipe-containing
 * entries into a split array and a count, the same shapes GetRegexString takes beside the rows and
 * an incoming pattern to build one pattern. SetUpGroupArrays and GetTester produce the comparison
 * forms of group text and tested text, and GetMainOrReverse matches the tested form against
 * issues. Count rows are int[,] arrays judged through the delegate from GetIsPassResultForCheck.
 * Every public method except GoPastResults is bracketed by enter and leave calls on the shared
 * static tracer with a Stopwatch timestamp, and none of the methods shown writes a static field.
 */
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.Helpers;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Provides static functions/methods for purposes beyond the main running of PerfectIt (eg regex search functionality). 
    /// </summary>
    public static partial class SearchFunctions
    {
        /// <summary>
        /// Inserted as raw regex text between an escaped "[" with an optional "^" and an escaped
        /// "]" in PatternWithoutFormatting, so anything placed here is read as pattern syntax
        /// rather than as literal characters.
        /// </summary>
        private static readonly string FormattingCharacters = "";
        /// <summary>
        /// Shared by every tracing method in the class; being static, it is created once when the
        /// class is first used and each method passes its own name to it.
        /// </summary>
        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(SearchFunctions));

        /// <summary>
        /// To be used within your CheckType specifications, this method returns a function that determines whether an issue is a valid or invalid issue depending on whether your check produces false positives or not.
        /// </summary>
        /// <param name="checkId">checkId is a CheckId</param>
        /// <returns>results of a specific rule.  </returns>
        public static Func<int, int[,], bool, bool> GetIsPassResultForCheck(CheckId checkId)
        {
            // Argument names and values go to the tracer as parallel arrays, so each index of
            // traceArgNames must describe the value at the same index of traceArgs.
            var traceArgs = new object[] { checkId };
            var traceArgNames = new string[] { nameof(checkId) };
            tracer.TraceEnter(nameof(GetIsPassResultForCheck), null, traceArgNames, traceArgs);
            // Raw Stopwatch ticks taken on entry; TraceLeave receives this value together with a
            // fresh timestamp, so the elapsed time is worked out from the pair.
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            // Assigned on every branch of the if chain inside try; if anything throws, the catch
            // rethrows, so the return below never sees it unset.
            Func<int, int[,], bool, bool> result;
            try
            {
                // The delegate takes (row index, count array, flag); only the italics rule reads
                // the flag and every other rule ignores it. Ids are tested in this order and the
                // first matching group wins, so an id placed in two groups follows the earlier
                // one.
                if (checkId == CheckTypes.HyphenationSpaces.Id || checkId == CheckTypes.HyphenationWords.Id ||
                checkId == CheckTypes.EnDashHyphens.Id || checkId == CheckTypes.EnDashSpaces.Id ||
                checkId == CheckTypes.AbbrevInTwoForms.Id || checkId == CheckTypes.Accents.Id)
                { result = (i, s, t) => IsBadIssueWithManyGroupsApost(s, i); }
                else if (checkId == CheckTypes.NumCharacters.Id)
                { result = (i, s, t) => IsBadIssueForHeadings(s, i); }
                else if (checkId == CheckTypes.IntlSpelling.Id || checkId == CheckTypes.CapOfPhrases.Id ||
                checkId == CheckTypes.CompoundWords.Id || checkId == CheckTypes.Superscript.Id)
                { result = (i, s, t) => IsBadIssueWithManyGroups(s, i); }
                else if (checkId == CheckTypes.Italics.Id)
                { result = (i, s, t) => IsBadIssueForItalicChecking(i, s, t); }
                else if (checkId == CheckTypes.AbbrevDefinedTwice.Id)
                { result = (i, s, t) => s[i, 0] <= 1; }
                else if (checkId == CheckTypes.AbbrevWithTwoDefinitions.Id || checkId == CheckTypes.AbbrevUsedBeforeDefinition.Id ||
                checkId == CheckTypes.AbbrevNotUsed.Id || checkId == CheckTypes.CapInTbls.Id || checkId == CheckTypes.TablePunc.Id)
                { result = (i, s, t) => s[i, 0] == 0 || s[i, 1] == 0; }
                else if (checkId == CheckTypes.CapOfHeadings.Id)
                { result = (i, s, t) => IsBadIssueForTableTitles(s, i); }
                else if (checkId == CheckTypes.BulletPuncWithinAList.Id || checkId == CheckTypes.PuncWithinANoList.Id ||
                checkId == CheckTypes.BulletCapWithinAList.Id || checkId == CheckTypes.CapWithinANoList.Id)
                { result = (i, s, t) => IsBadIssueWithManyGroupsMainApost(s, i); }
                else if (checkId == CheckTypes.TableTitlesConsistency.Id || checkId == CheckTypes.TableBoxFigureOrder.Id ||
                checkId == CheckTypes.TableTitlesMissing.Id)
                { result = (i, s, t) => false; }
                else
                { result = (i, s, t) => s[i, 0] == 0; }
            }
            catch (Exception e)
            {

                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                // The exception is traced as the leave argument, then rethrown with a bare throw,
                // so the caller sees the original exception and stack trace.
                tracer.TraceLeave(nameof(GetIsPassResultForCheck), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }

            var traceFinishArgs = new object[] { result };
            // A null name marks the traced value as the method's return value rather than as a
            // named argument.
            var traceFinishArgNames = new string[] { null };
            tracer.TraceLeave(nameof(GetIsPassResultForCheck), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
            return result;
        }

        /// <summary>
        /// Whether row i of arrCountResults is to be passed over for the check, by the rule of <see cref="GetIsPassResultForCheck"/>.
        /// </summary>
        public static bool GoPastResults(CheckType checkType, int i, int[,] arrCountResults, bool t = false) => GetIsPassResultForCheck(checkType.Id)(i, arrCountResults, t);

        /// <summary>
        /// Is the issue a bad issue based on the results from our search
        /// </summary>
        /// <param name="arrCountResult">int[,]</param>
        /// <param name="i">int i</param>
        /// <returns>A boolean value.</returns>
        private static bool IsBadIssueWithManyGroupsApost(int[,] arrCountResult, int i)
        {
            // False whenever columns 0 and 1 are both non-zero. When exactly one of them is zero
            // and column 2 equals 1, the result is true only if the zero is in column 0; in every
            // other case with a zero, both zero or column 2 not 1, it is true. Example: counts 2,
            // 0, 1 give false; 0, 3, 1 give true; 2, 0, 0 give true.
            if (arrCountResult[i, 0] == 0 || arrCountResult[i, 1] == 0)
            {
                if (arrCountResult[i, 2] == 1)
                {
                    if (arrCountResult[i, 0] != 0 || arrCountResult[i, 1] != 0)
                    {
                        // Column 2 is already known to be 1 at this point, so the result turns
                        // only on whether column 0 is the zero one.
                        if (arrCountResult[i, 2] == 1 && arrCountResult[i, 0] == 0)
                            return true;  //"OR"Apost Issue: bad issue because there aren't any found issues
                        else return false;
                    }
                    else return true;
                }
                else return true; //bad issue because there aren't any found issues???
            }
            else return false;
        }

        /// <summary>
        /// Is the issue a bad issue based on the results from our search
        /// </summary>
        /// <param name="arrCountResult">int[,]</param>
        /// <param name="i">int i</param>
        /// <returns>A boolean value.</returns>
        private static bool IsBadIssueWithManyGroups(int[,] arrCountResult, int i)
        {
            // Same shape as IsBadIssueWithManyGroupsApost but keyed on column 3: with exactly one
            // of columns 0 and 1 zero and column 3 non-zero, the result is true only when column 3
            // is exactly 1 and column 0 is the zero one. Example: 0, 5, 2 gives false; 0, 5, 1
            // gives true; 0, 5, 0 gives true through the outer else.
            if (arrCountResult[i, 0] == 0 || arrCountResult[i, 1] == 0)
            {
                if (arrCountResult[i, 3] != 0)
                {
                    if (arrCountResult[i, 0] != 0 || arrCountResult[i, 1] != 0)
                    {
                        if (arrCountResult[i, 3] == 1 && arrCountResult[i, 0] == 0)
                            return true;  //"OR"Main Issue: bad issue because there aren't any found issues
                        else return false;
                    }
                    else return true;
                }
                else return true; //bad issue because there aren't any found issues???
            }
            else return false;
        }

        /// <summary>
        /// Is the issue a bad issue based on the results from our search
        /// </summary>
        /// <param name="arrCountResult">int[,]</param>
        /// <param name="i">int i</param>
        /// <returns>A boolean value.</returns>
        private static bool IsBadIssueWithManyGroupsMainApost(int[,] arrCountResult, int i)
        {
            // The && binds tighter than ||, so this reads as column 0 is zero, or both column 4
            // and column 1 are zero. Example: column 0 = 3 with columns 1 and 4 both 0 gives true;
            // the same with column 1 = 2 gives false.
            if (arrCountResult[i, 0] == 0 || arrCountResult[i, 4] == 0 && arrCountResult[i, 1] == 0)
                return true;  //if either the main or reverse are 0 we should look at it
            else
                return false; //both are there so it passes the test
        }

        /// <summary>
        /// Is the issue a bad issue based on the results from our search
        /// </summary>
        /// <param name="arrCountResult">int[,]</param>
        /// <param name="i">int i</param>
        /// <returns>A boolean value.</returns>
        private static bool IsBadIssueForTableTitles(int[,] arrCountResult, int i)
        {
            // Once column 0 is zero the bracketed part always holds, so the result depends on
            // column 0 alone: 0 gives true and any other count gives false.
            if (arrCountResult[i, 0] == 0 && (arrCountResult[i, 0] == 0 || arrCountResult[i, 1] == 0))
                return true; //both the main and reverse are not there so we should look at it                     
            else
                return false; //both are there so it passes the test
        }

        /// <summary>
        /// Is the issue a bad issue based on the results from our search
        /// </summary>
        /// <param name="arrCountResult">int[,]</param>
        /// <param name="i">int i</param>
        /// <returns></returns>
        private static bool IsBadIssueForHeadings(int[,] arrCountResult, int i)
        {
            // True only when at least one of columns 0 and 1 is zero and, in addition, column 5 is
            // zero or both of them are zero. Example: 0 and 4 with column 5 = 2 gives false; the
            // same with column 5 = 0 gives true; 0 and 0 gives true whatever column 5 holds.
            return ((arrCountResult[i, 0] == 0 || arrCountResult[i, 1] == 0) && 
                (arrCountResult[i, 5]== 0 || (arrCountResult[i, 0] == 0 && arrCountResult[i, 1] == 0)));
        }

        /// <summary>
        /// Is the issue a bad issue based on the results from our search
        /// </summary>
        /// <param name="i">int i</param>
        /// <param name="arrCountResult">int[,] - What results were in our arrays</param>
        /// <param name="t">bool t</param>
        /// <returns>A boolean value.</returns>
        private static bool IsBadIssueForItalicChecking(int i, int[,] arrCountResult, bool t)
        {
            //determine which italic preferences are in effect
            if (arrCountResult[i, 3] == (int)ItalicsPreferenceTypes.Consistency)
            {
                // Column 3 carries the ItalicsPreferenceTypes value as an int and is compared with
                // each member in turn. Under Consistency, column 4 equal to
                // FirstUseButFirstUseRight makes the row true even when both counts are non-zero.
                if (arrCountResult[i, 0] == 0 || arrCountResult[i, 1] == 0 || arrCountResult[i, 4] == (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight)
                    return true;  //if either the main or reverse are 0 we should look at it
                else
                    return false; //both are there so it passes the test
            }
            else if (arrCountResult[i, 3] == (int)ItalicsPreferenceTypes.NoItalics)
            {
                // Under NoItalics only column 0 is read; the reverse count in column 1 has no
                // effect.
                if (arrCountResult[i, 0] == 0)
                    return true;  //if either the main or reverse are 0 we should look at it
                else
                    return false; //both are there so it passes the test
            }
            else if (arrCountResult[i, 3] == (int)ItalicsPreferenceTypes.AlwaysItalics)
            {
                // AlwaysItalics uses the same test as NoItalics: true exactly when column 0 is
                // zero.
                if (arrCountResult[i, 0] == 0)
                    return true;  //if either the main or reverse are 0 we should look at it
                else
                    return false; //both are there so it passes the test
            }
            else if (arrCountResult[i, 3] == (int)ItalicsPreferenceTypes.ItalicsFirstOnly)
            {
                // Under ItalicsFirstOnly a zero count gives true; a count of exactly 1 also gives
                // true when the flag t is false and column 4 holds FirstUseButFirstUseRight.
                // Example: count 1, t false and column 4 matching give true; the same with t true
                // falls through to false.
                if (arrCountResult[i, 0] == 0)
                    return true;  //if either the main or reverse are 0 we should look at it
                else if (arrCountResult[i, 0] == 1 && !t && arrCountResult[i, 4] == (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight)
                    return true;  //if either the main or reverse are 0 we should look at it
            }
            // Reached when ItalicsFirstOnly matched neither of its tests, or when column 3 holds a
            // value none of the four branches names; both cases give false.
            return false;
        }

        /// <summary>
        /// WordToRegex simply adds or fixes special characters so that our regex search works better.
        /// </summary>
        /// <param name="strFindPattern">String of the pattern we want to find</param>
        /// <returns>A String value.</returns>
        public static string WordToRegex(string strFindPattern)
        {
            var traceArgs = new object[] { strFindPattern };
            var traceArgNames = new string[] { nameof(strFindPattern) };
            tracer.TraceEnter(nameof(WordToRegex), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // The &nbsp; and repeated-run handling runs only for patterns that have no \s yet.
                // Line 251 has not turned spaces into \s at this point.
                if (strFindPattern.IndexOf(@"\s") == -1)
                {
                    // Each &nbsp; becomes the regex token \b, and the run scan below then works on
                    // this replaced text.
                    strFindPattern = strFindPattern.Replace(@"&nbsp;", @"\b");
                    // Matches finds runs of two or more identical characters not preceded by a
                    // backslash; the collection is computed once from the pattern as it stands
                    // before the loop, so replacements made inside the loop do not change which
                    // matches are enumerated.
                    foreach (Match m in Regex.Matches(strFindPattern, @"(?<!\\)(.)\1+"))
                    {
                        string newstring = m.Value.Replace(@"\b", string.Empty);
                        // String.Replace swaps every occurrence of the matched run, not only the
                        // one at the match position, so a later match with the same value finds
                        // nothing left to change.
                        strFindPattern = strFindPattern.Replace(m.Value, newstring);
                    }
                }

                // A second &nbsp; pass, taken only when the pattern holds no "("; it can only find
                // something in patterns that skipped the first block because they already
                // contained \s.
                if (strFindPattern.IndexOf(@"(") == -1)
                {
                    strFindPattern = strFindPattern.Replace(@"&nbsp;", @"\b");
                }

                if (strFindPattern.IndexOf(@"/") == -1)
                {
                    strFindPattern = strFindPattern.Replace(@"/", @"\/");
                }
                // Literal spaces become \s, so a space in the pattern matches any whitespace
                // character.
                strFindPattern = strFindPattern.Replace(@" ", @"\s");
                // The bracketed en-dash and em-dash placeholders become the literal dash
                // characters.
                strFindPattern = strFindPattern.Replace(@"[[:en-dash:]]", @"–");
                strFindPattern = strFindPattern.Replace(@"[[:em-dash:]]", @"—");
                // After this step the \s test below is true for any pattern that held a space,
                // this placeholder or an \s of its own.
                strFindPattern = strFindPattern.Replace(@"[[:non-breaking-space:]]", @"\s");

                //Convert the six-line open and close quotes
                if (strFindPattern.IndexOf(@"\s") > -1)
                {
                    if (Regex.IsMatch(strFindPattern, ""))
                    {
                        strFindPattern = strFindPattern.Replace("(?<=(\\s|^))[eË‚Ü][\\].)]{0,1}(?=(\\()[A-Za-z0-9-]{3,}(\\)[eË‚Ü][\\].)]{0,1}))", @"(?<=((-|–|—)\s|^))[eË‚Ü][\].)]{0,1}(?=(\()[A-Za-z0-9-]{3,}(\)[eË‚Ü][\].)]{0,1}))");
                        strFindPattern = strFindPattern.Replace(",â€", "Ë)");
                        strFindPattern = strFindPattern.Replace("â€œ", @"Ë");  //normal opening double
                        strFindPattern = strFindPattern.Replace("â€™", @"Ë‚"); //normal closing double
                    }

                    // Each match of this regex is passed to FixSixLineQuoteWithPunctuation and
                    // replaced by its return value. The lookahead requires a literal "(" followed
                    // by at least three ASCII letters, digits or hyphens and consumes none of
                    // them, so that text stays in place after the replacement.
                    strFindPattern = Regex.Replace(strFindPattern, "â€[)]{0,1}(?=(\\()[A-Za-z0-9-]{3,})", new MatchEvaluator(FixSixLineQuoteWithPunctuation));
                    strFindPattern = strFindPattern.Replace("Ë‚", "â€);");
                    strFindPattern = strFindPattern.Replace("Ë‚Ü]", "â€Ü)];");
                    strFindPattern = strFindPattern.Replace("Ë‚â€]", "â€Ü)];");
                    strFindPattern = strFindPattern.Replace("", @"\s");
                    strFindPattern = strFindPattern.Replace("Ë", "â€’(");
                    strFindPattern = strFindPattern.Replace("Ër]", "â€’(Ür)");
                    strFindPattern = strFindPattern.Replace("Ë‚Ü", "Ë‚Ü)");
                    strFindPattern = strFindPattern.Replace("Ë‚â€", "Ë‚â€)");
                    strFindPattern = strFindPattern.Replace("", "");
                    strFindPattern = strFindPattern.Replace("", "");
                    strFindPattern = strFindPattern.Replace("", "");
                    strFindPattern = strFindPattern.Replace("", "");
                    strFindPattern = strFindPattern.Replace("", "");
                }

                if (strFindPattern.IndexOf(@"|") == -1)
                {
                    strFindPattern = strFindPattern.Replace(@"|", @"\|");
                }

                strFindPattern = strFindPattern.Replace("", "");
                if (strFindPattern.IndexOf("") == -1)
                {
                    strFindPattern = strFindPattern.Replace("", "");
                }
                strFindPattern = strFindPattern.Replace("", "");
                strFindPattern = strFindPattern.Replace("", "");
                strFindPattern = strFindPattern.Replace("", "'");
                strFindPattern = strFindPattern.Replace("", "");

                var traceFinishArgs = new object[] { strFindPattern };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(WordToRegex), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return strFindPattern;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                // On failure the exception is traced and rethrown unchanged; no partly converted
                // pattern is returned.
                tracer.TraceLeave(nameof(WordToRegex), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Send a match with ( at the beginning.  Puts the ( in the RIGHT spot (after any punctuation or quotes)
        /// </summary>
        /// <param name="m">Match object</param>
        /// <returns>System.String.  </returns>
        private static string FixSixLineQuoteWithPunctuation(Match m)
        {
            // Builds a replacement that always starts with \s, followed by a form of the matched
            // text chosen by the match length.
            string strTheMatch = m.ToString();
            string text = @"\s";
            // remainder is the match without its first character; for a one-character match it is
            // empty, and Substring never runs past the end.
            string remainder = strTheMatch.Substring(1, strTheMatch.Length - 1);

            // Lengths 2 to 4 put "(", "(A" or "(Ü" before remainder, 5 keeps remainder as it is,
            // and 6 drops one more leading character. Example: a three-character match xyz gives
            // remainder yz and returns \s(Ayz.
            switch (strTheMatch.Length)
            {
                case 2: text += "(" + remainder; break;
                case 3: text += "(A" + remainder; break;
                case 4: text += "(Ü" + remainder; break;
                case 5: text += remainder; break;
                case 6: text += remainder.Substring(1, remainder.Length - 1); break;
                // Any other length, including 1, returns just \s and drops the matched text.
                default: break;
            }

            return text;
        }

        /// <summary>
        /// Parses an array and puts the contents into it's own array.
        /// </summary>
        /// <param name="checkType" type="TorvoTor.PerfectIt.DataTypes.Checks.CheckType">CheckType checkType</param>
        /// <param name="arrStringResults" type="string[,]">arrStringResults from preparation</param>
        /// <returns>string, string[], and int</returns>
        public static (string textDelimitedString, string[] delimitedGroup, int countDelimited) Delimited(this CheckType checkType, string[,] arrStringResults)
        {
            var traceArgs = new object[] { checkType, arrStringResults };
            var traceArgNames = new string[] { nameof(checkType), nameof(arrStringResults) };
            tracer.TraceEnter(nameof(Delimited), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var textDelimitedString = string.Empty;
                string[] delimitedGroup = null;
                int countDelimited = 0;
                // With no rows there is nothing to gather: the method returns an empty string, a
                // null group and a count of 0, the same tuple the listed check types get below.
                if (arrStringResults == null)
                {
                    // The leave trace is written before the early return, so every enter trace has
                    // a matching leave.
                    tracer.TraceLeave(nameof(Delimited), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { (textDelimitedString, delimitedGroup, countDelimited) });
                    return (textDelimitedString, delimitedGroup, countDelimited);
                }

                // The listed checks skip gathering entirely, so for them the method always returns
                // the empty tuple; every other check scans the rows.
                switch ((int)checkType.Id)
                {
                    case int id1 when id1 == (int)CheckTypes.HyphenationSpaces.Id:
                    case int id2 when id2 == (int)CheckTypes.EnDashHyphens.Id:
                    case int id3 when id3 == (int)CheckTypes.EnDashSpaces.Id:
                    case int id4 when id4 == (int)CheckTypes.IntlSpelling.Id:
                    case int id5 when id5 == (int)CheckTypes.CapWithinANoList.Id:
                    case int id6 when id6 == (int)CheckTypes.BulletPuncWithinAList.Id:
                    case int id7 when id7 == (int)CheckTypes.PuncWithinANoList.Id:
                    case int id8 when id8 == (int)CheckTypes.CompoundWords.Id:
                    case int id9 when id9 == (int)CheckTypes.NumCharacters.Id:
                    case int id10 when id10 == (int)CheckTypes.HyphenationWords.Id:
                    case int id11 when id11 == (int)CheckTypes.AcroDefinitionTablePunctuation.Id:
                    case int id12 when id12 == (int)CheckTypes.PhrasesToConsider.Id:
                        break;
                    default:
                        for (var i = 0; i <= arrStringResults.GetUpperBound(0); i++)
                        {
                            // Column 1 is examined only inside this test, so a row with an empty
                            // column 0 contributes nothing even when its column 1 holds a
                            // delimited entry. Only entries that themselves contain "|" are
                            // appended, each preceded by a "|" separator.
                            if (!string.IsNullOrEmpty(arrStringResults[i, 0]))
                            {
                                if (arrStringResults[i, 0].Contains("|"))
                                { textDelimitedString = textDelimitedString + "|" + arrStringResults[i, 0]; }
                                if (!string.IsNullOrEmpty(arrStringResults[i, 1]) && arrStringResults[i, 1].Contains("|"))
                                { textDelimitedString = textDelimitedString + "|" + arrStringResults[i, 1]; }
                            }
                        }
                        break;
                }
                // A non-empty textDelimitedString always starts with "|", so Split returns an
                // empty first element and countDelimited counts it. Example: a row with a|b in
                // column 0 and c|d in column 1 gives |a|b|c|d, five groups with the first empty,
                // and a count of 5.
                if (!string.IsNullOrEmpty(textDelimitedString))
                {
                    // An escaped \| becomes a plain pipe first, so it splits like the others: x\|y
                    // turns into the two groups x and y.
                    textDelimitedString = textDelimitedString.Replace(@"\|", "|");
                    delimitedGroup = textDelimitedString.Split('|');
                    // GetUpperBound(0) + 1 is the array length, so the count includes the empty
                    // leading group.
                    countDelimited = delimitedGroup.GetUpperBound(0) + 1;
                }

                var traceFinishArgs = new object[] { (textDelimitedString, delimitedGroup, countDelimited) };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(Delimited), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return (textDelimitedString, delimitedGroup, countDelimited);
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(Delimited), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Format the originalRegexString for the search -- remove all beginning and end formatting characters
        /// </summary>
        /// <param name="startText">The original regex text without the formatting characters at the beginning and end </param>
        /// <returns>A String value.</returns>
        public static string PatternWithoutFormatting(string startText)
        {
            var traceArgs = new object[] { startText };
            var traceArgNames = new string[] { nameof(startText) };
            tracer.TraceEnter(nameof(PatternWithoutFormatting), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // A null or empty input is returned unchanged, without running either replacement.
                if (!string.IsNullOrEmpty(startText))
                {
                    // Removes, from the start only, a run of tokens that are either a backslash
                    // with any character other than s, or a literal "[" with optional "^",
                    // FormattingCharacters and a literal "]". The lookahead needs a non-pipe
                    // character after the run, so backtracking shortens the run until one follows,
                    // and if none does nothing is removed. Example: \b\dword becomes word, \b\d|x
                    // becomes \d|x, \b alone stays, and \sword keeps its \s.
                    startText = Regex.Replace(startText, @"^(?:(?:\\[^s])|(?:\[\^?" + FormattingCharacters + @"\]))+(?=[^\|])", string.Empty, RegexOptions.IgnoreCase);
                    // Every literal "[]" left in the pattern becomes [^\[]*, a run of any
                    // characters other than "[".
                    startText = startText.Replace("[]", @"[^\[]*");
                }

                var traceFinishArgs = new object[] { startText };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(PatternWithoutFormatting), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return startText;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(PatternWithoutFormatting), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
          }

        /// <summary>
        /// Sorts an array for punctuation.
        /// </summary>
        /// <param name="str">The string of punctuation to be sorted.</param>
        /// <returns>A sorted string of punctuation.</returns>
        private static string SortPunctuation(string str)
        {
            // Splits str into one-character strings, sorts them and joins them back; for example
            // cba becomes abc. An empty string returns empty, and a null str throws when its
            // Length is read.
            string[] Items = new string[str.Length];

            for (var i = 0; i <= Items.GetUpperBound(0); i++)
            {
                Items[i] = str.Substring(i, 1);
            }

            // Array.Sort on strings uses the default comparer, which is culture-sensitive, so the
            // order of punctuation marks follows the current culture rather than character codes.
            Array.Sort(Items);

            string strOutput = string.Empty;
            for (var i = 0; i <= Items.GetUpperBound(0); i++)
            {
                strOutput += Items[i];
            }

            return strOutput;
        }

        /// <summary>
        /// Create the regex strings used for multiple search by grouping words together.
        /// </summary>
        /// <param name="checkType" type="TorvoTor.PerfectIt.DataTypes.Checks.CheckType">CheckType checkType</param>
        /// <param name="reverseExists" type="bool">bool reverseExists</param>
        /// <param name="arrStringResults" type="string[,]">arrStringResults from preparation</param>
        /// <param name="arrSplitResults" type="string[]">arrSplitResults from preparation</param>
        /// <param name="iCountDelimited" type="int">iCountDelimited from preparation</param>
        /// <param name="regexPattern" type="string">regexPattern from preparation</param>
        /// <returns>bool and string</returns>
        public static (bool found, string regexPattern) GetRegexString(CheckType checkType, bool reverseExists, string[,] arrStringResults, string[] arrSplitResults, int iCountDelimited, string regexPattern)
        {
            var traceArgs = new object[] { checkType, reverseExists, arrStringResults, arrSplitResults, iCountDelimited, regexPattern };
            var traceArgNames = new string[] { nameof(checkType), nameof(reverseExists), nameof(arrStringResults), nameof(arrSplitResults), nameof(iCountDelimited), nameof(regexPattern) };
            tracer.TraceEnter(nameof(GetRegexString), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                var found = false;
                var caseSensitive = false;
                // Without rows the incoming pattern is handed back untouched with found false.
                if (arrStringResults == null)
                {
                    tracer.TraceLeave(nameof(GetRegexString), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { (found, regexPattern) });
                    return (found, regexPattern);
                }
                // Length of a two-dimensional array counts every cell, not rows: 3 rows of 4
                // columns give 12, so with 2 delimited entries the buffer has 26 slots. Slots
                // never filled stay null and the later loops skip them.
                string[] arrStrings = new string[arrStringResults.Length * 2 + iCountDelimited];

                // Checks listed here leave arrStrings all null and caseSensitive false, so their
                // result is built from the incoming regexPattern in the later switches; every
                // other check fills arrStrings from the rows.
                switch ((int)checkType.Id)
                {
                    case int id0 when id0 == (int)Ellipses.CheckType.Id:
                    case int id1 when id1 == (int)CheckTypes.HyphenationSpaces.Id:
                    case int id2 when id2 == (int)CheckTypes.EnDashHyphens.Id:
                    case int id3 when id3 == (int)CheckTypes.EnDashSpaces.Id:
                    case int id4 when id4 == (int)CheckTypes.IntlSpelling.Id:
                    case int id5 when id5 == (int)CheckTypes.Accents.Id:
                    case int id6 when id6 == (int)CheckTypes.CapWithinANoList.Id:
                    case int id7 when id7 == (int)CheckTypes.BulletPuncWithinAList.Id:
                    case int id8 when id8 == (int)CheckTypes.TableTitlesConsistency.Id:
                    case int id9 when id9 == (int)CheckTypes.PuncWithinANoList.Id:
                    case int id10 when id10 == (int)CheckTypes.TableBoxFigureOrder.Id:
                    case int id11 when id11 == (int)CheckTypes.CompoundWords.Id:
                    case int id12 when id12 == (int)CheckTypes.BulletCapWithinAList.Id:
                    case int id13 when id13 == (int)CheckTypes.NumCharacters.Id:
                    case int id14 when id14 == (int)CheckTypes.HyphenationWords.Id:
                    case int id15 when id15 == (int)CheckTypes.CapOfHeadings.Id:
                    case int id16 when id16 == (int)CheckTypes.CapOfPhrases.Id:
                    case int id17 when id17 == (int)CheckTypes.TableTitlesMissing.Id:
                    case int id18 when id18 == (int)CheckTypes.PreferredSpelling.Id:
                        break;
                    default:
                        for (var i = 0; i <= arrStringResults.GetUpperBound(0); i++)
                        {
                            if (!string.IsNullOrEmpty(arrStringResults[i, 0]))
                            {
                                // Main texts fill slots 0 to rows - 1. With no delimited entries
                                // every non-empty main text is copied; when iCountDelimited is
                                // above zero, a main text that contains "|" is skipped and its
                                // slot stays null.
                                if (iCountDelimited == 0) { arrStrings[i] = arrStringResults[i, 0]; }
                                else if (arrStringResults[i, 0].IndexOf("|") == -1) { arrStrings[i] = arrStringResults[i, 0]; }
                            }
                        }
                        if (reverseExists)
                        {
                            // Reverse texts go into slots rows to 2 * rows - 1, index i mapping
                            // back to row i - arrSize; with 3 rows that is slots 3, 4 and 5, under
                            // the same pipe rule as the main texts.
                            int arrSize = arrStringResults.GetUpperBound(0) + 1;

                            for (var i = arrSize; i <= arrSize + arrStringResults.GetUpperBound(0); i++)
                            {
                                if (!string.IsNullOrEmpty(arrStringResults[i - arrSize, 1]))
                                {
                                    if (iCountDelimited == 0) { arrStrings[i] = arrStringResults[i - arrSize, 1]; }
                                    else if (arrStringResults[i - arrSize, 1].IndexOf("|") == -1) { arrStrings[i] = arrStringResults[i - arrSize, 1]; }
                                }
                            }
                        }
                        if (iCountDelimited > 0)
                        {
                            // Split entries start at upper bound * 2 + 1, which is 2 * rows - 1:
                            // with 3 rows the first split entry lands in slot 5 and the rest
                            // follow in order.
                            int arrSize = (arrStringResults.GetUpperBound(0) * 2) + 1;
                            for (var i = arrSize; i <= arrSize + arrSplitResults.GetUpperBound(0); i++)
                            {
                                if (!string.IsNullOrEmpty(arrSplitResults[i - arrSize]))
                                { arrStrings[i] = arrSplitResults[i - arrSize]; }
                            }
                        }

                        // The array returned by SortItRevOneD replaces the buffer. caseSensitive
                        // becomes true only on this path and is later handed to
                        // RegexGenerator.OptimizeRegex.
                        arrStrings = ArrayAdjuster.SortItRevOneD(arrStrings);
                        caseSensitive = true;
                        break;
                }

                switch ((int)checkType.Id)
                {
                    case int id1 when id1 == (int)CheckTypes.AbbrevInTwoForms.Id:
                    case int id2 when id2 == (int)CheckTypes.AbbrevDefinedTwice.Id:
                    case int id3 when id3 == (int)CheckTypes.AbbrevNotUsed.Id:
                    case int id4 when id4 == (int)CheckTypes.AbbrevWithTwoDefinitions.Id:
                    case int id5 when id5 == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                    case int id6 when id6 == (int)CheckTypes.TablePunc.Id:
                    case int id7 when id7 == (int)CheckTypes.CapInTbls.Id:
                    case int id8 when id8 == (int)CheckTypes.Superscript.Id:
                    case int id9 when id9 == (int)CheckTypes.Italics.Id:
                    case int id10 when id10 == (int)CheckTypes.PhrasesToConsider.Id:
                        // For the abbreviation, table, superscript, italics and phrase checks,
                        // each non-empty entry loses one trailing straight apostrophe and is then
                        // passed through MakeSafeForRegex before any suffix is added.
                        for (var i = 0; i < arrStrings.GetUpperBound(0); i++)
                        {
                            if (!string.IsNullOrEmpty(arrStrings[i]))
                            {
                                if (arrStrings[i].Substring(arrStrings[i].Length - 1, 1) == "'")
                                { arrStrings[i] = arrStrings[i].Substring(0, arrStrings[i].Length - 1); }
                                arrStrings[i] = arrStrings[i].MakeSafeForRegex(false);
                                // The plural suffix is chosen after the trailing apostrophe was
                                // removed, so only an apostrophe elsewhere in the entry selects
                                // the ('s|s)? form, and only for entries that ToUpper leaves
                                // unchanged. Example: an entry reading ABC at this point becomes
                                // ABC(s)?$, while one reading A'B becomes A'B('s|s)?$.
                                if ((int)checkType.Id == (int)CheckTypes.AbbrevInTwoForms.Id || (int)checkType.Id == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id)
                                {
                                    if (arrStrings[i].ToUpper() == arrStrings[i] && arrStrings[i].IndexOf("'") > -1)
                                    { arrStrings[i] = arrStrings[i] + "('s|s)?$"; }
                                    else
                                    { arrStrings[i] = arrStrings[i] + "(s)?$"; }
                                }
                                else if ((int)checkType.Id == (int)CheckTypes.AbbrevDefinedTwice.Id || (int)checkType.Id == (int)CheckTypes.AbbrevNotUsed.Id ||
                                    (int)checkType.Id == (int)CheckTypes.AbbrevWithTwoDefinitions.Id || (int)checkType.Id == (int)CheckTypes.TablePunc.Id || (int)checkType.Id == (int)CheckTypes.CapInTbls.Id)
                                {
                                    // Same choice as above but ending in \b rather than $, and the
                                    // apostrophe form applies only to entries shorter than 9
                                    // characters. Example: ABC becomes ABC(s)?\b.
                                    if (arrStrings[i].Length < 9 && arrStrings[i].ToUpper() == arrStrings[i] && arrStrings[i].IndexOf("'") > -1)
                                    { arrStrings[i] = arrStrings[i] + "('s|s)?\\b"; }
                                    else
                                    { arrStrings[i] = arrStrings[i] + "(s)?\\b"; }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }

                switch ((int)checkType.Id)
                {
                    case int id1 when id1 == (int)CheckTypes.HyphenationSpaces.Id:
                    case int id2 when id2 == (int)CheckTypes.EnDashHyphens.Id:
                    case int id3 when id3 == (int)CheckTypes.EnDashSpaces.Id:
                    case int id4 when id4 == (int)CheckTypes.IntlSpelling.Id:
                    case int id5 when id5 == (int)CheckTypes.Accents.Id:
                    case int id6 when id6 == (int)CheckTypes.CapWithinANoList.Id:
                    case int id7 when id7 == (int)CheckTypes.CompoundWords.Id:
                    case int id8 when id8 == (int)CheckTypes.BulletCapWithinAList.Id:
                    case int id9 when id9 == (int)CheckTypes.NumCharacters.Id:
                    case int id10 when id10 == (int)CheckTypes.CapOfHeadings.Id:
                    case int id11 when id11 == (int)CheckTypes.PreferredSpelling.Id:
                        // An empty or null incoming pattern is left as it is and found stays false
                        // for these checks.
                        if (!string.IsNullOrEmpty(regexPattern))
                        {
                            // The incoming pattern's last character is dropped before wrapping.
                            // For example, "cat|dog|" becomes "^(cat|dog)$"; compound words,
                            // found within the text, become "\b(cat|dog)\b".
                            if ((int)checkType.Id == (int)CheckTypes.CompoundWords.Id)
                            { regexPattern = @"\b(" + regexPattern.Substring(0, regexPattern.Length - 1) + @")\b"; }
                            else if ((int)checkType.Id == (int)CheckTypes.NumCharacters.Id ||
                                (int)checkType.Id == (int)CheckTypes.CapWithinANoList.Id || (int)checkType.Id == (int)CheckTypes.BulletCapWithinAList.Id ||
                                (int)checkType.Id == (int)CheckTypes.CapOfHeadings.Id)
                            { regexPattern = "^(" + regexPattern.Substring(0, regexPattern.Length - 1) + @")$"; }
                            else if ((int)checkType.Id == (int)CheckTypes.PreferredSpelling.Id)
                            { regexPattern = "" + regexPattern.Substring(0, regexPattern.Length - 1); }
                            else if ((int)checkType.Id == (int)CheckTypes.Accents.Id)
                            {
                                // Accents is the one case here that keeps the last character: the
                                // whole pattern goes through MakeSafeForRegex(true), then "^(" is
                                // put in front and ")" after it, with no $ anchor.
                                regexPattern = regexPattern.MakeSafeForRegex(true);
                                regexPattern = "^(" + regexPattern + ")";
                            }
                            else { regexPattern = @"\b" + regexPattern.Substring(0, regexPattern.Length - 1) + @")"; }
                            // found is set for every listed check whose incoming pattern is
                            // non-empty, whichever wrapping was applied above.
                            found = true;
                        }
                        // These four checks get a trailing \b even when the incoming pattern was
                        // empty, in which case the result is just \b with found still false.
                        if ((int)checkType.Id == (int)CheckTypes.HyphenationSpaces.Id || (int)checkType.Id == (int)CheckTypes.EnDashHyphens.Id ||
                            (int)checkType.Id == (int)CheckTypes.EnDashSpaces.Id || (int)checkType.Id == (int)CheckTypes.IntlSpelling.Id)
                        { regexPattern = regexPattern + @"\b"; }
                        break;
                    default:
                        break;
                }

                switch ((int)checkType.Id)
                {
                    case int id0 when id0 == (int)Ellipses.CheckType.Id:
                    case int id1 when id1 == (int)CheckTypes.TableTitlesConsistency.Id:
                    case int id2 when id2 == (int)CheckTypes.TableBoxFigureOrder.Id:
                    case int id3 when id3 == (int)CheckTypes.CapOfPhrases.Id:
                        // These checks use the incoming pattern unchanged; found reports only
                        // whether it is non-empty.
                        if (!string.IsNullOrEmpty(regexPattern))
                            found = true;
                        break;
                    case int id1 when id1 == (int)CheckTypes.TableTitlesMissing.Id:
                        // found is set even for an empty or null pattern, which is then returned
                        // as it came in.
                        if (!string.IsNullOrEmpty(regexPattern)) { regexPattern = "(" + regexPattern + ")"; }
                        found = true;
                        break;
                    case int id1 when id1 == (int)CheckTypes.BulletPuncWithinAList.Id:
                    case int id2 when id2 == (int)CheckTypes.PuncWithinANoList.Id:
                    case int id3 when id3 == (int)CheckTypes.HyphenationWords.Id:
                        if (!string.IsNullOrEmpty(regexPattern))
                        {
                            found = true;
                            if ((int)checkType.Id == (int)CheckTypes.PuncWithinANoList.Id || (int)checkType.Id == (int)CheckTypes.HyphenationWords.Id)
                            {
                                // Escaped pipes become plain alternation, the last character is
                                // dropped, and the group is closed. Example: ab|cd| gives (ab|cd)$
                                // for PuncWithinANoList and, after the step below, \b(ab|cd)\b for
                                // HyphenationWords; BulletPuncWithinAList keeps its pattern
                                // unchanged.
                                regexPattern = regexPattern.Replace(@"\|", "|");
                                regexPattern = "(" + regexPattern.Substring(0, regexPattern.Length - 1) + ((int)checkType.Id == (int)CheckTypes.HyphenationWords.Id ? @")\b" : @")$");
                            }
                            if ((int)checkType.Id == (int)CheckTypes.HyphenationWords.Id)
                            { regexPattern = @"\b" + regexPattern; }
                        }
                        break;
                    case int id1 when id1 == (int)CheckTypes.AbbrevInTwoForms.Id:
                    case int id2 when id2 == (int)CheckTypes.AbbrevDefinedTwice.Id:
                    case int id3 when id3 == (int)CheckTypes.AbbrevNotUsed.Id:
                    case int id4 when id4 == (int)CheckTypes.AbbrevWithTwoDefinitions.Id:
                    case int id5 when id5 == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                    case int id6 when id6 == (int)CheckTypes.TablePunc.Id:
                    case int id7 when id7 == (int)CheckTypes.CapInTbls.Id:
                    case int id8 when id8 == (int)CheckTypes.AcroDefinitionTablePunctuation.Id:
                    case int id9 when id9 == (int)CheckTypes.PhrasesToConsider.Id:
                        // The incoming pattern is discarded and rebuilt from arrStrings, with the
                        // caseSensitive flag from the first switch and the check type's own case
                        // setting both passed to RegexGenerator.OptimizeRegex.
                        regexPattern = "^(";
                        string optimizedPattern = RegexGenerator.OptimizeRegex(arrStrings, 1, caseSensitive, CheckTypeExtensions.CaseSensitive(checkType));
                        if (!string.IsNullOrEmpty(optimizedPattern))
                        {
                            // The optimizer's last character is dropped before ")$" closes the
                            // group. If it returns nothing, the pattern stays as the bare "^(" and
                            // found keeps its earlier value.
                            optimizedPattern = optimizedPattern.Substring(0, optimizedPattern.Length - 1);
                            regexPattern = regexPattern + optimizedPattern + @")$";
                            found = true;
                        }
                        if ((int)checkType.Id == (int)CheckTypes.AcroDefinitionTablePunctuation.Id)
                        {
                            // The \b is appended whether or not the optimized part was added.
                            regexPattern = regexPattern + @"\b";
                        }
                        else if ((int)checkType.Id == (int)CheckTypes.PhrasesToConsider.Id)
                        {
                            // A bare "^(" means nothing was optimized; for phrases it is cleared
                            // to an empty string rather than kept.
                            if (regexPattern != "^(")
                            {
                                if (regexPattern.Substring(regexPattern.Length - 3, 3) != "" && regexPattern.Substring(regexPattern.Length - 3, 3) != "")
                                { regexPattern = regexPattern + @"\b"; }
                            }
                            else
                            { regexPattern = string.Empty; }

                            // Entries whose first character is not an English letter are added as
                            // extra alternatives after the anchored group, each one setting found.
                            // Example: with the group cleared and entries 3D and 4K, the result is
                            // 3D|4K.
                            for (var i = 0; i <= arrStrings.GetUpperBound(0); i++)
                            {
                                if (!string.IsNullOrEmpty(arrStrings[i]) && !arrStrings[i][0].IsEnglishLetter())
                                {
                                    found = true;
                                    if (!string.IsNullOrEmpty(regexPattern))
                                    { regexPattern = regexPattern + "|" + arrStrings[i]; }
                                    else
                                    { regexPattern = arrStrings[i]; }
                                }
                            }
                        }
                        break;
                    // Superscript and Italics discard the incoming pattern and join the non-empty
                    // entries of arrStrings with "|".
                    case int id1 when id1 == (int)CheckTypes.Superscript.Id:
                    case int id2 when id2 == (int)CheckTypes.Italics.Id:
                        (found, regexPattern) = CreateRegexPattern(found, arrStrings);
                        break;
                    default:
                        break;
                }

                var traceFinishArgs = new object[] { (found, regexPattern) };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(GetRegexString), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return (found, regexPattern);
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(GetRegexString), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }

        }
        
        /// <summary>
        /// If we have something in our array of strings then we have found a match so lets add it to
        /// the regex pattern.
        /// </summary>
        /// <param name="found" type="bool">if true then we have found a match</param>
        /// <param name="strArr" type="string">strArr from our preparation</param>
        /// <returns>bool and string</returns>
        private static (bool found, string regexPattern) CreateRegexPattern(bool found, string[] strArr)
        {
            // Each non-empty entry is appended after a "|", so the built string always starts with
            // a separator that is removed below. Example: x, null, y gives |x|y and then x|y.
            string regexPattern = string.Empty;
            for (var i = 0; i <= strArr.GetUpperBound(0); i++)
            {
                if (!string.IsNullOrEmpty(strArr[i]))
                {
                    // found is only ever set here, never cleared, so a true value passed in stays
                    // true even when every entry is empty.
                    found = true;
                    regexPattern = regexPattern + "|" + strArr[i];
                }
            }
            if (!string.IsNullOrEmpty(regexPattern))
            {
                if (regexPattern.Substring(0, 1) == "|")
                {
                    regexPattern = regexPattern.Substring(1, regexPattern.Length - 1);
                }
            }
            return (found, regexPattern);
        }

        /// <summary>
        /// Add extra space before given search.
        /// </summary>
        /// <param name="strWordToLocate">The word that is to be searched for.</param>
        /// <returns></returns>
        public static string AddExtraBoundary(string strWordToLocate)
        {
            var traceArgs = new object[] { strWordToLocate };
            var traceArgNames = new string[] { nameof(strWordToLocate) };
            tracer.TraceEnter(nameof(AddExtraBoundary), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                string strAfter = string.Empty;
                // Only the last character is inspected; an empty string fails on indexing and a
                // null one on Length, and either exception is traced and rethrown.
                char charCheckLast = strWordToLocate[strWordToLocate.Length - 1];

                // Returns only the suffix, not the word with it: \b when the last character is an
                // English or foreign letter, otherwise the empty string. Example: cat gives \b,
                // while cat. gives nothing.
                if (charCheckLast.IsEnglishLetter())
                    strAfter = @"\b";
                else if (charCheckLast.IsForeignLetter())
                    strAfter = @"\b";

                var traceFinishArgs = new object[] { strAfter };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(AddExtraBoundary), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return strAfter;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(AddExtraBoundary), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Determine if we reverse before and after (ie, do we need to search forward and backward or just one of those)
        /// </summary>
        /// <param name="checkType" type="Checks">CheckType checkType</param>
        /// <param name="selectionSearch" type="bool">bool selectionSearch</param>
        /// <returns>bool, bool and bool</returns>
        public static (bool before, bool after, bool reverse) BeforeAndAfter(CheckType checkType, bool selectionSearch)
        {
            var traceArgs = new object[] { checkType, selectionSearch };
            var traceArgNames = new string[] { nameof(checkType), nameof(selectionSearch) };
            tracer.TraceEnter(nameof(BeforeAndAfter), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Both sides start enabled and reverse disabled; each case below only turns sides
                // off or reverse on, and an unlisted check keeps these defaults.
                bool before = true;
                bool after = true;
                bool reverse = false;
                switch ((int)checkType.Id)
                {
                    // Hyphenated words keep only the before side.
                    case int id when id == (int)CheckTypes.HyphenationWords.Id:
                        after = false;
                        break;
                    case int id1 when id1 == (int)CheckTypes.BulletPuncWithinAList.Id:
                    case int id2 when id2 == (int)CheckTypes.PuncWithinANoList.Id:
                    case int id3 when id3 == (int)CheckTypes.Superscript.Id:
                    case int id4 when id4 == (int)CheckTypes.Italics.Id:
                    case int id5 when id5 == (int)CheckTypes.CapOfPhrases.Id:
                    case int id6 when id6 == (int)CheckTypes.PhrasesToConsider.Id:
                        // The punctuation, superscript, italics and phrase checks turn both sides
                        // off.
                        before = false;
                        after = false;
                        break;
                    case int id1 when id1 == (int)CheckTypes.AbbrevInTwoForms.Id:
                    case int id2 when id2 == (int)CheckTypes.AbbrevWithTwoDefinitions.Id:
                    case int id3 when id3 == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                    case int id4 when id4 == (int)CheckTypes.AbbrevDefinedTwice.Id:
                    case int id5 when id5 == (int)CheckTypes.AbbrevNotUsed.Id:
                    case int id6 when id6 == (int)CheckTypes.TablePunc.Id:
                    case int id7 when id7 == (int)CheckTypes.CapInTbls.Id:
                        // The abbreviation and table checks keep the before side and switch
                        // reverse on.
                        after = false;
                        reverse = true;
                        break;
                    default:
                        break;
                }
                // selectionSearch has effect only here: outside a selection search, a check for
                // which AllowWholeWordSearch returns true loses both sides, whatever the switch
                // set; reverse is left as the switch set it.
                if (!selectionSearch && checkType.AllowWholeWordSearch())
                {
                    after = false;
                    before = false;
                }
                var traceFinishArgs = new object[] { (before, after, reverse) };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(BeforeAndAfter), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return (before, after, reverse);
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(BeforeAndAfter), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// SetUpGroupArrays splits the text into two groups forward and backward
        /// </summary>
        /// <param name="checkType" type="Checks">CheckType checkType</param>
        /// <param name="reverseExists" type="bool">bool reverseExists</param>
        /// <param name="arrStringResults" type="string[,]">arrStringResults from preparation</param>
        /// <returns>string[] and string[]</returns>
        public static (string[] delimitedGroup, string[] textFoundGroup) SetUpGroupArrays(CheckType checkType, bool reverseExists, string[,] arrStringResults)
        {
            var traceArgs = new object[] { checkType, reverseExists, arrStringResults };
            var traceArgNames = new string[] { nameof(checkType), nameof(reverseExists), nameof(arrStringResults) };
            tracer.TraceEnter(nameof(SetUpGroupArrays), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Both arrays get one slot per row, so index i in either always refers to row i; a
                // null arrStringResults throws here and is traced and rethrown.
                string[] arrDelimitedString = new String[arrStringResults.GetUpperBound(0) + 1];
                string[] arrFoundText = new String[arrStringResults.GetUpperBound(0) + 1];
                // For PhrasesToConsider both arrays are returned with every slot null.
                if ((int)checkType.Id != (int)CheckTypes.PhrasesToConsider.Id)
                {
                    for (var i = 0; i <= arrStringResults.GetUpperBound(0); i++)
                    {
                        if (!string.IsNullOrEmpty(arrStringResults[i, 0]))
                        {
                            switch ((int)checkType.Id)
                            {
                                case int id when id == (int)CheckTypes.BulletPuncWithinAList.Id:
                                case int id1 when id1 == (int)CheckTypes.PuncWithinANoList.Id:
                                case int id2 when id2 == (int)CheckTypes.HyphenationWords.Id:
                                    // The punctuation and hyphenation checks store column 2 rather
                                    // than the main text, upper-cased; a null column 2 leaves the
                                    // slot null.
                                    arrDelimitedString[i] = arrStringResults[i, 2]?.ToUpper();
                                    break;
                                case int id3 when id3 == (int)CheckTypes.AbbrevInTwoForms.Id:
                                case int id4 when id4 == (int)CheckTypes.AbbrevDefinedTwice.Id:
                                case int id5 when id5 == (int)CheckTypes.AbbrevNotUsed.Id:
                                case int id6 when id6 == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                                case int id7 when id7 == (int)CheckTypes.AcroDefinitionTablePunctuation.Id:
                                    // The abbreviation checks keep the original case, as GetTester
                                    // does for the same five ids, so the tested text and these
                                    // entries share one case form. A trailing straight apostrophe
                                    // is cut, except for AcroDefinitionTablePunctuation.
                                    arrDelimitedString[i] = arrStringResults[i, 0];
                                    if ((int)checkType.Id != (int)CheckTypes.AcroDefinitionTablePunctuation.Id && arrDelimitedString[i].Substring(arrDelimitedString[i].Length - 1, 1) == "'")
                                    {
                                        arrDelimitedString[i] = arrDelimitedString[i].Substring(0, arrDelimitedString[i].Length - 1);
                                    }
                                    break;
                                default:
                                    arrDelimitedString[i] = arrStringResults[i, 0].ToUpper();
                                    break;
                            }
                        }

                        // The reverse slot is filled for every row while reverseExists is true,
                        // whether or not column 0 was empty.
                        if (reverseExists)
                        {
                            if (!string.IsNullOrEmpty(arrStringResults[i, 1]))
                            {
                                switch ((int)checkType.Id)
                                {
                                    case int id when id == (int)CheckTypes.BulletPuncWithinAList.Id:
                                    case int id1 when id1 == (int)CheckTypes.PuncWithinANoList.Id:
                                    case int id2 when id2 == (int)CheckTypes.HyphenationWords.Id:
                                        // With column 3 empty, continue moves straight to the next
                                        // row; since nothing follows in the loop body, the slot is
                                        // left null just as a break would leave it.
                                        if (string.IsNullOrEmpty(arrStringResults[i, 3])) { continue; }
                                        else { arrFoundText[i] = arrStringResults[i, 3].ToUpper(); }
                                        break;
                                    case int id3 when id3 == (int)CheckTypes.AbbrevInTwoForms.Id:
                                    case int id4 when id4 == (int)CheckTypes.AbbrevDefinedTwice.Id:
                                    case int id5 when id5 == (int)CheckTypes.AbbrevNotUsed.Id:
                                    case int id6 when id6 == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                                    case int id7 when id7 == (int)CheckTypes.AcroDefinitionTablePunctuation.Id:
                                        // Reverse entries follow the same case and apostrophe
                                        // rules as the main entries above.
                                        arrFoundText[i] = arrStringResults[i, 1];
                                        if ((int)checkType.Id != (int)CheckTypes.AcroDefinitionTablePunctuation.Id && arrFoundText[i].Substring(arrFoundText[i].Length - 1, 1) == "'")
                                        {
                                            arrFoundText[i] = arrFoundText[i].Substring(0, arrFoundText[i].Length - 1);
                                        }
                                        break;
                                    default:
                                        arrFoundText[i] = arrStringResults[i, 1].ToUpper();
                                        break;
                                }
                            }
                        }
                    }
                }
                var traceFinishArgs = new object[] { (arrDelimitedString, arrFoundText) };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(SetUpGroupArrays), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return (arrDelimitedString, arrFoundText);
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(SetUpGroupArrays), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// ReturnSentence sends back the entire paragraph, sentence, or word that is found
        /// </summary>
        /// <param name="strDocText">strDocText - Text of the physical document</param>
        /// <param name="intStartSelection">intStartSelection - first location where found</param>
        /// <param name="intEndSelection">intEndSelection - last location where found</param>
        /// <param name="blnReturnParagraph">bool blnReturnParagraph</param>
        /// <param name="blnReturnFinalPunc">bool blnReturnFinalPunc - true if we are to find punctuation with our search result</param>
        /// <returns>string of text</returns>
        public static string ReturnSentence(string strDocText, int intStartSelection, int intEndSelection, bool blnReturnParagraph = false, bool blnReturnFinalPunc = false)
        {
            var traceArgs = new object[] { strDocText, intStartSelection, intEndSelection, blnReturnParagraph, blnReturnFinalPunc };
            var traceArgNames = new string[] { nameof(strDocText), nameof(intStartSelection), nameof(intEndSelection), nameof(blnReturnParagraph), nameof(blnReturnFinalPunc) };
            tracer.TraceEnter(nameof(ReturnSentence), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                string strReturn = string.Empty;

                // A start at or beyond the end of the text returns the empty string. An end before
                // the start or past the length makes a Substring call throw, which is traced and
                // rethrown.
                if (intStartSelection < strDocText.Length)
                {
                    string strBefore = strDocText.Substring(0, intStartSelection);
                    string strAfter = strDocText.Substring(intEndSelection, strDocText.Length - intEndSelection);
                    int iAfterCount = 0;
                    int iBeforeCount = 0;

                    // Sentence mode stops at runs of . ? ! ¿ ¡; paragraph mode stops at runs of
                    // carriage returns or form feeds instead.
                    string end = @"[.?!¿¡]+";
                    if (blnReturnParagraph)
                    {
                        end = @"[\r\f]+";
                    }

                    // The loop just runs the two searches in turn: first the last terminator run
                    // before the match, searched right to left, then the first terminator run
                    // after it. A failed Match has Index 0, so with no terminator before, the
                    // whole of strBefore is kept.
                    for (int i = 1; i <= 2; i++)
                    {
                        if (i == 1)
                        {
                            iBeforeCount = Regex.Match(strBefore, end, RegexOptions.RightToLeft).Index;
                        }
                        else
                        {
                            iAfterCount = Regex.Match(strAfter, end).Index;
                        }
                    }

                    // An index of 0 after the match means either no terminator or one right at the
                    // start of strAfter; both keep exactly one character. Otherwise the text up to
                    // but not including the terminator is kept, and blnReturnFinalPunc extends it
                    // by one to take the terminator in.
                    if (iAfterCount == 0)
                    {
                        iAfterCount = 1;
                    }
                    else if (blnReturnFinalPunc && strAfter.Length > iAfterCount)
                    {
                        iAfterCount = iAfterCount + 1;
                    }

                    // The before part starts at the terminator itself, so the preceding mark is
                    // included. Example: in One. Two three. with the match three (start 9, end
                    // 14), strBefore is One. Two with its last . at 3, giving . Two ; strAfter is
                    // . with its terminator at 0, so one character is kept and the result is . Two
                    // three.
                    strReturn = strBefore.Substring(iBeforeCount, strBefore.Length - iBeforeCount);
                    // The matched text, from start up to end, goes in unchanged between the before
                    // and after parts.
                    strReturn += strDocText.Substring(intStartSelection, intEndSelection - intStartSelection);

                    // With nothing after the match the adjusted count is not used, so the
                    // substring below cannot run past an empty strAfter.
                    if (!string.IsNullOrEmpty(strAfter))
                    {
                        strReturn += strAfter.Substring(0, iAfterCount);
                    }

                    // After the cut, one more character is appended when it is a sentence mark or
                    // a double quote (char 34), so a closing quote straight after the kept text is
                    // carried along.
                    if (blnReturnFinalPunc && strAfter.Length > iAfterCount)
                    {
                        string Character = strAfter.Substring(iAfterCount, 1);
                        if ((@".?!¿¡" + Convert.ToString(Convert.ToChar(34))).IndexOf(Character) > -1)
                        {
                            strReturn += Character;
                        }
                    }
                }

                var traceFinishArgs = new object[] { strReturn };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(ReturnSentence), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return strReturn;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(ReturnSentence), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Determine if the text we found is not a quote.
        /// </summary>
        /// <param name="strFullSentenceExpanded">String strFullSentenceExpanded</param>
        /// <returns>Bool value</returns>
        public static bool IsNotAQuote(string strFullSentenceExpanded)
        {
            var traceArgs = new object[] { strFullSentenceExpanded };
            var traceArgNames = new string[] { nameof(strFullSentenceExpanded) };
            tracer.TraceEnter(nameof(IsNotAQuote), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Starts as true and is only ever set to false; text of 8 characters or fewer is
                // never examined and returns true.
                bool blnProcess = true;
                if (strFullSentenceExpanded.Length > 8)
                {
                    string strFirst = strFullSentenceExpanded.Substring(0, 3);
                    string strLast = strFullSentenceExpanded.Substring(strFullSentenceExpanded.Length - 2, 2);
                    string strCheck = @"\w";
                    // Any letter, digit or underscore among the first three characters ends the
                    // test with false.
                    Match m = Regex.Match(strFirst, strCheck);

                    if (m.Success)
                    {
                        blnProcess = false;
                    }
                    else
                    {
                        strCheck = @"\w";
                        // When the text ends in "]" the end is not examined, so with no word
                        // character at the start the result stays true.
                        if (strLast.Substring(1, 1) != "]")
                        {
                            // Otherwise a word character in the last two characters also gives
                            // false.
                            m = Regex.Match(strLast, strCheck);
                            if (m.Success)
                            {
                                blnProcess = false;
                            }
                            else
                            {
                                // The last test looks for a word character, a double quote and
                                // whitespace in the first three characters, together with
                                // whitespace, a double quote and whitespace in the last two; both
                                // must match to give false. Example: the ten-character text
                                // "...done!" with its quotes returns true, while Hello world
                                // returns false at the first test.
                                strCheck = @"\w" + Convert.ToString(Convert.ToChar(34)) + "\\s";
                                string strCheckLast = @"\s" + Convert.ToString(Convert.ToChar(34)) + "\\s";
                                m = Regex.Match(strFirst, strCheck);

                                if (m.Success && Regex.Match(strLast, strCheckLast).Success)
                                {
                                    blnProcess = false;
                                }
                            }
                        }
                    }
                }

                var traceFinishArgs = new object[] { blnProcess };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(IsNotAQuote), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return blnProcess;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(IsNotAQuote), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Get the text for the word or phrase that we will check the regex pattern against (for a tester) and determine
        /// if the text needs adjustment
        /// </summary>
        /// <param name="checkType">CheckType checkType</param>
        /// <param name="strToTest">String strToTest</param>
        public static (string strToTest, string strToTestUpper) GetTester(CheckType checkType, string strToTest)
        {
            var traceArgs = new object[] { checkType, strToTest };
            var traceArgNames = new string[] { nameof(checkType), nameof(strToTest) };
            tracer.TraceEnter(nameof(GetTester), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // A null or empty strToTest comes back unchanged, paired with an empty upper form.
                string strToTestUpper = string.Empty;
                if (!string.IsNullOrEmpty(strToTest))
                {
                    string strLastUcase = strToTest.Substring(strToTest.Length - 1, 1);
                    if (strLastUcase == "’" || strLastUcase == "'")
                    { strToTest = strToTest.Substring(0, strToTest.Length); }

                    // A leading right single quotation mark is removed, while a leading straight
                    // apostrophe is kept. Example: ’tis becomes tis.
                    if (strToTest.Substring(0, 1) == "’")
                    {
                        strToTest = strToTest.Substring(1, strToTest.Length - 1);
                    }

                    // The same five abbreviation ids that SetUpGroupArrays stores in original case
                    // stay in original case here; every other check gets the upper-case form.
                    // Example: ’tis gives tis and TIS.
                    switch ((int)checkType.Id)
                    {
                        case int id1 when id1 == (int)CheckTypes.AbbrevInTwoForms.Id:
                        case int id2 when id2 == (int)CheckTypes.AbbrevDefinedTwice.Id:
                        case int id3 when id3 == (int)CheckTypes.AbbrevNotUsed.Id:
                        case int id4 when id4 == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                        case int id5 when id5 == (int)CheckTypes.AcroDefinitionTablePunctuation.Id:
                            strToTestUpper = strToTest;
                            break;
                        default:
                            strToTestUpper = strToTest?.ToUpper();
                            break;
                    }
                }

                var traceFinishArgs = new object[] { (strToTest, strToTestUpper) };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(GetTester), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return (strToTest, strToTestUpper);
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(GetTester), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Based on the issue and the text found determine if the text found for error or fix group is the same or different so that
        /// the issue will pass or fail if different then the one we want to apply the same results to.
        /// </summary>
        /// <param name="issuesList">is a List of Issues</param>
        /// <param name="reverseExists">if true reverse exists</param>
        /// <param name="strToTestUpper">text that is Upper case to test</param>
        /// <param name="iCountDelimited">iCountDelimited from preparation</param>
        /// <param name="lookAgain">bool lookAgain - initially passed in as true but this may change during this method</param>
        /// <returns>bool, bool, bool, int</returns>
        public static (bool lookAgain, bool mainPass, bool reversePass, int intSearchLooped) GetMainOrReverse(List<Issue> issuesList, bool reverseExists, string strToTestUpper, int iCountDelimited, bool lookAgain)
        {
            var traceArgs = new object[] { issuesList, reverseExists, strToTestUpper, iCountDelimited, lookAgain };
            var traceArgNames = new string[] { nameof(issuesList), nameof(reverseExists), nameof(strToTestUpper), nameof(iCountDelimited), nameof(lookAgain) };
            tracer.TraceEnter(nameof(GetMainOrReverse), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                bool mainPass = false;
                bool reversePass = false;
                // With no matching issue, mainPass and reversePass stay false, lookAgain keeps its
                // incoming value, and intSearchLooped is 0, the same index a match on the first
                // issue reports.
                int intSearchLooped = 0;
                // Issues are scanned in list order and only the first whose main or reverse
                // upper-case text equals strToTestUpper is used; == on strings is ordinal and
                // case-sensitive, so both sides must already be in the same case form.
                for (var j = 0; j < issuesList.Count; j++)
                {
                    if (issuesList[j].ReverseTextFoundUCase == strToTestUpper || issuesList[j].MainTextFoundUCase == strToTestUpper)
                    {
                        intSearchLooped = j;
                        // That single issue is wrapped in a new list and handed to
                        // GetTextResultErrorGroup with mainPass, reversePass and lookAgain by
                        // reference; their values after the call are what this method returns.
                        GetTextResultErrorGroup(new List<Issue> { issuesList[j] }, strToTestUpper, iCountDelimited, reverseExists, ref mainPass, ref reversePass, ref lookAgain);
                        break;
                    }
                }

                //Return the issue and whether we found a main pass or reverse Pass
                var traceFinishArgs = new object[] { (lookAgain, mainPass, reversePass, intSearchLooped) };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(GetMainOrReverse), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return (lookAgain, mainPass, reversePass, intSearchLooped);
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(GetMainOrReverse), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Checks for abbreviation tables, box information
        /// </summary>
        /// <param name="checkType" type="Checks">CheckType checkType</param>
        /// <param name="arrCountResults" type="int[,]">arrCountResults - how many results we found for each search string</param>
        /// <param name="iGroup" type="int">iGroup - index for which search string we are analyzing</param>
        /// <param name="strDoNotMatch" type="string">strDoNotMatch - words which shouldn't be in the results (e.g. boxfigureorder)</param>
        /// <param name="blnReverse" type="bool">blnReverse - is true if we are looking at a reverse regex string</param>
        /// <param name="strToTestUpper" type="string">strToTestUpper from preparation</param>
        /// <returns></returns>
        public static bool AcroFilter(CheckType checkType, int[,] arrCountResults, int iGroup, string strDoNotMatch, bool blnReverse, string strToTestUpper)
        {
            var traceArgs = new object[] { checkType, arrCountResults, iGroup, strDoNotMatch, blnReverse, strToTestUpper };
            var traceArgNames = new string[] { nameof(checkType), nameof(arrCountResults), nameof(iGroup), nameof(strDoNotMatch), nameof(blnReverse), nameof(strToTestUpper) };
            tracer.TraceEnter(nameof(AcroFilter), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Starts true; only three checks can turn it false, and every other check type
                // returns true without reading the counts.
                bool blnReturn = true;
                switch ((int)checkType.Id)
                {
                    case int id when id == (int)CheckTypes.AbbrevNotUsed.Id:
                        // AbbrevNotUsed gives false as soon as the reverse count in column 1 is
                        // positive.
                        if (arrCountResults[iGroup, 1] > 0) { blnReturn = false; }
                        break;
                    case int id when id == (int)CheckTypes.AbbrevUsedBeforeDefinition.Id:
                        // strDoNotMatch is searched for the text wrapped in pipes, so it must hold
                        // every entry with a pipe on each side: |ABC|XYZ| matches ABC, while
                        // ABC|XYZ| does not. The count test runs first, so a null strDoNotMatch
                        // throws only when column 0 is zero.
                        if (arrCountResults[iGroup, 0] > 0 || strDoNotMatch.IndexOf("|" + strToTestUpper + "|") > -1) { blnReturn = false; }
                        break;
                    case int id when id == (int)CheckTypes.TablePunc.Id:
                        // TablePunc reads a different column by direction: a reverse search gives
                        // false when the main count is zero, a main search gives false when the
                        // reverse count is positive.
                        if (blnReverse)
                            { if (arrCountResults[iGroup, 0] == 0) { blnReturn = false; } }
                        else
                        { if (arrCountResults[iGroup, 1] > 0) { blnReturn = false; } }
                        break;
                    default:
                        break;
                }

                var traceFinishArgs = new object[] { blnReturn };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(AcroFilter), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return blnReturn;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(AcroFilter), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Determine if the search found is actually in the document passed in.  Or, if the character before the node is a
        /// letter or number, or the character before or after the searchstring is a letter or number.
        /// </summary>
        /// <param name="search" type="string">search - search string</param>
        /// <param name="blnCheckAfter" type="bool">blnCheckAfter - if true check the character after the characters in the search string</param>
        /// <param name="charBefore" type="char">charBefore - character before found result</param>
        /// <param name="charAfter" type="char">charAfter - character after found result</param>
        /// <returns></returns>
        public static bool IsCharacterBeforeNodeALetterOrNumber(string search, bool blnCheckAfter, char charBefore, char charAfter)
        {
            // record the method and args for debug tracing
            var traceArgs = new object[] { search, blnCheckAfter, charBefore, charAfter };
            var traceArgNames = new string[] { nameof(search), nameof(blnCheckAfter), nameof(charBefore), nameof(charAfter) };
            tracer.TraceEnter(nameof(IsCharacterBeforeNodeALetterOrNumber), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // An empty search throws at the first Substring; the exception is traced and
                // rethrown.
                bool blnCheck = false;
                // When the search starts with a straight apostrophe, the character before is not
                // tested and the result starts as false.
                if (search.Substring(0, 1) != "'")
                {
                    // True when charBefore passes any of the four character tests, such as a
                    // letter or digit directly before the match.
                    if (charBefore.IsUppercase() || charBefore.IsLowercase() || charBefore.IsNumeric() || charBefore.IsForeignLetter()) {  blnCheck = true; }
                    else { blnCheck = false; }
                }
                // The character after is tested only when requested and the before test did not
                // already give true, and never when the search ends in a straight apostrophe or a
                // backtick. Example: search cat with a space before and 1 after gives true when
                // blnCheckAfter is set.
                if (blnCheckAfter && blnCheck == false)
                {
                    string strLastUcase = search.Substring(search.Length - 1, 1);
                    if (strLastUcase != "'" && strLastUcase != "`")
                    {
                        if (charAfter.IsUppercase() || charAfter.IsLowercase() || charAfter.IsNumeric() || charAfter.IsForeignLetter()) { blnCheck = true; }
                        else { blnCheck = false; }
                    }
                }

                // record the return values for debug tracing
                var traceFinishArgs = new object[] { blnCheck };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(IsCharacterBeforeNodeALetterOrNumber), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return blnCheck;
            }
            catch (Exception e)
            {
                // record the exception for debug tracing
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(IsCharacterBeforeNodeALetterOrNumber), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Determine if the apostrophe is a posessive or contraction
        /// </summary>
        /// <param name="search" type="string">search - search string</param>
        /// <param name="charAfter" type="char">charAfter - character after the character in the search string</param>
        /// <param name="charTwoAfter" type="char">charTwoAfter - character two after the character in the search string</param>
        /// <param name="iTotalMoved" type="int">iTotalMoved - how many spaces we have moved out of the selection to include more punctuation</param>
        /// <returns></returns>
        public static bool IsCharacterAfterNodeAnApostropheOrSOrPunc(string search, char charAfter, char charTwoAfter, ref int iTotalMoved)
        {
            var traceArgs = new object[] { search, charAfter, charTwoAfter, iTotalMoved };
            var traceArgNames = new string[] { nameof(search), nameof(charAfter), nameof(charTwoAfter), nameof(iTotalMoved) };
            tracer.TraceEnter(nameof(IsCharacterAfterNodeAnApostropheOrSOrPunc), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // The incoming value of iTotalMoved is never read; every path overwrites it, and
                // only the s case below can set it to 1.
                bool blnCheck = false;
                switch (charAfter)
                {
                    case 'S':
                    case 's':
                        // After an s, the result is true only when the character two after is not
                        // a letter or digit, and then iTotalMoved is 1 so the s can be taken in.
                        // Example: a match followed by s and a space gives true and 1; followed by
                        // s and m it gives false and 0.
                        if (charTwoAfter.IsUppercase()) { blnCheck = false; }
                        else if (charTwoAfter.IsLowercase()) { blnCheck = false; }
                        else if (charTwoAfter.IsNumeric()) { blnCheck = false; }
                        else if (charTwoAfter.IsForeignLetter()) { blnCheck = false; }
                        else { blnCheck = true; }
                        if (!blnCheck)
                        { iTotalMoved = 0; }
                        else { iTotalMoved = 1; }
                        break;
                    // A straight or curly apostrophe right after the match always gives true
                    // without moving.
                    case '\'':
                    case '’':
                        iTotalMoved = 0;
                        blnCheck = true;
                        break;
                    default:
                        // Any other character gives true when it is not a letter or digit, such as
                        // a comma or a space, and false otherwise.
                        if (charAfter.IsUppercase()) { blnCheck = false; }
                        else if (charAfter.IsLowercase()) { blnCheck = false; }
                        else if (charAfter.IsNumeric()) { blnCheck = false; }
                        else if (charAfter.IsForeignLetter()) { blnCheck = false; }
                        else { blnCheck = true; }
                        iTotalMoved = 0;
                        break;
                }

                var traceFinishArgs = new object[] { blnCheck, iTotalMoved };
                // The second name records the final iTotalMoved beside the return value, since it
                // goes back to the caller through ref.
                var traceFinishArgNames = new string[] { null, nameof(iTotalMoved) };
                tracer.TraceLeave(nameof(IsCharacterAfterNodeAnApostropheOrSOrPunc), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return blnCheck;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(IsCharacterAfterNodeAnApostropheOrSOrPunc), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }

        /// <summary>
        /// Some checks will not work or need extra consideration so this code determines which
        /// ones we are allowing even test rules for.
        /// </summary>
        /// <param name="checkType" type="CheckType">checkType</param>
        public static bool AllowWholeWordSearch(this CheckType checkType)
        {
            var traceArgs = new object[] { checkType };
            var traceArgNames = new string[] { nameof(checkType) };
            tracer.TraceEnter(nameof(AllowWholeWordSearch), null, traceArgNames, traceArgs);
            var timeCalled = System.Diagnostics.Stopwatch.GetTimestamp();

            try
            {
                // Returns false for every check type; BeforeAndAfter consults it when the search
                // is not a selection search.
                bool blnReturn = false;
                var traceFinishArgs = new object[] { blnReturn };
                var traceFinishArgNames = new string[] { null };
                tracer.TraceLeave(nameof(AllowWholeWordSearch), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceFinishArgNames, traceFinishArgs);
                return blnReturn;
            }
            catch (Exception e)
            {
                var traceErrorArgs = new object[] { e };
                var traceErrorArgNames = new string[] { nameof(e) };
                tracer.TraceLeave(nameof(AllowWholeWordSearch), null, timeCalled, System.Diagnostics.Stopwatch.GetTimestamp(), traceErrorArgNames, traceErrorArgs);
                throw;
            }
        }
    }
}
