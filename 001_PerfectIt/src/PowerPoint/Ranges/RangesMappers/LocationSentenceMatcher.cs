/*
 * Pairs the issue locations a check found with the sentence ranges of the text they occur in,
 * setting each location's Range and position. Sentences whose whitespace-cleaned text repeats are
 * handled first: locations sharing that text are paired with the repeated sentences by position.
 * Locations from that pass that share both original text and sentence start are left out of the
 * main pass. Each remaining location is then matched against the sentence list in turn, and each
 * matched sentence is consumed so no later location can claim it. The results are merged, ordered
 * by paragraph number and de-duplicated, and ellipsis checks get text clipping and a looser
 * overlap test.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Ranges.RangesMappers.Helpers;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using static LanguageExt.Prelude;
using StringExtensions = TorvoTor.PerfectIt.Core.Helpers.StringExtensions;

namespace PerfectIt.PowerPoint.Ranges.RangesMappers
{
    public static class LocationSentenceMatcher
    {
        /// <summary>
        /// Used only for the enter and leave trace in the public entry point; error messages go
        /// through SingletonServices.Logger instead.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(LocationSentenceMatcher));
        /// <summary>
        /// Returns Right with the ordered locations, or Left with a Failure when any step throws,
        /// since the work runs inside Try. The check only changes behaviour when it equals
        /// Ellipses.CheckType; the default null takes the plain path.
        /// </summary>
        public static Either<Failure, Lst<Location>> MatchSentencesToLocations(Lst<Location> matchedLocations, Lst<SentenceWithMatch> rangesWithMatchedSentences, CheckType check = null)
        {
            using var trace = Logger.TraceMethodEnterLeave(matchedLocations, rangesWithMatchedSentences, check);
            
            return Try(() => {
                    // The duplicate pass runs first and yields the locations from duplicate-text
                    // groups, together with the sentence list handed on to the main pass.
                    var (locationsWithDuplicates, sentences) =
                        MatchDuplicateSentencesToLocations(rangesWithMatchedSentences, matchedLocations);
                    matchedLocations = matchedLocations.RemoveLocationsWithDuplicates(locationsWithDuplicates);
                    // When every location was taken out by the duplicate pass, there is nothing
                    // left to match one by one, so only the duplicate locations are returned,
                    // ordered.
                    if (matchedLocations.Count == 0) return locationsWithDuplicates.OrderByParagraphNumber();
                    return GetAllLocations(matchedLocations, locationsWithDuplicates, sentences, check);
                })
                .ToFailureEither();
        }
        
        /// <summary>
        /// Each matched location yields the whole duplicate list plus at most its own matched
        /// location, so duplicate entries repeat once per location, and the Distinct calls collapse
        /// them. matchedSentences is captured by the lambda and passed by ref, so a sentence
        /// consumed by one location is gone for the next, which makes the result depend on the
        /// order of matchedLocations.
        /// </summary>
        private static Lst<Location> GetAllLocations(Lst<Location> matchedLocations, Lst<Location> locationsWithDuplicates, Lst<SentenceWithMatch> matchedSentences, CheckType check) => matchedLocations
            .Map(matchedLocation =>
                GetSentenceLocations(matchedLocation, ref matchedSentences, locationsWithDuplicates, check).Item1)
            .Flatten()
            .Apply(locsWithDuplicates => locationsWithDuplicates.AddRange(locsWithDuplicates))
            .OrderByParagraphNumber()
            .Distinct()
            .Freeze();

        /// <summary>
        /// Removes a duplicate-pass location only if its OriginalText occurs more than once and,
        /// among those, its Sentence.RangeStart is also shared. Example: L1 and L2 both "teh" with
        /// RangeStart 0 are removed; if L2 had RangeStart 10, neither would be, and both would go
        /// through the main pass again.
        /// </summary>
        private static Lst<Location> RemoveLocationsWithDuplicates(this Lst<Location> matchedLocations, Lst<Location> locationsWithDuplicates)
        {
            return locationsWithDuplicates
                    .GroupBy(x => x.OriginalText)
                        .Where(x => x.Count() > 1)
                        .SelectMany(y => y)
                    .GroupBy(x => x.Sentence.RangeStart)
                        .Where(x => x.Count() > 1)
                        .SelectMany(y => y)
                .Fold(matchedLocations, (s, l) => s.Remove(l));
        }

        /// <summary>
        /// LINQ OrderBy is stable, so Distinct keeps the first of equal entries in paragraph order.
        /// </summary>
        private static Lst<Location> OrderByParagraphNumber(this Lst<Location> locations) => locations
            .OrderBy(x => x.ParagraphNumber)
            .Distinct()
            .Freeze();
        
        private static (Lst<Location>, Lst<SentenceWithMatch>) GetSentenceLocations(Location matchedLocation, ref Lst<SentenceWithMatch> sentences, Lst<Location> sentenceLocations, CheckType check)
        {
            // GetMatchingRange gives either both items as Some or both as None.
            var locationAndSentence = GetMatchingRange(matchedLocation, sentences, check);
            var sentenceList = sentences;
            
            // The location is adjusted only when a sentence was found. If GetLocationRangePosition
            // then gives None, the location is dropped, but the sentence is still consumed.
            locationAndSentence.Item2.IfSome(sentence =>
            {
                locationAndSentence.Item1 = locationAndSentence.Item1.Match(
                    ls => LocationRangePositionMatcher.GetLocationRangePosition(UpdateLocation(ls, check, sentence), sentence),
                    () => Option<Location>.None);

                sentenceList = sentenceList.Remove(sentence);
            });
            // Writes the shortened list back through the ref parameter so the caller's next call
            // no longer sees the consumed sentence.
            sentences = sentenceList;
            
            return locationAndSentence.Item1.Match(
                loc => (sentenceLocations.Add(loc), sentenceList),
                () => (sentenceLocations, sentenceList));
        }

        private static Location UpdateLocation(this Location location, CheckType check, SentenceWithMatch sentence)
        {
            // For ellipsis checks both texts are clipped, and Sentence takes the matched
            // sentence's text and bounds, so later position work uses the matched range.
            if (check == Ellipses.CheckType)
            {
                location.OriginalText = EllipsisTextAdjuster.ClipToEllipsis(location.OriginalText);
                location.FixText = EllipsisTextAdjuster.ClipToEllipsis(location.FixText);
                location.Sentence = new Sentence
                {
                    Text = sentence.Text,
                    RangeStart = sentence.RangeStart,
                    RangeEnd = sentence.RangeEnd
                };
            }
            
            // When the text occurs in the sentence only after line breaks are cleaned from both,
            // OriginalText switches to its cleaned form so a plain Contains finds it; text already
            // present as-is is left alone.
            if (!sentence.Text.Contains(location.OriginalText) && StringExtensions.CleanLineBreaks(sentence.Text)
                    .Contains(StringExtensions.CleanLineBreaks(location.OriginalText)))
            {
                location.OriginalText = StringExtensions.CleanLineBreaks(location.OriginalText);
            }
            
            return location;
        }

        /// <summary>
        /// Both candidates are computed up front: the first sentence whose RangeMatch text equals
        /// the location's sentence text with a fitting length, and the first passing IsMatch. The
        /// range candidate wins, and the chosen RangeMatch is stored on the location. An empty
        /// list, or no candidate, gives (None, None).
        /// </summary>
        private static (Option<Location>, Option<SentenceWithMatch>) GetMatchingRange(Location location, Lst<SentenceWithMatch> sentences, CheckType check)
        {
            var sentenceWithMatchingRange = sentences
                .Freeze()
                .Where(sentence => sentence.RangeMatch != null && sentence.RangeMatch.Text == location.Sentence.Text && LocationTextMatchesRangeTextLength(location, sentence))
                .FirstOrDefault();
            var sentenceWithFullMatch = sentences
                .Freeze()
                .Where(sentence => IsMatch(location, sentence))
                .FirstOrDefault();
            
            // Best effort catch for ellipsis, due to ppt adding an extra empty space if leading char in ellipsis is a space  
            if (check == Ellipses.CheckType && sentenceWithMatchingRange == null)
            {
                // The fallback compares texts with line breaks cleaned and trailing whitespace
                // trimmed, and accepts any overlap instead of equality; a non-null RangeMatch is
                // still required.
                sentenceWithMatchingRange = sentences
                    .Freeze()
                    .Where(sentence => sentence.RangeMatch != null && StringExtensions.Overlaps(StringExtensions.CleanLineBreaks(location.Sentence.Text).TrimEnd(), StringExtensions.CleanLineBreaks(sentence.RangeMatch.Text).TrimEnd()))
                    .FirstOrDefault();
            }
            
            if (sentenceWithMatchingRange != null)
            {
                location.Range = sentenceWithMatchingRange.RangeMatch;
                return (location, sentenceWithMatchingRange);
            }

            if (sentenceWithFullMatch != null)
            {
                location.Range = sentenceWithFullMatch.RangeMatch;
                return (location, sentenceWithFullMatch);
            }
            
            return (None, None);
        }

        /// <summary>
        /// Accepts an inclusive end for a range starting at 0, or an exclusive end anywhere. For
        /// OriginalText "cat" (length 3), start 0 end 2 passes the first test, start 5 end 8 passes
        /// the second, and start 5 end 7 fails both.
        /// </summary>
        private static bool LocationTextMatchesRangeTextLength(Location location, SentenceWithMatch sentence) => (sentence.RangeStart == 0 && sentence.RangeEnd == location.OriginalText.Length - 1) ||
                                                                                                                (sentence.RangeEnd - sentence.RangeStart) == location.OriginalText.Length;

        /// <summary>
        /// Only sentences whose text repeats feed the grouping; the full sentence list travels
        /// along and comes back as the second item.
        /// </summary>
        private static (Lst<Location> list1, Lst<SentenceWithMatch>) MatchDuplicateSentencesToLocations(Lst<SentenceWithMatch> rangesWithMatchedSentences, Lst<Location> matchedLocations) =>
            MapDuplicateRangesToLocations(matchedLocations, GetDuplicateSentences(rangesWithMatchedSentences).Freeze(), rangesWithMatchedSentences);
        
        /// <summary>
        /// Keeps every member of each group of two or more sentences with the same CleanWhiteSpace
        /// text and drops the rest. Ordering by RangeStart sets the order that the index pairing
        /// later relies on.
        /// </summary>
        private static IEnumerable<SentenceWithMatch> GetDuplicateSentences(Lst<SentenceWithMatch> sentences) => sentences
            .GroupBy(x => x.Text.CleanWhiteSpace())
            .Where(x => x.Count() > 1)
            .SelectMany(y => y).OrderBy(x => x.RangeStart);
        
        private static (Lst<Location>, Lst<SentenceWithMatch>) MapDuplicateRangesToLocations(Lst<Location> matchedLocations,
            Lst<SentenceWithMatch> duplicateLists, Lst<SentenceWithMatch> rangesWithMatchedSentences) => MapDuplicateRanges(rangesWithMatchedSentences, duplicateLists, GetGroupedLocations(matchedLocations, duplicateLists)
        );
        
        /// <summary>
        /// The second item is always the incoming sentence list as passed. The first is empty when
        /// no location shares text with a repeated sentence.
        /// </summary>
        private static (Lst<Location>, Lst<SentenceWithMatch>)  MapDuplicateRanges(Lst<SentenceWithMatch> rangesWithMatchedSentences, Lst<SentenceWithMatch> list, Lst<Lst<Location>> groupedLocationsList)
        {
            var updated = Lst<Location>.Empty;
            if (groupedLocationsList.Flatten().Count > 0)
            {
                // Each location group gets the repeated sentences with the same cleaned text as
                // its first location's sentence, giving one sentence group per location group.
                // Both lists are then ordered largest first.
                var sentenceLists = GroupSentences(list, groupedLocationsList)
                    .OrderByDescending(x => x.Count)
                    .Freeze();
                groupedLocationsList = groupedLocationsList
                    .OrderByDescending(x => x.Count)
                    .Freeze();
                if (groupedLocationsList.Count == sentenceLists.Count)
                {
                    updated = groupedLocationsList
                        .Map(locationsList => FindDuplicateLocations(locationsList, sentenceLists, rangesWithMatchedSentences))
                        .Flatten();
                }
                else
                {
                    SingletonServices.Logger.LogError("Error while trying to map duplicate ranges");
                }
            }
            
            return (updated, rangesWithMatchedSentences);
        }

        /// <summary>
        /// Every location group is tried against every sentence group, not only its own. Pairs of
        /// unequal size log an error and add nothing, and Distinct folds repeated copies of the
        /// same group.
        /// </summary>
        private static Lst<Location> FindDuplicateLocations(Lst<Location> locationsList, Lst<Lst<SentenceWithMatch>> sentenceLists, Lst<SentenceWithMatch> rangesWithMatchedSentences) => sentenceLists
            .Map(sentenceList => MapDuplicateLocationRanges(sentenceList, locationsList, rangesWithMatchedSentences))
            .Distinct()
            .Freeze()
            .Flatten();
        
        /// <summary>
        /// Pairs by index, the i-th location (input order) with the i-th sentence (RangeStart
        /// order). Example: locations L1, L2 and sentences starting at 4 and 40 pair L1 with 4 and
        /// L2 with 40. Pairs that fail IsMatch are left unchanged, but the whole group is still
        /// returned.
        /// </summary>
        private static Lst<Location> MapDuplicateLocationRanges(Lst<SentenceWithMatch> sentenceList, Lst<Location> locationsList, Lst<SentenceWithMatch> rangesWithMatchedSentences)
        {
            if (locationsList.Count == sentenceList.Count)
            {
                for (var i = 0; i < sentenceList.Count; i++)
                {
                    var currentLocation = locationsList[i];
                    var locationInList = sentenceList[i];
                    var duplicateMatchingLocation = GetRangeForDuplicateLocation(currentLocation, locationInList);
                    
                    rangesWithMatchedSentences = RemoveFoundSentence(rangesWithMatchedSentences, locationInList, duplicateMatchingLocation);
                }
            }
            else
            {
                SingletonServices.Logger.LogError("Error while trying to map duplicate ranges for " + sentenceList[0].Text);
                return Lst<Location>.Empty;
            }

            return locationsList;
        }
        
        private static Lst<Lst<SentenceWithMatch>> GroupSentences(Lst<SentenceWithMatch> list, Lst<Lst<Location>> groupedLocationsList) => groupedLocationsList.Map(locations => list
            .Where(x => x.Text.CleanWhiteSpace() == locations[0].Sentence.Text.CleanWhiteSpace())
            .Freeze());

        /// <summary>
        /// Builds, for each repeated sentence, the locations whose sentence text matches after
        /// CleanWhiteSpace. Sentences sharing a text give equal lists, which Distinct merges
        /// because Lst compares by content, and empty lists are dropped.
        /// </summary>
        private static Lst<Lst<Location>> GetGroupedLocations(Lst<Location> matchedLocations, Lst<SentenceWithMatch> sentences) => sentences
            .Map(sentence => matchedLocations.Where(x => x.Sentence.Text.CleanWhiteSpace() == sentence.Text.CleanWhiteSpace()).Freeze())
            .Distinct()
            .Where(lst => lst.Any())
            .Freeze();
        
        /// <summary>
        /// On a match, copies the sentence's RangeMatch and its start and end onto the location;
        /// otherwise gives None and leaves the location untouched.
        /// </summary>
        private static Option<Location> GetRangeForDuplicateLocation(Location currentLocation, SentenceWithMatch locationInList)
        {
            if (IsMatch(currentLocation, locationInList))
            {
                currentLocation.Range = locationInList.RangeMatch;
                currentLocation.LocationRangePosition = (locationInList.RangeStart, locationInList.RangeEnd);
                return currentLocation;
            }
            return None;
        }
        
        /// <summary>
        /// The sentence is dropped from the list only when the pairing gave a location.
        /// </summary>
        private static Lst<SentenceWithMatch> RemoveFoundSentence(Lst<SentenceWithMatch> rangesWithMatchedSentences, SentenceWithMatch locationInList, Option<Location> duplicateMatchingLocation)
        {
            if (duplicateMatchingLocation.IsSome)
            {
                rangesWithMatchedSentences = rangesWithMatchedSentences.Remove(locationInList);
            }
            return rangesWithMatchedSentences;
        }
        
        /// <summary>
        /// True when any of four checks holds: a context match in either argument order, with or
        /// without whitespace.
        /// </summary>
        private static bool IsMatch(Location location, SentenceWithMatch sentenceWithMatch) => (SentenceContextMatchHelper.IsContextMatch(location.Sentence, sentenceWithMatch) ||
                                                                                               SentenceContextMatchHelper.IsContextMatch(sentenceWithMatch, location.Sentence) ||
                                                                                               SentenceContextMatchHelper.IsContextMatchWithoutWhiteSpace(location.Sentence, sentenceWithMatch)) ||
                                                                                               SentenceContextMatchHelper.IsContextMatchWithoutWhiteSpace(sentenceWithMatch, location.Sentence);
    }
}
