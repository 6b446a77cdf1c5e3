using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public partial class Accents: PerfectItTest
    {
        public Accents() : base(Configuration.CheckTypes.Accents) { }

        private new static readonly LoggerAdapter il = LogManagerAdapter.GetLogger(typeof(Accents));

        /// <summary>
        /// Gets the Overall result string based on the number of matches and the styles applied to the results.
        /// </summary>
        /// <param name="arrString">List of all the matched accented terms [from StyleData.MainRegExComparison] separated by "|" for each entry as well as two suffixes, one for the type of match being returned and one for any replacement term, also separated by delimiters.
        /// Each array item should be "case|main match|reverse match|instructions|0"</param>
        /// <param name="arrInt">Ditto for array of result counts [in text] where the values are case sensitive count | case insensitive count</param>
        /// <param name="intTestType">Defines the type of the test as defined by PerfectItXXcounting enum</param>
        /// <returns>Creates the overall results text string based on the matches found.</returns>
        public string GetInitialList(ref string[,] arrString, ref int[,] arrInt, int intTestType = 1)
        {
            il.TraceEnter(new[] { "arrString", "arrInt", "intTestType" }, arrString, arrInt, intTestType);
            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;
            try {
                //o If using bespoke styles, then additional processing required. If no matches, then don't process any further
                var blnBespoke = StyleData.BespokeExists;

                var combinedAccents = LanguageExt.Map<string, Lst<AccentTerm>>.Empty;
                var accentsToIgnore = IgnoreLists.AccentsToIgnore;

                if (blnBespoke)
                {
                    // The house style's exclusions are lower-cased and appended to the built-in
                    // ignore list, so lookups against it must use lower-case match text.
                    accentsToIgnore = ConcatNonBlankDelimitedStringsAsList(accentsToIgnore, StyleData.Exclude);
                    // Find-and-replace pairs are seeded before the text is scanned, so the
                    // common-accent regex includes their accentless forms as keys.
                    combinedAccents = AddFindAndReplaceAsAccents(combinedAccents, StyleData.FindReplace);
                }

                // The common scan runs over the keys of the map, so with no bespoke style the map
                // starts empty and FindCommonAccents returns it unchanged. The result is then
                // empty.
                combinedAccents = FindCommonAccents(combinedAccents, accentsToIgnore, InputText);
                if (!combinedAccents.Any())
                {
                    result = string.Empty;
                }
                else
                {
                    // The second scan searches only for accented terms already gathered, so it
                    // depends on the first scan having filled the map.
                    combinedAccents = FindOtherAccents(combinedAccents, accentsToIgnore, InputText);

                    var (terms, strings, integers) = SetOutputValues(combinedAccents);
                    arrString = strings;
                    arrInt = integers;

                    // The output arrays are only replaced when there are matches; otherwise the
                    // caller's arrays stay as they were.
                    result = terms.Count <= 0
                        ? string.Empty
                        : "Check diacritics in: " + string.Join(", ", terms) + ".";
                }
            }
            catch (Exception x) {
                il.TraceLeave(new[] { "arrString", "arrInt", "intTestType" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { "arrString", "arrInt", "intTestType" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), result, arrString, arrInt);
            return result;
        }

        private static Seq<string> ConcatNonBlankDelimitedStringsAsList(Seq<string> baseList, string input)
        {
            // Entries are split on '¬' and empty pieces are dropped, so doubled or trailing
            // separators add no blank terms.
            return string.IsNullOrEmpty(input)
                ? baseList
                : baseList.Concat(input.ToLower().Split('¬').Filter(x => !string.IsNullOrEmpty(x)));
        }

        private static (List<string> terms, string[,] strings, int[,] integers) SetOutputValues(Map<string, Lst<AccentTerm>> combinedAccents)
        {
            // Filter to usable accents
            var accents = GetListOfAccents(combinedAccents).Filter(x => (x.Item1.TermType == AccentTermType.BespokeReplace || x.Item1.Count > 0) && x.Item2.Count > 0);

            if (accents.Count <= 0)
            {
                return (new List<string>(), new string[0, 0], new int[0, 0]);
            }

            var terms = new List<string>();
            var output = new string[accents.Count, 6]; //0-Found word;1-exact terms;2-instructions;5-explanation
            var counts = new int[accents.Count, 5]; //0-Total counts of accents in doc, 1-Number of accents matched, 2-0/1 bespoke find and replace
            var i = 0;

            foreach (var accent in accents)
            {
                // The total count adds the second key's count to the counts of every remaining
                // variant; the first key's own count goes in the next column. For example, counts
                // of 3 for the second key and 2 and 1 for two variants give a total of 6.
                counts[i, 0] = accent.Item2.Count + accent.Item3.Fold(0, (z, y) => z + y.Count);
                counts[i, 1] = accent.Item1.Count;

                var exactTerms = ExactTerms(accent.Item1);
                var otherVariations = ExactTerms(accent.Item2);
                var ignoredAccents = ExactTermsListFromOtherAccents(accent.Item3);

                // Column 0 lists the second key's spellings followed by the used variants; column
                // 1 lists the first key's spellings. Both are joined with the results delimiter,
                // which the summary and option text later cut at the first occurrence.
                output[i, 0] = string.Join(IPIConstants.RESULTS_FOUND_DELIMITER.ToString(), otherVariations.Concat(ignoredAccents));
                output[i, 1] = string.Join(IPIConstants.RESULTS_FOUND_DELIMITER.ToString(), exactTerms);

                // ReSharper disable once MergeIntoPattern
                if (accent.Item1.TermType == AccentTermType.BespokeReplace)
                {
                    // Column 2 of the counts acts as the bespoke flag that WrapOldResult reads
                    // back, so it must stay 1 for find-and-replace rows and 0 for all others.
                    counts[i, 2] = 1;
                    output[i, 2] = accent.Item1.Instructions.Value;
                    output[i, 5] = accent.Item1.DetailedExplanation.DecodedValue;
                }
                else
                {
                    counts[i, 2] = 0;
                    // A bespoke replacement term is left out of the listed terms; the list holds
                    // only spellings the document might contain.
                    terms.Add(accent.Item1.Term);
                }

                terms.Add(accent.Item2.Term);
                if (accent.Item3.Any())
                {
                    terms.AddRange(accent.Item3
                        .Filter(x => x.Count > 0)
                        .Map(x => x.Term));
                }

                i++;
            }

            // Groups may share spellings, so duplicates are removed while the order of first
            // appearance is kept.
            terms = terms.Distinct().ToList();

            return (terms, output, counts);
        }

        private static Lst<string> ExactTermsListFromOtherAccents(Lst<AccentTerm> i)
        {
            // Filter out other variants if not used in the document
            // This traverses the nested structure, and removes accent variants that don't have any exact terms that are used.
            var used = i.Filter(x => x.Count > 0);
            var results = used.Fold(Lst<string>.Empty, (l, z) => l.AddRange(ExactTerms(z)));
            return results;
        }

        private static Lst<string> ExactTerms(AccentTerm i)
        {
            // A term with no recorded exact spellings falls back to its key. This covers bespoke
            // terms, which are created with an empty list.
            return i.ExactTerms.Any() ? i.ExactTerms : List(i.Term);
        }

        private static Seq<(AccentTerm key1, AccentTerm key2, Lst<AccentTerm> variants)> GetListOfAccents(Map<string, Lst<AccentTerm>> i)
        {
            return i.Fold(LanguageExt.Seq<(AccentTerm key1, AccentTerm key2, Lst<AccentTerm> variants)>.Empty, (t, s) =>
            {
                return getTwoAccentedTerms(s).Match(x => t.Add(x), () => t);
            });
        }

        private static Option<(AccentTerm key1, AccentTerm key2, Lst<AccentTerm> variants)> getTwoAccentedTerms(Lst<AccentTerm> i)
        {
            if (i == Lst<AccentTerm>.Empty) return Option<(AccentTerm key1, AccentTerm key2, Lst<AccentTerm> variants)>.None;

            // The first key prefers a BespokeReplace term, the second a BespokeSearch term; each
            // is removed from the list before the next lookup, so the two keys are always distinct
            // entries and what remains is only the variants.
            var (list, key1Option) = Find(i, x => x.TermType == AccentTermType.BespokeReplace);
            i = list;

            var (lst, key2Option) = Find(i, x => x.TermType == AccentTermType.BespokeSearch);
            i = lst;

            var key1 = key1Option;

            // A result exists only when both keys were found, so a group with a single term is
            // dropped. Variants with a zero count are filtered out here, so only spellings seen in
            // the text stay in the third item.
            return key1.SelectMany(x => key2Option, (y,z) => (y,z,i.Filter(x => x.Count > 0)));
        }

        private static (Lst<AccentTerm> list, Option<AccentTerm> item) Find(Lst<AccentTerm> i, Func<AccentTerm, bool> predicate)
        {
            var results = i.Find(predicate);
            // When the predicate finds nothing, the most frequent term stands in, so plain
            // consistency groups from the text still yield two keys.
            results = results.Match(x => (Option<AccentTerm>)x, () => FindAlwaysOne(i));

            return results.Match(
                     x => (i.Remove(x), (Option<AccentTerm>)x),
                     () => (i, Option<AccentTerm>.None));
        }

        /// <summary>
        /// Picks the term with the highest Count as a fallback key when no term of the wanted type
        /// exists; on a tie the later term wins because the comparison is strict, and an empty list
        /// gives None.
        /// </summary>
        private static Option<AccentTerm> FindAlwaysOne(Lst<AccentTerm> i)
        {
            return i.IsEmpty
                ? Option<AccentTerm>.None
                : i.Reduce((x, z) => x.Count > z.Count ? x : z);
        }

        private Map<string, Lst<AccentTerm>> FindCommonAccents(Map<string, Lst<AccentTerm>> i, Seq<string> s, string t)
        {
            //o Process only the text that has been prepared
            if (!i.Any()) return i;

            // Iterate through all accents and enumerate all usages in the text.
            var optimisedRegEx = RegexGenerator.OptimizeRegex(i.Keys.ToArray(), 1, false, false);
            optimisedRegEx = TorvoTor.PerfectIt.Core.Helpers.StringExtensions.RemoveLastDelimiter(optimisedRegEx, '|');
            optimisedRegEx = optimisedRegEx.EnclosePatternInNonCapturingGroup();
            var stRegEx = optimisedRegEx;

            // Matching ignores case; the lower-cased match is the map key, while the original text
            // is kept as an exact spelling for the capitalisation of fixes.
            var matches = Regex.Matches(t, stRegEx, RegexOptions.IgnoreCase);

            // Update progress bar for only every 10th match
            var num = t.Length / 1000 * (stRegEx.Length / 100);
            num /= 10;
            UpdateProgress(0, num, 50, 0);

            foreach (Match match in matches)
            {
                var matchText = match.Value;
                var matchTextLower = matchText.ToLower();

                // Ignored words are skipped before any count is changed, so they never show up in
                // the results.
                if (s.Contains(matchTextLower))
                    continue;
                // Add or update lookup in accents table
                i = i.Find(matchTextLower).Match(x => i.AddOrUpdate(matchTextLower, AddOrUpdate(x, matchTextLower, matchText)), () => i.Add(matchTextLower, List(CreateFoundOtherAccent(matchTextLower, matchText), new AccentTerm[0])));
            }
            return i;
        }

        /// <summary>
        /// Adds the BespokeSearch and BespokeReplace pairs from the find and replace list as accents
        /// </summary>
        private static Map<string, Lst<AccentTerm>> AddFindAndReplaceAsAccents(Map<string, Lst<AccentTerm>> i, string[,] s)
        {
            for (var j = 0; j < s.GetLength(0); j++)
            {
                // Rows with an empty or missing find column are skipped, so gaps in the table are
                // allowed. Column 1 is the replacement, column 2 the instructions and column 7 the
                // explanation.
                var find = s.ElementAtOrDefault(j, 0)?.ToLower();
                if (string.IsNullOrEmpty(find)) continue;

                var findWithoutAccents = find.RemoveAccents();
                var foundAccent = AccentTerm.New(find.MakeSafeForRegex(false).ToLower(), AccentTermType.BespokeSearch, Lst<string>.Empty, 0, StyleInstructions.New(s.ElementAtOrDefault(j, 2)), DetailedExplanation.New(s.ElementAtOrDefault(j, 7)));
                var replaceAccent = AccentTerm.New(s.ElementAtOrDefault(j, 1)?.MakeSafeForRegex(false).ToLower(), AccentTermType.BespokeReplace, Lst<string>.Empty, 0, StyleInstructions.New(s.ElementAtOrDefault(j, 2)), DetailedExplanation.New(s.ElementAtOrDefault(j, 7)));
                // Both terms go under the accentless form of the find text, so the accented and
                // plain spellings of one word share a map key.
                i = i.AddOrAppend(findWithoutAccents, foundAccent).AddOrAppend(findWithoutAccents, replaceAccent);

            }

            return i;
        }

        private Map<string, Lst<AccentTerm>> FindOtherAccents(Map<string, Lst<AccentTerm>> i, Seq<string> s, string t)
        {
            //o Process only the text that has been prepared
            var commonAccentsOptimisedRegEx = RegexGenerator.OptimizeRegex(GetCommonAccentsRegex(i).ToArray(), 1, false, false);

            var nl = @"[\s_¶" + '\u20D0' + '\u20D1' + ']';
            // The first branch matches a term before a line break marker, a possessive 's or a
            // dash at the end of the text. The second matches it before a separator or punctuation
            // mark. The third matches it at the very end. Each branch needs a word boundary before
            // the term, made of the start of text, a dash, whitespace, an underscore, '¶', or
            // U+20D0 or U+20D1.
            var stRegEx = @"(?<=^|[-–—\s_¶\u20D0\u20D1]|$)(" + commonAccentsOptimisedRegEx + ")((?=(" + nl + "|'s)$|-|–|—))";
            stRegEx += "|((?<=^|[-–—\\s_¶\u20D0\u20D1])" + commonAccentsOptimisedRegEx + ")((?=[-–—\\s_¶\u20D0\u20D1'!?.;,])|(?=$))";
            stRegEx += "|((?<=^|[-–—\\s_¶\u20D0\u20D1])" + commonAccentsOptimisedRegEx + ")(?=$)";

            var match = Regex.Matches(t, stRegEx, RegexOptions.IgnoreCase);

            // Update progress bar for only every 10th match
            var num = t.Length / 1000 * (stRegEx.Length / 100);
            num /= 10;
            UpdateProgress(0, num, 50, 0);

            foreach (Match one in match)
            {
                UpdateProgress(1, 0, 0, 0);
                var matchText = one.Value;
                var matchTextLower = matchText.ToLower();
                // Matches are grouped under their accentless form, so every accent variant of a
                // word lands in one list.
                var accentNoAccents = matchTextLower.RemoveAccents();

                if (s.Contains(matchTextLower))
                    continue;

                // When the group exists, the plain spelling is added as a zero-count term if it is
                // missing, and the accented match is then counted. A new group holds the counted
                // accented term and a zero-count plain term.
                i = i.Find(accentNoAccents).Match(x => i.AddOrUpdate(accentNoAccents, AddOrUpdate(x, matchTextLower, matchText, accentNoAccents)),
                    () => i.Add(accentNoAccents, CreateFoundOtherAccent(matchTextLower, matchText, accentNoAccents)));
            }
            return i;
        }

        private static Seq<string> GetCommonAccentsRegex(Map<string, Lst<AccentTerm>> i)
        {
            return i.Fold(LanguageExt.Seq<string>.Empty, (t, s) =>
            {
                // Only terms that contain accents feed the second regex, so plain spellings are
                // never searched for directly.
                return t.Concat(s.Filter(y => y.Term.ContainsAccents())
                .Map(x => x.Term));
            });
        }

        private static Lst<AccentTerm> AddOrUpdate(Lst<AccentTerm> i, string s, string t, string x)
        {
            i = i.Exists(y => y.Term == x) ? i : i.Add(CreateFoundOtherAccent(x));
            i = AddOrUpdate(i, s, t);
            return i;
        }

        /// <summary>
        /// Adds a new item or updates any existing count of the found item
        /// </summary>
        private static Lst<AccentTerm> AddOrUpdate(Lst<AccentTerm> i, string s, string t)
        {
            if (i.Exists(x => x.Term == s))
            {
                return AddOrUpdateCount(i, s, t);
            }

            return i.Add(CreateFoundOtherAccent(s, t));
        }

        /// <summary>
        /// Looks for an existing accent term and appends the exact match to it
        /// </summary>
        private static Lst<AccentTerm> AddOrUpdateCount(Lst<AccentTerm> i, string s, string t)
        {
            // Rebuilding the list with a fold keeps the original order of terms while replacing
            // just the matching term with its appended copy.
            return i.Fold(Lst<AccentTerm>.Empty, (z, x) => x.Term == s ? z.Add(AppendExact(x, t)) : z.Add(x));
        }

        /// <summary>
        /// The term with one more exact match found in the text.
        /// </summary>
        private static AccentTerm AppendExact(AccentTerm term, string exactMatch) =>
            term.With(ExactTerms: term.ExactTerms.Add(exactMatch), Count: term.Count + 1);

        private static Lst<AccentTerm> CreateFoundOtherAccent(string s, string t, string u)
        {
            return List(CreateFoundOtherAccent(s, t), CreateFoundOtherAccent(u));
        }

        private static AccentTerm CreateFoundOtherAccent(string input, string exactMatch)
        {
            return AccentTerm.New(input, AccentTermType.Consistency, List(exactMatch), 1, StyleInstructions.Empty, DetailedExplanation.Empty);
        }

        private static AccentTerm CreateFoundOtherAccent(string input)
        {
            return AccentTerm.New(input, AccentTermType.Consistency, Lst<string>.Empty, 0, StyleInstructions.Empty, DetailedExplanation.Empty);
        }

        /// <summary>Remove accents from accented characters</summary>
        /// <param name="stIn"></param>
        /// <returns>String</returns>
        public string RemoveDiacritics(string stIn)
        {
            il.TraceEnter(new[] { "stIn" }, stIn);
            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;
            try {
                //o Convert string to normalized form D.
                var stFormD = stIn.Normalize(NormalizationForm.FormD);
                var sb = new StringBuilder();

                //o Loop through each char.
                for (var ich = 0; ich < stFormD.Length; ich++)
                    //o Check if char is nonspacing.
                    if (CharUnicodeInfo.GetUnicodeCategory(stFormD[ich]) != UnicodeCategory.NonSpacingMark)
                        //o Save non-marking char to string builder.
                        sb.Append(stFormD[ich]);

                //o Return char sequence.
                result = (sb.ToString().Normalize(NormalizationForm.FormC));
            }
            catch (Exception x) {
                il.TraceLeave(new[] { "stIn" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { "stIn" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), result);
            return result;
        }

        /// <summary>Get fix text based on location type, word, word index etc</summary>
        /// <param name="spellingService">for use with spelling checks</param>
        /// <param name="locationType">Main or reverse location</param>
        /// <param name="draftData">stores all variables required to process the check</param>
        /// <param name="textResult">Wrapper of TestData which contains all formatting and classification information for each result found</param>
        /// <param name="oldWord">Original word in text</param>
        /// <param name="locationIndex">Index of location options</param>
        /// <returns>String fix</returns>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            il.TraceEnter(new[] { "spellingService", "locationType", "draftData", "textResult", "oldWord", "locationIndex" }, spellingService, locationType, draftData, textResult, oldWord, locationIndex);
            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            string fixWord;
            try {
                //o Initialise variables
                string stWord;
                int[] arrLevenshteinDistances;

                //o Select correct results based on location type
                var arrstToCheck = (locationType.IsMain ? textResult.ReverseTextFound : textResult.MainTextFound).Split('|');
                arrLevenshteinDistances = new int[arrstToCheck.Length];

                //o Find the result with the lowest Levenshtein distance and check whether case appears correct (i.e. we have MUCHmore rather than mUCHmore)
                var intCurrentLowestScore = 0;
                var intLowestIndex = 0;
                for (var i = 0; i <= arrstToCheck.GetUpperBound(0); i++)
                    if (!string.IsNullOrEmpty(arrstToCheck[i])) {
                        // Only options with the same length as the old word are scored. A zero
                        // distance, meaning the spelling is already identical, is not picked, so
                        // if nothing qualifies the first option is used.
                        if (arrstToCheck[i].Length != oldWord.Length) continue;

                        arrLevenshteinDistances[i] = MeasureLevenshteinDistance.Compute(arrstToCheck[i], oldWord);

                        if (arrLevenshteinDistances[i] <= 0) continue;

                        if (intCurrentLowestScore == 0 || arrLevenshteinDistances[i] < intCurrentLowestScore) {
                            intCurrentLowestScore = arrLevenshteinDistances[i];
                            intLowestIndex = i;
                        }
                    }

                stWord = arrstToCheck[intLowestIndex];

                //o Where the found string is a different length, we need to work out the most likely word. This most commonly occurs when we have an accented character that if outside a smallcap or initialcap, we return as a two character string.
                if (stWord.Length != oldWord.Length)
                {
                    if (stWord.Length < oldWord.Length)
                    {
                        //o Remove accents from found word and if the new match is the same, then replace the found word with the non-found part of the oldWord
                        //o e.g. found text maintain, option text maintain, oldstring mAintain, we need maintAin rather than maintaIn as fix string.
                        var removedAccentsOptionString = stWord.RemoveAccents();

                        // If the old word begins with the option's accentless form, the option's
                        // spelling is kept and the remaining characters of the old word are added
                        // to it.
                        if (oldWord.Substring(0, removedAccentsOptionString.Length) == removedAccentsOptionString)
                        {
                            stWord = stWord.Substring(0, stWord.Length) +
                                               oldWord.Substring(stWord.Length,
                                                   oldWord.Length - stWord.Length);
                        }
                        else
                        {
                            // Otherwise each unaccented character of the option that differs from
                            // the old word takes the old word's character, and the characters
                            // beyond the option's length are copied from the old word.
                            for (var intIchFind = 0; intIchFind < oldWord.Length; intIchFind++)
                            {
                                if (intIchFind < stWord.Length)
                                {
                                    //o If the character at location doesn't contain an accent, then check whether the character is a case variant
                                    if (!stWord.Substring(intIchFind, 1).ContainsAccents() &&
                                        stWord.Substring(intIchFind, 1) != oldWord.Substring(intIchFind, 1))
                                    {
                                        if (intIchFind == 0)
                                        {
                                            stWord = oldWord.Substring(0, 1) + stWord.Substring(1, stWord.Length - 1);
                                        }
                                        else
                                        {
                                            stWord =
                                                stWord.Substring(0, intIchFind) +
                                                oldWord.Substring(intIchFind, 1) +
                                                stWord.Substring(intIchFind + 1,
                                                    stWord.Length - intIchFind - 1);
                                        }
                                    }
                                }
                                else
                                {
                                    stWord += oldWord.Substring(intIchFind, 1);
                                }
                            }
                        }
                    }
                    else if (stWord.Length > oldWord.Length) //o Word too long, so we need to truncate it
                    {
                        // A longer option is cut to the old word's length so the replacement
                        // covers exactly the original span.
                        stWord = stWord.Substring(0, oldWord.Length);
                    }
                }

                // Capitalisation is copied from the old word last, so the case adjustments made
                // above are final.
                fixWord = MatchCapitalization(oldWord, stWord);
            }
            catch (Exception x) {
                il.TraceLeave(new[] { "spellingService", "locationType", "draftData", "textResult", "oldWord", "locationIndex" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { "spellingService", "locationType", "draftData", "textResult", "oldWord", "locationIndex" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), fixWord);
            return fixWord;
        }

        /// <summary>Get string for use in option buttons based on location type, word, word index etc</summary>
        /// <param name="locationType">Main or reverse location</param>
        /// <param name="draftData">stores all variables required to process the check</param>
        /// <param name="textResult">Wrapper of TestData which contains all formatting and classification information for each result found</param>
        /// <param name="oldWord">Original word in text</param>
        /// <param name="fixWord">Fix word for use in option button string</param>
        /// <returns>String fix</returns>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            il.TraceEnter(new[] { "locationType", "draftData", "textResult", "oldWord", @"fixWord" }, locationType, draftData, textResult, oldWord, fixWord);
            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;

            try
            {
                result = fixWord; // For accents the option button shows the fix

            }
            catch (Exception x)
            {
                il.TraceLeave(new[] { "locationType", "draftData", "textResult", "oldWord", @"fixWord" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { "locationType", "draftData", "textResult", "oldWord", @"fixWord" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), result);
            return result;
        }

        /// <summary>Returns a specific option instruction for this test or string.empty if not available</summary>
        /// <param name="locationType">Main or reverse location</param>
        /// <param name="draftData">stores all variables required to process the check</param>
        /// <param name="textResult">Wrapper of TestData which contains all formatting and classification information for each result found</param>
        /// <param name="locationIndex">Index of location options</param>
        /// <returns>String</returns>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            il.TraceEnter(new[] { "locationType", "locationIndex", "draftData", "textResult", "oldWord", @"fixWord" }, locationType, locationIndex, draftData, textResult, oldWord, fixWord);
            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;
            try {
                result = string.Empty; // No specific instruction for this test

            }
            catch (Exception x) {
                il.TraceLeave(new[] { "locationType", "locationIndex", "draftData", "textResult", "oldWord", @"fixWord" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { "locationType", "locationIndex", "draftData", "textResult", "oldWord", @"fixWord" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), result);
            return result;
        }

        /// <summary>Gets the Overall test result string based on the number of matches for main and reverse</summary>
        /// <param name="textResult">Wrapper of TestData which contains all formatting and classification information for each result found</param>
        /// <returns>String</returns>
        public override string GetResultSummaryString(Issue textResult)
        {
            il.TraceEnter(new[] { @"textResult" }, textResult);

            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            string result;
            try
            {
                // A plural "s" is added only for counts above 1, so a count of 0 still reads
                // "time".
                var stMainPlural = textResult.MainLocationsCount > 1 ? "s" : "";
                var stReversePlural = textResult.ReverseLocationsCount > 1 ? "s" : "";
                var stMainTextFound = string.Empty;
                if (!string.IsNullOrEmpty(textResult.MainTextFound))
                {
                    stMainTextFound = textResult.MainTextFound;
                    if (stMainTextFound.IndexOf(IPIConstants.RESULTS_FOUND_DELIMITER) > -1)
                        stMainTextFound = stMainTextFound.Substring(0, stMainTextFound.IndexOf(IPIConstants.RESULTS_FOUND_DELIMITER));
                }

                var stReverseTextFound = string.Empty;
                if (!string.IsNullOrEmpty(textResult.ReverseTextFound))
                {
                    stReverseTextFound = textResult.ReverseTextFound;
                    if (stReverseTextFound.IndexOf(IPIConstants.RESULTS_FOUND_DELIMITER) > -1)
                        stReverseTextFound = stReverseTextFound.Substring(0, stReverseTextFound.IndexOf(IPIConstants.RESULTS_FOUND_DELIMITER));
                }

                // When there are no reverse locations, only the main spelling and its count are
                // shown.
                result = textResult.ReverseLocationsCount > 0
                    ? "Consistent diacritics for " + stMainTextFound + " (" + stReverseTextFound + ") is " + stMainTextFound + " (" + textResult.MainLocationsCount + " time" + stMainPlural + ")  " + stReverseTextFound + " (" + textResult.ReverseLocationsCount + " time" + stReversePlural + ")"
                    : "Consistent diacritics for " + stMainTextFound +
                        " (" + textResult.MainLocationsCount + " time" + stMainPlural + ")";
            }
            catch (Exception x)
            {
                il.TraceLeave(new[] { @"textResult" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { @"textResult" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), result);
            return result;
        }

        /// <summary>Process any additional logic based on test type required for these results, e.g. formatting, fix string, option button strings etc.</summary>
        /// <param name="newResult">New result generated during this pass</param>
        /// <param name="oldResult">Original results data</param>
        /// <param name="oldArrayIndex">Index of array entry for original results data to be used with this new result</param>
        /// <returns>TestResult</returns>
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            il.TraceEnter(new[] { @"newResult", "oldResult", @"oldArrayIndex" }, newResult, oldResult, oldArrayIndex);
            var iEnterTicks = System.Diagnostics.Stopwatch.GetTimestamp();
            Issue result;
            try
            {
                // This reads the bespoke flag stored in column 2 of the counts by SetOutputValues.
                newResult.Bespoke = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 2) > 0;

                base.WrapOldResult(newResult, oldResult, oldArrayIndex);

                //o Setup the most lowercase version of all variables as the default display
                GetMostLowercaseVersion(newResult, true);

                if (newResult.DefaultTopOptionButtonText.IsNotEmpty())
                {
                    //o We need to determine the correct string to be replacing the current replaceInString, based on the replament in the stOptionText
                    //o Check where location of replace within replaceInString including "|" values (as we have merged words with different accent status
                    var intLast = newResult.DefaultTopOptionButtonText.IndexOf(IPIConstants.RESULTS_FOUND_DELIMITER);

                    // The button text is cut at the first results delimiter. A delimiter at index
                    // 0 is left as it is, because the check needs a position above 0.
                    if (intLast > 0)
                    {
                        newResult.DefaultTopOptionButtonText = newResult.DefaultTopOptionButtonText.Substring(0, intLast);
                    }
                }

                if (newResult.DefaultBottomOptionButtonText.IsNotEmpty())
                {
                    //o We need to determine the correct string to be replacing the current replaceInString, based on the replament in the stOptionText
                    //o Check where location of replace within replaceInString including "|" values (as we have merged words with different accent status
                    var intLast = newResult.DefaultBottomOptionButtonText.IndexOf(IPIConstants.RESULTS_FOUND_DELIMITER);

                    if (intLast > 0)
                    {
                        newResult.DefaultBottomOptionButtonText = newResult.DefaultBottomOptionButtonText.Substring(0, intLast);
                    }
                }

                result = newResult;
            }
            catch (Exception x)
            {
                il.TraceLeave(new[] { @"newResult", "oldResult", @"oldArrayIndex" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), exceptionThrown: x);
                throw;
            }

            il.TraceLeave(new[] { @"newResult", "oldResult", @"oldArrayIndex" }, iEnterTicks, System.Diagnostics.Stopwatch.GetTimestamp(), result);
            return result;
        }
    }
}
