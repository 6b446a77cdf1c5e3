using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.Checks.Acronyms;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
    /// <summary>
    /// Find all potential acronyms in a document's text, given the potential acronyms to ignore specified by the user in a style.
    /// </summary>
    public static class AcronymFinder
    {
        private static  LoggerAdapter logger                                         = LogManagerAdapter.GetLogger (typeof (AcronymFinder));

        /// <summary>
        /// Find all of the acronyms, while ignoring the acronyms specified in the users StyleResult. 
        /// 
        /// Bespoke checks are only used on the abbreviations check. 
        /// </summary>
        /// <param name="updateProgress">Delegate to report progress to the user.</param>
        /// <param name="checkId">Which check id this is being found for.</param>
        /// <param name="styleData">The data source for input with all values stored in a 2-D string array as per legacy system.</param>
        /// <param name="docTextForRegex">The already sanitized docment text to perform a match for our regex against.</param>
        /// <returns>
        /// The sorted and compacted array of found acronyms, their locations, the used acronyms joined by separators
        /// and the acronyms collected from the text. When nothing is found the arrays are empty.
        /// </returns>
        public static (string[,], int[,], string, Seq<string>) FindAcronymsInText (PerfectItTest.ProgressUpdateHandler updateProgress, TorvoTor.PerfectIt.DataTypes.Checks.CheckId checkId, StyleResults styleData, string docTextForRegex)
        {
            LogMethodEnter (nameof (FindAcronymsInText),
                            new[] { nameof (updateProgress), nameof (checkId), nameof (styleData), nameof (docTextForRegex) },
                            new object[] { updateProgress, checkId, styleData, docTextForRegex });
            long methodStartTime = Stopwatch.GetTimestamp ();

            try
            {
                // Bespoke find-and-replace entries count only for the abbreviations check and only
                // when style data is present.
                bool bespokeExists = styleData != null && checkId.IsAbbreviationsCheck() && styleData.BespokeExists;

                Seq<string> acronymsNotToPickUp = AcronymCollectorProcessor.GetAcronymsToIgnore (styleData, bespokeExists);

                AcronymCollector collector = AcronymCollectorProcessor.DiscoverInitialAcronyms(docTextForRegex, acronymsNotToPickUp, updateProgress);
                int numberOfAcronymsFound = collector.NumberOfAcronymsFound;
                Seq<string> alreadyFoundAcronyms = collector.AlreadyFoundAcronyms;

                Seq<string> bespokeFindItems = default;
                // The bespoke step replaces the collector, so the found list and count are read
                // again afterwards.
                if (bespokeExists)
                {
                    collector = AcronymCollectorProcessor.UpdateWithBespokeFindItems(collector, styleData);
                    bespokeFindItems = collector.BespokeAcronymsList;
                    alreadyFoundAcronyms = collector.AlreadyFoundAcronyms;
                    numberOfAcronymsFound = collector.NumberOfAcronymsFound;
                }

                var excludedOrIgnoredAcronymsFound = collector.ExcludedOrIgnoredAcronymsFound;
                var allAcronyms = excludedOrIgnoredAcronymsFound.Concat (alreadyFoundAcronyms);

                // With nothing found, empty tables of 6 and 3 columns are returned along with the
                // excluded and found acronyms.
                if (numberOfAcronymsFound > 0 && alreadyFoundAcronyms.Any ())
                {
                    (var acronymsFoundArray, var acronymsLocations, string acronymsLookForRegex, Seq<string> remainingAcronyms) = AccumulateAcronymMatches (
                        docTextForRegex, alreadyFoundAcronyms, acronymsNotToPickUp, updateProgress, numberOfAcronymsFound,
                        allAcronyms, bespokeExists, bespokeFindItems, styleData);

                    // The acronyms collected from the regex hits replace the combined list for the
                    // returned result.
                    allAcronyms = remainingAcronyms;

                    //Remove all unnecessary rows
                    (string[,] compactedArray, int[,] compactedLocations, int trimmedCount) = ArrayAdjusterForFoundAcronyms.ReorderAndCompactResults(acronymsFoundArray, acronymsLocations);

                    //Some items are out of order, this sorts them
                    (acronymsFoundArray, acronymsLocations) = MultiArrayAdjuster.SortItTwoArrays(compactedArray, compactedLocations);

                    //If we cut some rows off - reduce the size of the matrix to save space later. 
                    acronymsFoundArray = MultiArrayAdjuster.ReduceMultiArraySize(acronymsFoundArray, 0, trimmedCount);

                    // Return the grouped and cleaned versions of the items found into the Arrays.
                    var result = (acronymsFoundArray, acronymsLocations, acronymsLookForRegex, allAcronyms);

                    LogMethodLeave(nameof (FindAcronymsInText), result, methodStartTime);

                    return result;
                }

                var res = (new string[0, 6], new int[0, 3], string.Empty, allAcronyms);
                LogMethodLeave(nameof (FindAcronymsInText), res, methodStartTime);
                return res;
            }
            catch (Exception ex)
            {
                LogMethodError (nameof (FindAcronymsInText), ex, methodStartTime);
                // The error is logged with its elapsed time and then rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// Accumulate matches for the found acronyms in the text and write them out to arrays.
        /// </summary>
        /// <param name="docTextForRegex">Text that the regex can act on.</param>
        /// <param name="alreadyFoundAcronyms">Current list of found and not ignored acronyms.</param>
        /// <param name="acronymsNotToPickUp">Acronyms that are to be ignored.</param>
        /// <param name="updateProgress">Progress update handler.</param>     
        /// <param name="numberOfAcronymsFound">Number of acronyms found so far.</param>
        /// <param name="allAcronyms">The combined list of both the default regex results combined with any bespoke results from the users input in Styles.</param>
        /// <param name="bespokeExists">Does a word exist that uses the <paramref name="styleData"/>?</param>
        /// <param name="bespokeFindItems">Representative FaR (find and replace)  words in the specified check that uses the user style input.</param>
        /// <param name="styleData">Contains the Find and Replace items.</param>
        /// <returns>Tuple of the found acronyms array, their locations, the used acronyms joined by separators and the collected acronyms.</returns>
        public static (string [,] acronymsFoundArray, int[,] locations, string regex, Seq<string> collectedAcronyms)  AccumulateAcronymMatches (
            string docTextForRegex,
            Seq<string> alreadyFoundAcronyms,
            Seq<string> acronymsNotToPickUp,
            PerfectItTest.ProgressUpdateHandler    updateProgress,
            int              numberOfAcronymsFound,
            Seq<string> allAcronyms,
            bool             bespokeExists,
            Seq<string> bespokeFindItems,
            StyleResults styleData)
        {
            LogMethodEnter (nameof (AccumulateAcronymMatches),
                            new[]
                            {
                                nameof (docTextForRegex), nameof (alreadyFoundAcronyms), nameof (acronymsNotToPickUp), nameof (updateProgress),
                                nameof (numberOfAcronymsFound), nameof (allAcronyms), nameof (bespokeExists), nameof (bespokeFindItems), nameof (styleData)
                            },
                            new object[] { docTextForRegex, alreadyFoundAcronyms, acronymsNotToPickUp, updateProgress, numberOfAcronymsFound, allAcronyms, bespokeExists, bespokeFindItems, styleData });

            long methodStartTime = Stopwatch.GetTimestamp ();

            try
            {
                (var listOfAcronymMatches, Seq<string> collectedAcronyms, string acronymsLookForRegex) = docTextForRegex.AcronymFinderAction(alreadyFoundAcronyms, acronymsNotToPickUp, updateProgress, allAcronyms, bespokeExists, styleData);

                //Write out the match
                (var acronymsFoundArray, var acronymsLocations) = listOfAcronymMatches.WriteToArrays(numberOfAcronymsFound);

                var result = (acronymsFoundArray, acronymsLocations, acronymsLookForRegex, collectedAcronyms);
                LogMethodLeave(nameof (AccumulateAcronymMatches), result, methodStartTime);
                return result;
            }
            catch (Exception ex)
            {
                LogMethodError (nameof (AccumulateAcronymMatches), ex, methodStartTime);
                throw;
            }
        }        

        #region Private Helpers

        private static (Seq<AcronymMatch>, Seq<string>, string) AcronymFinderAction (this string docTextForRegex, Seq<string> alreadyFoundAcronyms, Seq<string> acronymsNotToPickUp, PerfectItTest.ProgressUpdateHandler updateProgress,  Seq<string> allAcronyms, bool bespokeExists, StyleResults styleData)
        {
            var combinedString = AcronymVariantGenerator.GenerateAcronymVariations(alreadyFoundAcronyms, acronymsNotToPickUp, docTextForRegex).RegexItUp();
            (var acronymMatches, var collectedAcronyms, var lookedForRegex) =
                docTextForRegex.SafeGetRegexMatches (combinedString)
                               .Match((x) => x.FinderCollectionAction (updateProgress, allAcronyms, styleData, bespokeExists),
                                      _ => (Seq<AcronymMatch>.Empty, allAcronyms, new StringBuilder()));

            var acronymsLookFor = lookedForRegex.ToString();

            return (acronymMatches, collectedAcronyms, acronymsLookFor);
        }

        private static (Seq<AcronymMatch>, Seq<string>, StringBuilder) FinderCollectionAction (this MatchCollection collection, PerfectItTest.ProgressUpdateHandler updateProgress, Seq<string> allAcronyms, StyleResults styleData, bool bespokeExists)
        {
            // Progress starts at zero with the total match count as the maximum.
            updateProgress?.Invoke(0, collection.Count, 25, 0);

            Seq<string> mc = collection.GetMatchesFromRegexString(updateProgress);
            Seq<string> collectedAcronymsFromRegexs = allAcronyms.CollectAcronymsRecognizedByRegex(mc);

            Seq<(string, Seq<(string, int)>)> collectedAcronyms = mc.GatherSeqAlikes();

            var r = collectedAcronyms.Fold((Seq<AcronymMatch>.Empty, Seq<string>.Empty),
                                           (current, group) =>
                                           {
                                               var acronymOccurances = group.Item2;
                                               // ElementAtOrDefault gives a default tuple when the
                                               // group has fewer spellings, so a lone spelling
                                               // leaves the second name null and its count zero.
                                               string first = acronymOccurances.ElementAtOrDefault(0).Item1;
                                               int firstCount = acronymOccurances.ElementAtOrDefault(0).Item2;
                                               string sec = acronymOccurances.ElementAtOrDefault(1).Item1;
                                               int secCount = acronymOccurances.ElementAtOrDefault(1).Item2;

                                               // Both spellings of every group are recorded as
                                               // used, including an empty second one, whether or
                                               // not the group becomes a match.
                                               Seq<string> joined = current.Item2.Add(first).Add(sec);

                                               // Two spellings are grouped only when they differ
                                               // just by case and full stops, for example "NASA"
                                               // and "n.a.s.a."; any other pair is left out of the
                                               // matches.
                                               bool strimatch = first.MatchesExceptCaseAndFullStops(sec);

                                               // A group with one spelling has an empty second
                                               // entry, so it is still kept when the first is
                                               // non-empty.
                                               bool isPartialWithBespokeO = first.IsNotEmpty() && sec.IsEmpty();

                                               return ((strimatch || isPartialWithBespokeO) ? 
                                                        current.Item1.Add(BuildAndProcessAcronymFromMatchesUsingBespokeCheck(first, sec, firstCount, secCount, styleData, bespokeExists)) : 
                                                        current.Item1, 
                                                        joined);
                                           });

            var (acronymMatches, usedAcronyms) = r;
            var usedBuilder = mc.UnusedAcronymsBuilder(usedAcronyms);

            return (acronymMatches, collectedAcronymsFromRegexs, usedBuilder);
        }

        /// <summary>
        /// Build the matches data storage type using the acronym and use the bespoke check data if appropriate. 
        /// </summary>
        /// <param name="completeAcronym">The first spelling found for the acronym</param>
        /// <param name="partialAcronym">The second spelling found for the acronym, or nothing if none found</param>
        /// <param name="completeFirstCount">Count of times the first spelling appears</param>
        /// <param name="partCount">Count of times the second spelling appears</param>
        /// <param name="styleData">User styles inputs</param>
        /// <param name="supplementalCheckExists">If a suplemental check can be used</param>
        private static AcronymMatch BuildAndProcessAcronymFromMatchesUsingBespokeCheck (string completeAcronym, string partialAcronym, int completeFirstCount, int partCount, StyleResults styleData, bool supplementalCheckExists)
        {
            (bool, int) completeRow = completeAcronym.IsAcronymIsSame (styleData, supplementalCheckExists);
            (bool, int) partialRow = partialAcronym.IsAcronymIsSame (styleData, supplementalCheckExists);

            AcronymMatch am = AcronymMatch.Empty.With (AcronymVariation.Empty.With(completeAcronym, completeFirstCount),
                                                       AcronymVariation.Empty.With(partialAcronym, partCount));

            // A style row found for the first spelling wins over one for the second; when the
            // second spelling is in the style, the two variations are swapped so the style
            // spelling comes first.
            var processed = CreateAcronymFromMatchSets(completeRow, partialRow)
                                .Match(row => am.AppendBespokeCheck(styleData, row), () => am)
                                .ReverseMatch(partialRow.Item1)
                                .ReplaceSecondVariationNameWithBespoke();

            return processed;
        }

        #region AcronymMatch helpers 

        private static Option<int> CreateAcronymFromMatchSets (
            (bool, int) complete,
            (bool, int) half)
        {
            // Returns the style row of the first spelling when it was found, else that of the
            // second, else none.
            if (complete.Item1)
                return complete.Item2;
            if (half.Item1)
                return half.Item2;
            return Option<int>.None;
        }

        private static AcronymMatch AppendBespokeCheck (this AcronymMatch amParam, StyleResults styleData, int resultsRow)
        {
            AcronymMatch am = amParam;
            // Reads columns 1, 2 and 7 of the matched find-and-replace row; the two variation
            // slots are passed as null so they are left as they are.
            string append = styleData.FindReplace.ElementAtOrDefault (resultsRow, 1);
            bool isBespoke = true;
            return am.With (
                null,
                null,
                append,
                styleData.FindReplace.ElementAtOrDefault (resultsRow, 2),
                styleData.FindReplace.ElementAtOrDefault (resultsRow, 7),
                isBespoke);
        }

        private static AcronymMatch ReverseMatch (this AcronymMatch am, bool secondIsInStyle)
        {
            if (secondIsInStyle)
            {
                var firstClone = am.FirstVariation;
                return am.With (am.SecondVariation, firstClone);
            }
            
            return am;
        }

        private static AcronymMatch ReplaceSecondVariationNameWithBespoke (this AcronymMatch am)
        {
            if (!am.IsBespoke)
                return am;

            // For bespoke matches the second variation takes the replace term as its name but
            // keeps its own appearance count.
            return am.With (null, AcronymVariation.Empty.With (am.BespokeReplaceTerm, am.SecondVariation.AppearancesCount)); 
        }
        #endregion

        private static Seq<String> CollectAcronymsRecognizedByRegex(this Seq<string> items,  Seq<string> s)
        {
            return s.Fold(items, (collected, found) =>
                                     {
                                         // A plain form already collected is skipped, but the form
                                         // with a trailing full stop is still added when present,
                                         // so "ABC." stays alongside "ABC".
                                         if (collected.Contains(found) && !collected.Contains($"{found}{'.'}"))
                                         {
                                             return collected;
                                         }

                                         return collected.Add(found);
                                     });
        }

        private static StringBuilder UnusedAcronymsBuilder (this Seq<string> items, Seq<string> s)
        {
            Seq<string> compare = s;
            // Keeps only regex hits that were recorded as used; Distinct then leaves one entry per
            // spelling, each prefixed with "|".
            var result = items.Filter(id => compare.Contains(id));
            var newUsedBuilder = new StringBuilder();

            foreach (string distinct in result.Distinct())
            {
                newUsedBuilder.Append(@"|" + distinct);
            }

            return newUsedBuilder;
        }

        private static Seq<string> GetMatchesFromRegexString(this MatchCollection matches, PerfectItTest.ProgressUpdateHandler updateProgress)
        {
            // Each result is the found value
            // Match 1 is the acronym name
            string SelectWordFromMatchCollection(Match match)
            {
                // Reports one step of progress per match read.
                updateProgress?.Invoke(1, 0, 0, 0);
                string found = match.Groups[1].ToString();

                // Matches containing a full stop get one more appended, so "U.S" becomes "U.S."
                // and every dotted form ends the same way.
                if (!found.Contains('.'))
                    return found;

                return $"{found}{'.'}";
            }

            return matches.Cast<Match>()
                          .Select(SelectWordFromMatchCollection)
                          .Where(x => x.IsNotEmpty())
                          .ToSeq();
        }


        private static Seq<(string, Seq<(string, int)>)> GatherSeqAlikes(this Seq<string> acronymsFound)
        {
            var first = acronymsFound.GroupBy(NormalizeAcronym);
            var second = first.Select(GatherAcronymsFound);
            return second.ToSeq();
        }

        private static string NormalizeAcronym(string i)
        {
            // Grouping key keeps letters only, lower-cased invariantly: "U.S.", "us" and "U-S" all
            // map to "us".
            return new string(i.Where (char.IsLetter).Select (char.ToLowerInvariant).ToArray ());
        }

        private static (string, Seq<(string, int)>) GatherAcronymsFound(IGrouping<string, string> group)
        {
            // Within a group each exact spelling is counted, for example "NASA" twice and "Nasa"
            // once give ("NASA", 2) and ("Nasa", 1).
            Seq<(string, int)> g = group.GroupBy(id => id)
                                        .Select(id => (id.Key, id.Count()))
                                        .ToSeq();
            return (group.Key, g);
        }

        private static (bool, int) IsAcronymIsSame (this string fromRegex, StyleResults styleData, bool resultsRowExists)
        {
            // Without a non-empty spelling, style data, a find-and-replace table and a usable
            // bespoke flag, the answer is not found with row -1.
            bool passesSameAndResultsRowExists = fromRegex.IsNotEmpty() && styleData != null && styleData.FindReplace != null && resultsRowExists;
            if (passesSameAndResultsRowExists)
            {
                // Looks up the spelling in column 0 of the find-and-replace table.
                Option<int> match = styleData.FindReplace.GetRowIndexOfValue(0, fromRegex);
                return match.Match<(bool, int)>(
                    id => (true, id),
                    () => (false, -1));
            }

            return (false, -1);
        }
        
        private static string RegexItUp (this Seq<string> items)
        {
            // Items are sorted in reverse before building the pattern, so the longer of two
            // entries sharing a prefix is tried first within the alternation.
            var sortedItems = ArrayAdjuster.SortItRevOneD(items.ToArray());
            // ReSharper disable once StringLiteralTypo
            return @"(?im)\b("
                   + RegexGenerator.OptimizeRegex (sortedItems, 1, false, false)
                                   .RemoveLastDelimiter ('|')
                   + @")\b";
        }

        private static void LogMethodError (string methodName, Exception ex, long methodStartTime) { logger.TraceLeave (methodName, null, methodStartTime, Stopwatch.GetTimestamp (), new[] { "Error" }, new object[] { ex }); }

        private static void LogMethodLeave (string methodName, object result, long methodStartTime)
        {
            logger.TraceLeave (methodName, null, methodStartTime, Stopwatch.GetTimestamp (), new string[] { null }, new object[] { result });
        }

        private static void LogMethodEnter (string methodName, string[] parameterNames, object[] parameterValues)
        {
            logger.TraceEnter (methodName, null, parameterNames, parameterValues);
        }
        #endregion
    }
}
