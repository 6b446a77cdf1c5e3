/*
 * Turns a semicolon-delimited acronym list into a sorted array, a table and a regex, then searches
 * document text with that regex. GetSortedAcronyms may first add bespoke acronyms from column 0 of
 * a find/replace table. It then drops ignored and repeated entries and sorts what remains.
 * AddAcronymsToArray stores the sorted list in column 1 of an 18-column table.
 * GetAcronymListPattern builds an unclosed "(" alternation from the same list, which
 * GetRegexMatchesForAcronymList closes and runs against the text. Each public method runs its
 * logic in a local function and traces entry, the result or the exception before rethrowing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using LanguageExt;
using LanguageExt.UnsafeValueAccess;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{
    public static class ListOfAcronymsHelpers
    {
        /// <summary>
        /// Shared by every method here for entry and exit tracing.
        /// </summary>
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ListOfAcronymsHelpers));

        public static string[] GetSortedAcronyms(this string listOfAllAcronyms, bool bespoke,
            string[,] findReplace, Seq<string> excludedTerms)
        {
            static string[] MethodLogic(string listOfAllAcronyms, bool bespoke,
                string[,] findReplace, Seq<string> excludedTerms)
            {
                // The same flag also decides, through GetExcludedAcronyms, whether excludedTerms
                // join the ignore list.
                if (bespoke)
                {
                    // The null-coalesce keeps the later RemoveExcludedAcronyms and Split calls
                    // working on a string.
                    listOfAllAcronyms = listOfAllAcronyms.AddBespokeAcronyms(findReplace) ?? string.Empty;
                }

                // The list is wrapped in semicolons, so Split yields empty first and last entries:
                // ";ABC;DEF;" gives "", "ABC", "DEF", "". AddAcronymsToArray skips these blanks.
                return ArrayAdjuster.SortItRevOneD(listOfAllAcronyms
                    .RemoveExcludedAcronyms(IgnoreLists.AbbreviationsToIgnore.GetExcludedAcronyms(excludedTerms, bespoke))
                    .Split(';'));
            }

            try
            {
                Log.TraceEnter("listOfAcronym: {0} \r\n bespoke: {1} \r\n find: {2} \r\n excludedTerms: {3}", listOfAllAcronyms, bespoke,
                               findReplace, excludedTerms);

                var result = MethodLogic(listOfAllAcronyms, bespoke, findReplace, excludedTerms);
                Log.TraceLeave("return {0}", result);
                return result;
            }
            catch (Exception e)
            {
                Log.TraceLeave("threw {0}", e);
                throw;
            }
        }

        public static string AddBespokeAcronyms(this string listOfAllAcronyms, string[,] findReplace)
        {
            static string MethodLogic(string listOfAllAcronyms, string[,] findReplace)
            {
                // Seeding ";" lets the ";acronym;" containment test work for the first addition:
                // "" becomes ";" and then ";ABC;".
                if (listOfAllAcronyms.IsEmpty())
                {
                    listOfAllAcronyms = @";";
                }
                // A null table makes the comparison against null false, so the loop is skipped.
                // Otherwise it runs through the last row index.
                for (var i = 0; i <= findReplace?.GetUpperBound(0); i++)
                {
                    var acronym = findReplace.ElementAtOrDefault(i, 0);
                    // This duplicate test is case-sensitive and looks for the whole term between
                    // semicolons. It matches only when the list already uses the ";A;B;" form.
                    if (acronym.IsNotEmpty() && listOfAllAcronyms.DoesNotContain(@";" + acronym + @";"))
                    {
                        listOfAllAcronyms += acronym + @";";
                    }
                }

                return listOfAllAcronyms;
            }

            try
            {
                Log.TraceEnter("listOfAcronym: {0} \r\n find: {1}", listOfAllAcronyms,
                               findReplace);

                var result = MethodLogic(listOfAllAcronyms, findReplace);
                Log.TraceLeave("return {0}", result);
                return result;
            }
            catch (Exception e)
            {
                Log.TraceLeave("threw {0}", e);
                throw;
            }
        }

        public static string[,] AddAcronymsToArray(this string[] listOfSortedAcronyms)
        {
            static string[,] MethodLogic(string[] listOfSortedAcronyms)
            {
                // Rows follow the sorted order, and only column 1 is filled here. Rows for blank
                // entries stay entirely null.
                var acronymsArray = new string[listOfSortedAcronyms.Length, 18];
                for (var counter = 0; counter < listOfSortedAcronyms.Length; counter++)
                {
                    if (listOfSortedAcronyms[counter].IsNotBlank())
                    {
                        acronymsArray[counter, 1] = listOfSortedAcronyms[counter];
                    }
                }

                return acronymsArray;
            }

            try
            {
                Log.TraceEnter("listOfSortedAcronyms: {0}", listOfSortedAcronyms);

                var result = MethodLogic(listOfSortedAcronyms);
                Log.TraceLeave("return {0}", result);
                return result;
            }
            catch (Exception e)
            {
                Log.TraceLeave("threw {0}", e);
                throw;
            }
        }

        public static Seq<string> GetExcludedAcronyms(this Seq<string> abbreviationsToIgnore, Seq<string> excludedTerms, bool bespoke)
        {
            static Seq<string> MethodLogic(Seq<string> abbreviationsToIgnore, Seq<string> excludedTerms, bool bespoke)
            {
                // When bespoke is false, excludedTerms are ignored completely.
                return bespoke ? abbreviationsToIgnore.Concat(excludedTerms) : abbreviationsToIgnore;
            }

            try
            {
                Log.TraceEnter("abbreviationsToIgnore {0} excludedTerms {1} bespoke {2}", abbreviationsToIgnore, excludedTerms, bespoke);

                var result = MethodLogic(abbreviationsToIgnore, excludedTerms, bespoke);

                Log.TraceLeave("return {0}", result);
                return result;
            }
            catch (Exception e)
            {
                Log.TraceLeave("threw {0}", e);
                throw;
            }
        }

        private static string RemoveExcludedAcronyms(this string acronymList, Seq<string> excludedAcronyms)
        {
            // An empty input returns "" rather than ";".
            if (acronymList.IsEmpty())
            {
                return string.Empty;
            }
            string[] acronyms = acronymList.Split(';');
            // Starting with ";" keeps every kept entry enclosed in semicolons, which the duplicate
            // test below relies on.
            string remaining = ";";
            for (int counter = 0; counter < acronyms.Length; counter++)
            {
                string acronym = acronyms[counter];
                // The exclusion test upper-cases the candidate, so only upper-case ignore entries
                // can match. The duplicate test compares the upper-cased form with the stored
                // spelling, for example ";ABC;DEF;ABC;" becomes ";ABC;DEF;".
                if (acronym.IsNotEmpty() && !excludedAcronyms.Contains(acronym.ToUpper()) && !remaining.Contains(";" + acronym.ToUpper() + ";"))
                {
                    remaining += acronyms[counter] + ";";
                }
            }
            return remaining;
        }

        public static string GetAcronymListPattern(this string[] listOfSortedAcronyms)
        {
            static string GenerateAcronymListPattern(string[] listOfSortedAcronyms)
            {
                var patternOrigin = RegexGenerator.OptimizeRegex(listOfSortedAcronyms, 1);
                // The group is opened but left unclosed, and GetRegexMatchesForAcronymList appends
                // the closing parenthesis.
                var pattern = $@"{'(' }{patternOrigin.RemoveLastDelimiter('|')}";
                // If the generator gave nothing, only "(" remains, and the empty string returned
                // makes the match step return None.
                return pattern != '('.ToString() ? pattern : string.Empty;
            }

            try
            {
                Log.TraceEnter("listOfSortedAcronyms {0}", listOfSortedAcronyms);

                var result = GenerateAcronymListPattern(listOfSortedAcronyms);

                Log.TraceLeave("return {0}", result);
                return result;
            }
            catch (Exception e)
            {
                Log.TraceLeave("threw {0}", e);
                throw;
            }
        }

        public static Option<MatchCollection> GetRegexMatchesForAcronymList(this string acronymListPattern, string docText)
        {
            static Option<MatchCollection> MethodLogic(string acronymListPattern, string docText)
            {
                if (acronymListPattern.IsNotEmpty() && docText.IsNotEmpty())
                {
                    // Appends the ')' that closes the group opened in GetAcronymListPattern.
                    acronymListPattern = acronymListPattern + ')'.ToString().Replace('\\', '/');
                    // There are three alternatives, each with its own capture group. Group 1 is a
                    // bare acronym with an optional plural s, not followed by a lower-case letter
                    // or ’, nor by an optional space and a comma, colon, semicolon, ampersand,
                    // slash or hyphen. Group 2 is the acronym in straight single quotes. Group 3
                    // is the acronym in square brackets.
                    var pattern = $@"({acronymListPattern}s?)\b(?![a-z’])(?!\s?[,:;&\/‐-])|"
                                  + "'" + $@"({acronymListPattern}s?)\b(?!‘|’s?)" + "'" + $@"|\[({acronymListPattern}s?)\b(?!′s?)\]";

                    return Regex.Matches(docText, pattern);
                }
                // Without a pattern or text, no regex is run.
                return Option<MatchCollection>.None;
            }

            try
            {
                Log.TraceEnter("acronymListPattern {0} docText {1} ", acronymListPattern, docText);

                var result = MethodLogic(acronymListPattern, docText);

                Log.TraceLeave("return {0}", result);
                return result;
            }
            catch (Exception e)
            {
                Log.TraceLeave("threw {0}", e);
                throw;
            }
        }
    }
}
