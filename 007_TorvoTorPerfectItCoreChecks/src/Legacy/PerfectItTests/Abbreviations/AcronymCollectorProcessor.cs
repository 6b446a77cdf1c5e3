using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Acronyms;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using static TorvoTor.Utilities.LoggingAspect;


namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations
{
    public static class AcronymCollectorProcessor
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(AcronymCollectorProcessor));
        /// <summary>
        /// Method to return a collection of identified acronyms and the number found from the current document text.
        /// </summary>
        /// <param name="docTextForRegex">Current document or section being analysed</param>
        /// <param name="acronymsNotToPickUp">Acronyms that are to be ignored rather than picked up</param>
        /// <returns>Collection of AcronymCollector with discovered acronyms as a collection and AcronymsFound details</returns>
        public static AcronymCollector DiscoverInitialAcronyms(this string docTextForRegex, Seq<string> acronymsNotToPickUp,
            PerfectItTest.ProgressUpdateHandler updateProgress)
        {
            var enter = TraceEnter(
                docTextForRegex,
                acronymsNotToPickUp,
                updateProgress);
            try
            {
                // Merging has to run after collection, because it reads the ignored list that
                // collection builds.
                return MergeFullStopVariants(CollectAcronyms(docTextForRegex, acronymsNotToPickUp, updateProgress));
            }
            catch (Exception ex)
            {
                TraceException(
                    enter,
                    ex);
                // Tracing records the exception before it is rethrown. Using throw without an
                // argument keeps the original stack trace.
                throw;
            }
        }

        [SuppressMessage(
            "ReSharper",
            "ReturnValueOfPureMethodIsNotUsed")]
        private static AcronymCollector CollectAcronyms(
            string docTextForRegex,
            Seq<string> acronymsNotToPickUp,
            PerfectItTest.ProgressUpdateHandler updateProgress)
        {
            var progressHandler = updateProgress;
            var notToPickUp = acronymsNotToPickUp;
            var acronymCollector = new AcronymCollector();
            // If getting the regex matches fails, the Left case does nothing and an empty
            // collector is returned, with no progress reported.
            docTextForRegex.SafeGetRegexMatches(
                     PerfectItConstants.AcroRegexSrchStrictOne)
                 .IfRight(
                     matches =>
                     {
                         // Progress is set up once with the total match count and is then advanced
                         // by one for each match, whether or not that match is kept.
                         progressHandler?.Invoke(
                             0,
                             matches.Count,
                             25);

                         foreach (Match match in matches)
                         {
                             progressHandler?.Invoke(1);
                             var acronym = AcronymNormalizer.NormalizeAcronym(match);
                             var acronymWithOutFullStops = acronym.RemoveFullStops();
                             // Only acronyms already found are skipped, so an ignored acronym that
                             // appears again is added to ExcludedOrIgnoredAcronymsFound again, and
                             // it may hold duplicates.
                             if (!acronymCollector.AlreadyFoundAcronyms.Contains(acronym)
                                 && AcronymValidator.IsValidAcronym(
                                     acronym,
                                     acronymWithOutFullStops,
                                     match))
                             {
                                 // IgnoreAcronymsNotToPickUp needs to be able to select things like [x]es.
                                 // Previously this was preventing something like F[x] from being picked up.
                                 // I've had to put in a further check, so if the acronym value with FULL STOPS appears below, remove the FULL STOPS.
                                 if (notToPickUp.Contains(acronymWithOutFullStops.ToUpper()))
                                 {
                                     acronymCollector.ExcludedOrIgnoredAcronymsFound =
                                         acronymCollector.ExcludedOrIgnoredAcronymsFound.Add(acronym);
                                 }
                                 else
                                 {
                                     acronymCollector.AlreadyFoundAcronyms =
                                         acronymCollector.AlreadyFoundAcronyms.Add(acronym);
                                     // The count rises only for newly found acronyms, so it
                                     // matches the number of entries added to AlreadyFoundAcronyms
                                     // here.
                                     acronymCollector.NumberOfAcronymsFound++;
                                 }
                             }
                         }
                     });
            return acronymCollector;
        }

        [SuppressMessage(
            "ReSharper",
            "SimplifyLinqExpressionUseAll")]
        private static AcronymCollector MergeFullStopVariants(this AcronymCollector collector)
        {
            var result = collector;
            var withFullStops = result.ExcludedOrIgnoredAcronymsFound
                 .Where(
                     acronym => acronym.IsNotEmpty() && acronym.Contains(
                         PerfectItConstants.FullStop));
            // Keeps a dotted acronym only when its form without full stops is also in the ignored
            // list.
            var ignoredVariants = withFullStops.Filter(
                     candidate =>
                     {
                         var withoutFullStops = candidate.Replace(
                             PerfectItConstants.FullStop,
                             string.Empty);
                         return result
                             .ExcludedOrIgnoredAcronymsFound.Contains(withoutFullStops);
                     });
            var updatedAcronyms = ignoredVariants
                 .Aggregate(
                     result.AlreadyFoundAcronyms,
                     (found, acronym) =>
                     {
                         var withoutFullStops = acronym.Replace(
                             PerfectItConstants.FullStop,
                             string.Empty);
                         return found.Add(
                             withoutFullStops);
                     });
            result.AlreadyFoundAcronyms = updatedAcronyms;
            // The count goes up by one for each variant added. A dotted variant that appears more
            // than once in the ignored list is added and counted more than once.
            result.NumberOfAcronymsFound += ignoredVariants.Count();
            return result;
        }

        /// <summary>
        /// Gets acronyms to ignore by combining acronyms to be excluded from the main body text from the style guide with an initial list of words not to pick up.
        /// </summary>
        /// <param name="styleData">All style settings including acronym terms to be excluded</param>
        /// <param name="bespokeExists">Require true or false string for exclude term.  False will return no exclude list and just the initial list</param>
        /// <returns>Collection of acronyms to be excluded</returns>
        public static Seq<string> GetAcronymsToIgnore(this StyleResults styleData, bool bespokeExists)
        {
            var enter = TraceEnter(
                styleData,
                bespokeExists);
            try
            {

                // A null styleData, a false bespokeExists or an empty Exclude list all return the
                // built-in list alone. Otherwise the style guide's exclude terms are appended
                // after the built-in entries.
                return Prelude
                    .Optional(
                        styleData)
                    .Filter(
                        i => bespokeExists && i.Exclude.IsNotEmpty())
                    .Map(
                        i => IgnoreLists.AcrosNotToPickUp.Concat(
                            i.GetExcludeTerms()))
                    .IfNone(
                        IgnoreLists.AcrosNotToPickUp);
    }
            catch (Exception ex)
            {
                TraceException(enter, ex);
                throw;
            }
        }

        /// <summary> Update the AcronymCollector and combine the Bespoke Find and Replace items with the current acronyms </summary> 
        /// 
        /// <param name="collector">Acronym collector to interrogate</param>
        /// <param name="styleData">StyleData to find the bespoke entries</param>
        /// 
        /// <returns>Return an updated AcronymCollector</returns>
        public static AcronymCollector UpdateWithBespokeFindItems(this AcronymCollector collector, StyleResults styleData)
        {
            var enter = TraceEnter(collector, styleData);
            try
            {
                // GetUpperBound(0) + 1 is the number of rows, so a 3x2 FindReplace array adds 3.
                // Every row is counted, including rows whose find term is blank and so is not
                // added to the lists. styleData and FindReplace must not be null here.
                collector.NumberOfAcronymsFound += styleData.FindReplace.GetUpperBound(0) + 1;
                // The found list is replaced by the one returned, which is the previous list with
                // the non-blank find terms appended.
                var findAndReplace = GetBespokeFindAndReplaceTerms(styleData, collector.AlreadyFoundAcronyms);
                collector.BespokeAcronymsList = findAndReplace.BespokeAcronymsList;
                collector.AlreadyFoundAcronyms = findAndReplace.UpdatedAcronymsFound;
                return collector;
    }
            catch (Exception ex)
            {
                TraceException(enter, ex);
                throw;
            }
        }


        /// <summary>
        /// Return the Bespoke Find and Replace terms
        /// </summary>
        /// <param name="styleData">StyleData to interrogate</param>
        /// <returns>Seq of string that contains the Bespoke Find and Replace terms </returns>
        public static (Seq<string> BespokeAcronymsList, Seq<string> FindTerms, Seq<string> UpdatedAcronymsFound) GetBespokeFindAndReplaceTerms(StyleResults styleData, Seq<string> alreadyFoundAcronyms)
        {



            var enter = TraceEnter(styleData, alreadyFoundAcronyms);
            try
            {

                // This is needed so that all the abbreviations going to the checker controller are considered.
                // The RE search string explicitly requires full stops to separate upper case letters in spelling Acronyms.
                // The Find and replace terms are actually queried in the TermReplace and do not require full stops so we need to 
                // accommodate terms appearing separately as well as acronyms.
                var length = (styleData?.FindReplace?.GetUpperBound(0) ?? -1) + 1;
                // The accumulator holds the bespoke find terms, the replace terms, and the found
                // acronyms with the find terms appended. When styleData or FindReplace is null,
                // length is 0 and the seed is returned unchanged: two empty Seqs and the given
                // alreadyFoundAcronyms.
                return Enumerable.Range(0, length).Aggregate(
                    (Prelude.Seq<string>(), Prelude.Seq<string>(), alreadyFoundAcronyms),
                    (terms, index) =>
                    {
                        var findTerm = styleData.FindReplace.ElementAtOrDefault(index, 0);
                        var replaceTerm = styleData.FindReplace.ElementAtOrDefault(index, 1);
                        // Blank terms are skipped one by one, so a row may add its find term but
                        // not its replace term, or the other way round.
                        var bespokeSeq = findTerm.IsNotBlank() ? terms.Item1.Add(findTerm) : terms.Item1;
                        var findTermSeq = findTerm.IsNotBlank() ? terms.Item3.Add(findTerm) : terms.Item3;
                        var replaceTermSeq = replaceTerm.IsNotBlank() ? terms.Item2.Add(replaceTerm) : terms.Item2;
                        return (BespokeAcronymsList: bespokeSeq, ReplaceTerms: replaceTermSeq,
                            UpdatedAcronymsFound: findTermSeq);
                    });
            }
            catch (Exception ex)
            {
                TraceException(
                    enter,
                    ex);
                throw;
            }

        }
    }
}
