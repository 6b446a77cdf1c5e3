/*
 * Builds and queries '|'-separated regex patterns that gather the terms found by a style check.
 * AddMatchToRegex either starts a pattern with GetNewPatternToCheck or extends it with
 * GetExtendedPattern. GetExtendedPattern calls PatternContainsMatch so a term is not added twice,
 * and it also keeps a '|'-joined list of plain results taken from one row of a two-dimensional
 * results array. GetPatternToCheck merges an array of patterns, filtered by a per-entry case flag:
 * entries that start with \b go into one group anchored at start or whitespace, and the rest
 * follow it. GetSpacingAroundDashesPattern joins the text a pattern matches. Each public method
 * traces entry, result or exception through the shared logger and rethrows.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers
{
    public static class StylePointsRegexHelper
    {
        /// <summary>
        /// Static and readonly, so it is created once for the type and shared by every traced
        /// method below.
        /// </summary>
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StylePointsRegexHelper));

        /// <summary>
        /// DoesntPattern Match -> Return true
        /// </summary>
		public static bool PatternDoesntContainMatch(this string regPattern, string searchItem, int index)
        {
            //LOGGING
            var logArgNames = new[] { $"{nameof(regPattern)}", $"{nameof(searchItem)}", $"{nameof(index)}" };
            var logArgValues = new object[] { regPattern, searchItem, index };
            // The timestamp taken right after TraceEnter is paired with a second one in every
            // TraceLeave, on both the success and exception paths, so each enter record has a
            // matching leave.
            log.TraceEnter($"{nameof(PatternDoesntContainMatch)}", null, logArgNames, logArgValues);
            var __logTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            //-

            try
            {
                // The index is passed on as the style-check number, so the SpacingAroundDashes
                // rules of PatternContainsMatch apply here as well. A null or empty pattern gives
                // true.
                bool __trace_result = !PatternContainsMatch(regPattern, searchItem, index);
                //LOGGING
                logArgNames = new string[] { null };
                logArgValues = new object[] { __trace_result };
                log.TraceLeave($"{nameof(PatternDoesntContainMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                return __trace_result;
            }
            catch (Exception ex)
            {
                //LOGGING
                logArgNames = new[] { "exception" };
                logArgValues = new object[] { ex };
                // The failure is logged first. The bare throw then rethrows the same exception
                // with its original stack trace.
                log.TraceLeave($"{nameof(PatternDoesntContainMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                throw;
            }
        }

        /// <summary>
        /// Returns false for a null or empty pattern. For other style checks it is a substring
        /// test of "|" plus the escaped term and its boundary, ending at a '|' or the end of the
        /// pattern, so the first branch of a pattern is never
        /// found; GetNewPatternToCheck puts the first term after "(^|\s)", not after a '|'.
        /// </summary>
        public static bool PatternContainsMatch(this string regPattern, string searchItem, int stylePointCheck)
        {
            //LOGGING
            var logArgNames = new[] { $"{nameof(regPattern)}", $"{nameof(searchItem)}", $"{nameof(stylePointCheck)}" };
            var logArgValues = new object[] { regPattern, searchItem, stylePointCheck };
            log.TraceEnter($"{nameof(PatternContainsMatch)}", null, logArgNames, logArgValues);
            var __logTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            //-

            try
            {
                // This is tested before the style type, so a missing pattern is false for every
                // check, SpacingAroundDashes included.
                if (regPattern == null || regPattern == string.Empty)
                {
                    //LOGGING
                    logArgNames = new string[] { null };
                    logArgValues = new object[] { false };
                    log.TraceLeave($"{nameof(PatternContainsMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                    //-
                    return false;
                }

                // SpacingAroundDashes terms are stored tweaked rather than regex-escaped (see
                // GetNewPatternToCheck). This branch therefore compares whole alternatives for
                // equality instead of doing a substring search.
                if ((StyleTypes)stylePointCheck == StyleTypes.SpacingAroundDashes)
                {
                    searchItem = searchItem.TweakForRegexSpaces();
                    // TrimStart strips every leading '\', 'b' or '(' character in any order, not
                    // just the sequence "\b(". For example, "\b(^|\s)x|y" becomes "^|\s)x|y" and
                    // splits into "^", "\s)x" and "y".
                    var regPattenTweaked = regPattern.TrimStart('\\', 'b', '(').Split('|');
                    foreach (var patern in regPattenTweaked)
                    {
                        var tweakedRegexPattern = patern.Trim('|');
                        // String == is an exact, case-sensitive ordinal comparison. The first
                        // equal alternative returns true, and the rest are not checked.
                        if (searchItem == tweakedRegexPattern)
                        {
                            //LOGGING
                            logArgNames = new string[] { null };
                            logArgValues = new object[] { true };
                            log.TraceLeave($"{nameof(PatternContainsMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                            //-
                            return true;
                        }
                    }

                    //LOGGING
                    logArgNames = new string[] { null };
                    logArgValues = new object[] { false };
                    log.TraceLeave($"{nameof(PatternContainsMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                    //-
                    return false;
                }

                // The leading '|' in the search string means only whole alternatives are found,
                // never the tail of a longer one. For example, "|cat|" is not found in
                // "x|concat|".
                bool __trace_result = (regPattern + "|").IndexOf("|" + searchItem.MakeSafeForRegex() + SearchFunctions.AddExtraBoundary(searchItem) + "|") > -1;

                //LOGGING
                logArgNames = new string[] { null };
                logArgValues = new object[] { __trace_result };
                log.TraceLeave($"{nameof(PatternContainsMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                return __trace_result;
            }
            catch (Exception ex)
            {
                //LOGGING
                logArgNames = new[] { "exception" };
                logArgValues = new object[] { ex };
                log.TraceLeave($"{nameof(PatternContainsMatch)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                throw;
            }
        }

        /// <summary>
        /// Returns the text of every case-insensitive match of pattern in inputText, joined with
        /// '|', or an empty string when pattern is null or empty. A malformed pattern or a null
        /// inputText makes Regex.Matches throw; the exception is logged and rethrown.
        /// </summary>
        public static string GetSpacingAroundDashesPattern(this string inputText, string pattern)
        {
            //LOGGING
            var logArgNames = new[] { $"{nameof(inputText)}", $"{nameof(pattern)}" };
            var logArgValues = new object[] { inputText, pattern };
            log.TraceEnter($"{nameof(GetSpacingAroundDashesPattern)}", null, logArgNames, logArgValues);
            var __logTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            //-

            try
            {
                if (pattern != null && pattern != string.Empty)
                {
                    // Example: inputText "a - b -- c" with pattern "\s-+\s" matches " - " and " --
                    // ", which gives " - | -- ". The matched text is joined as is, without regex
                    // escaping.
                    string __trace_result = GetMatches(Regex.Matches(inputText, pattern, RegexOptions.IgnoreCase));

                    //LOGGING
                    logArgNames = new string[] { null };
                    logArgValues = new object[] { __trace_result };
                    log.TraceLeave($"{nameof(GetSpacingAroundDashesPattern)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                    //-
                    return __trace_result;
                }
                else
                {
                    //LOGGING
                    logArgNames = new string[] { null };
                    logArgValues = new object[] { string.Empty };
                    log.TraceLeave($"{nameof(GetSpacingAroundDashesPattern)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                    //-
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                //LOGGING
                logArgNames = new[] { "exception" };
                logArgValues = new object[] { ex };
                log.TraceLeave($"{nameof(GetSpacingAroundDashesPattern)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                throw;
            }
        }

        private static string GetMatches(MatchCollection matches)
        {
            // default(Seq<string>) is LanguageExt's empty sequence, and Add returns a new sequence
            // with the item appended, so the reassignment is required. Match order and duplicates
            // are kept, and no matches gives an empty string.
            var finalPattern = default(Seq<string>);
            foreach (Match match in matches)
            {
                finalPattern = finalPattern.Add(match.Value);
            }
            return string.Join("|", finalPattern);
        }

        /// <summary>
        /// Builds one regex from only those entries whose shouldIgnoreCase flag equals anyCase.
        /// shouldIgnoreCase needs at least as many items as regexPatternBuilder, or indexing throws
        /// IndexOutOfRangeException. If no entry qualifies, the result is an empty string.
        /// </summary>
        public static string GetPatternToCheck(this string[] regexPatternBuilder, bool[] shouldIgnoreCase, bool anyCase)
        {
            //LOGGING
            var logArgNames = new[] { $"{nameof(regexPatternBuilder)}", $"{nameof(shouldIgnoreCase)}", $"{nameof(anyCase)}" };
            var logArgValues = new object[] { regexPatternBuilder, shouldIgnoreCase, anyCase };
            log.TraceEnter($"{nameof(GetPatternToCheck)}", null, logArgNames, logArgValues);
            var __logTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            //-

            try
            {
                // Example: entries "\bfoo", "bar" and "\bbaz", all with flags equal to anyCase,
                // give boundary "((^|\s)foo|baz" and non-boundary "bar", which combine to
                // "((^|\s)foo|baz)|bar".
                var (boundaryRegex, nonBoundaryRegex) = GetCombinedRegexPattern(regexPatternBuilder, shouldIgnoreCase, anyCase);
                string __trace_result = CombineBoundaryAndNonBoundaryPatterns((boundaryRegex, nonBoundaryRegex));

                //LOGGING
                logArgNames = new string[] { null };
                logArgValues = new object[] { __trace_result };
                log.TraceLeave($"{nameof(GetPatternToCheck)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-

                return __trace_result;
            }
            catch (Exception ex)
            {
                //LOGGING
                logArgNames = new[] { "exception" };
                logArgValues = new object[] { ex };
                log.TraceLeave($"{nameof(GetPatternToCheck)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                throw;
            }
        }



        /// <summary>
        /// Splits the qualifying non-empty entries, in array order, into two '|'-joined strings.
        /// Entries starting with \b (ordinal test) go into the first string with the \b removed;
        /// all others go into the second.
        /// </summary>
        private static (string, string) GetCombinedRegexPattern(this string[] regexPatternBuilder, bool[] shouldIgnoreCase, bool anyCase)
        {
            var regexBoundary = string.Empty;
            var regexNonBoundary = string.Empty;

            // For a one-dimensional array GetUpperBound(0) is Length - 1, so every entry is
            // visited. An empty array returns two empty strings.
            for (int i = 0; i <= regexPatternBuilder.GetUpperBound(0); i++)
            {
                // Entries whose flag differs from anyCase are left out of both strings.
                if (shouldIgnoreCase[i] == anyCase)
                {
                    // IsNotEmpty is checked first so that empty entries are skipped; StartsWith
                    // also handles strings shorter than two characters.
                    if (regexPatternBuilder[i].IsNotEmpty() && regexPatternBuilder[i].StartsWith(@"\b", StringComparison.Ordinal))
                        regexBoundary = GetCombinedBoundaryPatterns(regexPatternBuilder, regexBoundary, i);
                    else if (regexPatternBuilder[i].IsNotEmpty())
                        regexNonBoundary = GetCombinedNonBoundaryPatterns(regexPatternBuilder, regexNonBoundary, i);
                }
            }

            return (regexBoundary, regexNonBoundary);
        }

        private static string GetCombinedNonBoundaryPatterns(string[] regexPatternBuilder, string regexNonBoundary, int i)
        {
            // A '|' is added only between items, so the result never starts with a separator.
            if (string.IsNullOrEmpty(regexNonBoundary))
                regexNonBoundary = regexPatternBuilder[i];
            else
                regexNonBoundary = regexNonBoundary + '|' + regexPatternBuilder[i];

            return regexNonBoundary;
        }

        private static string GetCombinedBoundaryPatterns(string[] regexPatternBuilder, string regexBoundary, int i)
        {
            // The first boundary entry opens an outer group "((^|\s)" and leaves it open, so
            // CombineBoundaryAndNonBoundaryPatterns must add the closing ')'. Substring(2, Length
            // - 2) drops the leading \b, which the caller's StartsWith check guarantees is
            // present.
            if (string.IsNullOrEmpty(regexBoundary))
                regexBoundary = @"((^|\s)" + regexPatternBuilder[i].Substring(2, regexPatternBuilder[i].Length - 2);
            else
                regexBoundary = regexBoundary + '|' + regexPatternBuilder[i].Substring(2, regexPatternBuilder[i].Length - 2);

            return regexBoundary;
        }



        /// <summary>
        /// Closes the group opened by GetCombinedBoundaryPatterns and appends the non-boundary
        /// alternatives after a '|'. With no boundary part it returns the non-boundary part alone,
        /// and with neither part it returns an empty string. The ')' is added only when a boundary
        /// part exists.
        /// </summary>
        public static string CombineBoundaryAndNonBoundaryPatterns(this (string boundary, string nonBoundary) regexBoundary)
        {
            //LOGGING
            var logArgNames = new[] { $"{nameof(regexBoundary)}" };
            var logArgValues = new object[] { regexBoundary };
            log.TraceEnter($"{nameof(CombineBoundaryAndNonBoundaryPatterns)}", null, logArgNames, logArgValues);
            var __logTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            //-

            try
            {
                var finalRegExPattern = string.Empty;
                if (regexBoundary.Item1.IsNotEmpty())
                {
                    finalRegExPattern = string.Format("{0}{1}", regexBoundary.Item1, ')');

                    if (regexBoundary.Item2.IsNotEmpty())
                        finalRegExPattern = finalRegExPattern + '|' + regexBoundary.Item2;
                }
                else if (regexBoundary.Item2.IsNotEmpty())
                    finalRegExPattern = regexBoundary.Item2;

                //LOGGING
                logArgNames = new string[] { null };
                logArgValues = new object[] { finalRegExPattern };
                log.TraceLeave($"{nameof(CombineBoundaryAndNonBoundaryPatterns)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-

                return finalRegExPattern;
            }
            catch (Exception ex)
            {
                //LOGGING
                logArgNames = new[] { "exception" };
                logArgValues = new object[] { ex };
                log.TraceLeave($"{nameof(CombineBoundaryAndNonBoundaryPatterns)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                throw;
            }
        }

        /// <summary>
        /// Adds one found term to a running pattern and to a running plain list. With no pattern
        /// yet, it starts fresh from result alone and arrStringResults is not read. Otherwise
        /// GetExtendedPattern updates both values, using row stylePointCheck of arrStringResults.
        /// </summary>
        public static (string regexPattern, string resultForArray) AddMatchToRegex(this string result, string stylePointsRegexPattern, string[,] arrStringResults, int stylePointCheck, string resultForArray)
        {
            //LOGGING
            var logArgNames = new[] { $"{nameof(result)}", $"{nameof(stylePointsRegexPattern)}", $"{nameof(arrStringResults)}", $"{nameof(stylePointCheck)}", $"{nameof(resultForArray)}" };
            var logArgValues = new object[] { result, stylePointsRegexPattern, arrStringResults, stylePointCheck, resultForArray };
            log.TraceEnter($"{nameof(AddMatchToRegex)}", null, logArgNames, logArgValues);
            var __logTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            //-

            try
            {
                if (stylePointsRegexPattern.IsNotEmpty())
                {
                    (string patternResult, string arrayResult) = GetExtendedPattern(stylePointsRegexPattern, arrStringResults, result, stylePointCheck, resultForArray);
                    stylePointsRegexPattern = patternResult;
                    resultForArray = arrayResult;
                }
                else
                {
                    // The fresh list holds just this result, replacing whatever resultForArray was
                    // passed in.
                    stylePointsRegexPattern = GetNewPatternToCheck(result, stylePointCheck);
                    resultForArray = result;
                }

                (string regexPattern, string resultForArray) __trace_result = (stylePointsRegexPattern, resultForArray);

                //LOGGING
                logArgNames = new string[] { null };
                logArgValues = new object[] { __trace_result };
                log.TraceLeave($"{nameof(AddMatchToRegex)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                return __trace_result;
            }
            catch (Exception ex)
            {
                //LOGGING
                logArgNames = new[] { "exception" };
                logArgValues = new object[] { ex };
                log.TraceLeave($"{nameof(AddMatchToRegex)}", null, __logTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), logArgNames, logArgValues);
                //-
                throw;
            }
        }


        /// <summary>
        /// Builds the first alternative of a pattern: "(^|\s)" followed by the term, tweaked for
        /// SpacingAroundDashes or otherwise escaped with its extra boundary added.
        /// </summary>
        private static string GetNewPatternToCheck(string result, int stylePointCheck)
        {
            bool addExtraBoundary = true;
            string stylePointsRegexPattern;
            //SpacingAroundDashes
            if ((StyleTypes)stylePointCheck == StyleTypes.SpacingAroundDashes)
                stylePointsRegexPattern = @"(^|\s)" + result.TweakForRegexSpaces();
            else
                stylePointsRegexPattern = @"(^|\s)" + result.MakeSafeForRegex() + SearchFunctions.AddExtraBoundary(result);

            // Currency is the only style left without the leading \b. Such a pattern lands in the
            // non-boundary group of GetCombinedRegexPattern, while a pattern with the prefix lands
            // in the boundary group.
            if ((StyleTypes)stylePointCheck == StyleTypes.Currency)
                addExtraBoundary = false;

            if (addExtraBoundary)
                stylePointsRegexPattern = @"\b" + stylePointsRegexPattern;
            return stylePointsRegexPattern;
        }

        /// <summary>
        /// The term is appended as a new '|' alternative only when PatternContainsMatch does not
        /// already find it. Appended alternatives carry neither the "(^|\s)" nor the \b prefix that
        /// the first one has.
        /// </summary>
        private static (string regexPattern, string resultForArray) GetExtendedPattern(string stylePointsRegexPattern, string[,] arrStringResults, string result, int stylePointCheck, string resultForArray)
        {
            if (PatternDoesntContainMatch(stylePointsRegexPattern, result, stylePointCheck))
            {
                //SpacingAroundDashes
                if ((StyleTypes)stylePointCheck == StyleTypes.SpacingAroundDashes)
                {
                    var resultWithTweaks = result.TweakForRegexSpaces();
                    stylePointsRegexPattern = stylePointsRegexPattern + '|' + resultWithTweaks;
                }
                else
                    stylePointsRegexPattern = stylePointsRegexPattern + '|' + result.MakeSafeForRegex() + SearchFunctions.AddExtraBoundary(result);
            }
            // stylePointCheck must be a valid row index of arrStringResults. If that cell is
            // empty, resultForArray restarts as result.
            if (arrStringResults[stylePointCheck, 0].IsNotEmpty())
            {
                // IndexOf is a substring test. Given "colour|grey", the result "our" is treated as
                // present and the passed-in resultForArray is returned unchanged, while "red"
                // gives "colour|grey|red".
                if (arrStringResults[stylePointCheck, 0].IndexOf(result) == -1)
                    resultForArray = arrStringResults[stylePointCheck, 0] + '|' + result;
            }
            else
                resultForArray = result;
            return (stylePointsRegexPattern, resultForArray);
        }

    }
}
