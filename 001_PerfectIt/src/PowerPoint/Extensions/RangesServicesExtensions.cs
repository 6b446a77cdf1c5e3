/*
 * Extension methods for PowerPoint text ranges that find search terms in a cached set of shape
 * text ranges, shift range boundaries within their text frame, and widen a range to the sentence
 * or sentences around it. BuildCache supplies the range sequence that Find walks, and Find asks
 * TextToFind for the actual string to search, so a term that meets an ellipsis can still match.
 * All boundary changes end in MoveRange, which rebuilds the range from its frame's full text and
 * turns failure into None. Sentence expansion builds a Start-ordered sentence list, tries one
 * containing sentence, then falls back to a span of sentences.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;
using LanguageExt;
using Microsoft.Office.Core;
using TorvoTor.PerfectIt.Core.Helpers;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using static LanguageExt.Prelude;
using static PerfectIt.PowerPoint.Helpers.Vsto.VstoHelpers;

namespace PerfectIt.PowerPoint.Extensions
{
    public static class RangesServicesExtensions
    {
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(RangesServicesExtensions));

        /// <summary>
        /// Runs body between trace-enter and trace-leave log calls with Stopwatch timestamps,
        /// logging the result on success, or the exception under "$exception" before rethrowing it
        /// unchanged.
        /// </summary>
        private static T Trace<T>(string methodName, string[] parameterNames, object[] parameterValues, Func<T> body)
        {
            Log.TraceEnter(methodName, null, parameterNames, parameterValues);
            var startTimestamp = Stopwatch.GetTimestamp();
            T result;
            try
            {
                result = body();
            }
            catch (Exception exception)
            {
                Log.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }

            Log.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static Seq<TextRange> BuildCache(this Presentation presentation, Seq<TextRange> Cache)
        {
            return Trace("BuildCache(Presentation, Seq`1)", new[] { "presentation", "Cache" }, new object[] { presentation, Cache }, () =>
            {
                // A non-empty cache is returned as given, so the presentation is scanned only when
                // the caller has nothing cached yet; shapes whose GetTextRange yields no value are
                // dropped by Somes.
                if (Cache.IsEmpty)
                {
                    var shapes = presentation.GetShapesWithText();
                    Cache = shapes.Map(x => x.Shape.GetTextRange()).Somes().ToSeq();
                }

                return Cache;
            });
        }
        
        /// <summary>
        /// Collects every match of every term in every cached range, searching each range
        /// repeatedly from findAfterRangeIndex and moving past each hit until Find returns nothing
        /// or blank text.
        /// </summary>
        public static IEnumerable<TextRange> Find(this Presentation presentation, Seq<TextRange> cache, Lst<string> findWhatLst, int findAfterRangeIndex = 0, MsoTriState matchCase = MsoTriState.msoTrue, MsoTriState wholeWords = MsoTriState.msoFalse)
        {
            return Trace<IEnumerable<TextRange>>("Find(Presentation, Seq`1, Lst`1, Int32, MsoTriState, MsoTriState)", new[] { "presentation", "cache", "findWhatLst", "findAfterRangeIndex", "matchCase", "wholeWords" }, new object[] { presentation, cache, findWhatLst, findAfterRangeIndex, matchCase, wholeWords }, () =>
            {
                var allResultSeq = LanguageExt.Seq<TextRange>.Empty;
                foreach (var textRange in cache)
                {
                    foreach (var findWhat in findWhatLst)
                    {
                        bool findInRange = true;
                        // Saves the caller's start offset so each term in each range begins its
                        // search from the same place.
                        int tempFindIndex = findAfterRangeIndex;
                        while (findInRange)
                        {
                            // The searched text may differ from findWhat when TextToFind returns a
                            // shorter ellipsis-bearing edge instead.
                            var findResult = textRange.Find(TextToFind(textRange.Text, findWhat), findAfterRangeIndex, matchCase, wholeWords);

                            if (findResult is null || findResult.Text.IsBlank())
                                findInRange = false;
                            else
                            {
                                foreach (TextRange q in findResult)
                                {
                                    allResultSeq = allResultSeq.Add(q);
                                    // Moves the next search to just past this hit; for a hit at
                                    // Start 12 with Length 5, searching resumes after 17, which is
                                    // what lets the while loop reach the no-match exit.
                                    findAfterRangeIndex = q.Start + q.Length;
                                }
                            }
                        }

                        // Restores the saved offset, otherwise the next term or range would begin
                        // where the last term's final hit ended.
                        findAfterRangeIndex = tempFindIndex;
                    }
                }

                return allResultSeq;
            });
        }

        public static string TextToFind(string itemText, string findWhat)
        {
            return Trace("TextToFind(String, String)", new[] { "itemText", "findWhat" }, new object[] { itemText, findWhat }, () =>
            {
                // When the term already occurs in the text it is searched as is; only a term
                // absent from the text is checked for an ellipsis overlap.
                return itemText.DoesNotContain(findWhat)
                    ? CheckForEllipsesOverlappingRanges(itemText, findWhat)
                    : findWhat;
            });
        }
        
        /// <summary>
        /// Tries the edge that toFind shares with rangeText, then the edge rangeText shares with
        /// toFind, and returns the first one that holds an ellipsis; without one the original term
        /// is returned.
        /// </summary>
        private static string CheckForEllipsesOverlappingRanges(string rangeText, string toFind)
        {
            if (toFind.GetMatchingEdge(rangeText).ContainsEllipsis())
            {
                return toFind.GetMatchingEdge(rangeText);
            }

            if (rangeText.GetMatchingEdge(toFind).ContainsEllipsis())
            {
                return rangeText.GetMatchingEdge(toFind);
            }

            return toFind;
        }

        /// <summary>
        /// True only for non-blank text holding the single ellipsis character, a
        /// period-space-period, or a period-no-break-space-period sequence.
        /// </summary>
        private static bool ContainsEllipsis(this string commonSubstring) => 
            commonSubstring.IsNotBlank() && commonSubstring.Contains('…') || commonSubstring.IsNotBlank() && commonSubstring.Contains($"{'.'}{' '}{'.'}") || commonSubstring.IsNotBlank() && commonSubstring.Contains($"{'.'}{'\u00A0'}{'.'}");

        public static Option<TextRange> MoveStart(this TextRange range, MoveCharacters charactersCount)
        {
            return Trace("MoveStart(TextRange, MoveCharacters)", new[] { "range", "charactersCount" }, new object[] { range, charactersCount }, () =>
            {
                // Advances the start by Value and shortens the length by the same amount, so the
                // end stays put; Start 10 and Length 5 moved by 2 give Start 12 and Length 3,
                // still ending at 15.
                return range.MoveRange(range.Start + charactersCount.Value, range.Length - charactersCount.Value);
            });
        }

        public static Option<TextRange> MoveEnd(this TextRange range, MoveCharacters charactersCount)
        {
            return Trace("MoveEnd(TextRange, MoveCharacters)", new[] { "range", "charactersCount" }, new object[] { range, charactersCount }, () =>
            {
                // Keeps the start and adds Value to the length, so only the end moves.
                return range.MoveRange(range.Start, range.Length + charactersCount.Value);
            });
        }

        public static Option<TextRange> AdjustRange(this TextRange range, MoveCharacters startCharactersCount, MoveCharacters endCharactersCount)
        {
            return Trace("AdjustRange(TextRange, MoveCharacters, MoveCharacters)", new[] { "range", "startCharactersCount", "endCharactersCount" }, new object[] { range, startCharactersCount, endCharactersCount }, () =>
            {
                // The end is moved on the range produced by MoveStart, and a None from the first
                // step skips the second.
                var r = range.MoveStart(startCharactersCount).Bind(moved => moved.MoveEnd(endCharactersCount));
            
                return r;
            });
        }

        public static Option<TextRange> SetRange(this TextRange range, int startPosition, int endPosition)
        {
            return Trace("SetRange(TextRange, Int32, Int32)", new[] { "range", "startPosition", "endPosition" }, new object[] { range, startPosition, endPosition }, () =>
            {
                // Converts an end position to a length; positions 5 and 12 select 7 characters
                // from 5.
                return range.MoveRange(startPosition, endPosition - startPosition);
            });
        }

        private static Option<TextRange> MoveRange(this TextRange range, int start, int length)
        {
            // Rebuilds the range from its text frame's whole text with frame-relative start and
            // length; no frame, or any exception from Characters, gives None.
            return range.Ancestor<TextFrame, Microsoft.Office.Interop.PowerPoint.TextFrame>().Bind(frame =>
            {
                return Try(() => Some(frame.TextRange.Characters(start, length))).IfFail(l => None);
            });
        }

        public static Option<TextRange> JoinMultipleTextRanges(this List<TextRange> sentences)
        {
            return Trace("JoinMultipleTextRanges(List`1)", new[] { "sentences" }, new object[] { sentences }, () =>
            {
                // Extends the first range's end by the text length of all later ones, so the list
                // must hold at least one range; lengths 10, 8 and 6 extend the first range by 14,
                // reaching the last only when the ranges are adjacent.
                return sentences[0].MoveEnd(MoveCharacters.ToRight(sentences.TotalNumberOfCharacters()));
            });
        }

        private static int TotalNumberOfCharacters(this IEnumerable<TextRange> sentences) => sentences.Skip(1).Select(p => p.Text).Sum(x => x.Length);

        /// <summary>
        /// Yields no sentences when the range has no text frame.
        /// </summary>
        internal static IEnumerable<TextRange> GetFrameSentences(this TextRange range) =>
            range.Ancestor<TextFrame, Microsoft.Office.Interop.PowerPoint.TextFrame>().Bind(frame =>
            {
                // Frame sentences sharing a Start are reduced to the last one of each group.
                var filteredSentences =
                    frame.TextRange.Sentences().ToSeq().Map(sentence => sentence).GroupBy(i => i.Start).Select(rng => rng.Last()).ToList();

                // Finds the first sentence whose text, trimmed of spaces then no-break spaces, is
                // a lone period; if a next sentence exists with at least three periods, both are
                // removed.
                if (filteredSentences.FindIndex(item => item.Text.Trim(' ').Trim('\u00A0') == '.'.ToString()) is var index && index > -1 && filteredSentences.Count > index + 1 && !(filteredSentences[index + 1].Text.Count(c => c == '.') < 3))
                {
                    filteredSentences.RemoveRange(index, 2);
                }

                // Takes the frame sentences again, keeping only those whose Start is not yet in
                // the filtered list, one per Start; this refills the starts just removed, using
                // the first sentence at each.
                var sentences = frame.TextRange.Sentences()
                    .ToSeq().Map(sentence => GetSentence(sentence, filteredSentences)).Somes().ToSeq().GroupBy(i => i.Start)
                    .Select(rng => rng.First()).ToList();

                filteredSentences.AddRange(sentences);

                // Orders the merged list by Start, which the expansion methods below rely on.
                return filteredSentences.OrderBy(x => x.Start).ToList();
            });

        /// <summary>
        /// Returns the sentence only when neither it nor any sentence with the same Start is
        /// already in the filtered list.
        /// </summary>
        private static Option<TextRange> GetSentence(TextRange sentence, List<TextRange> filteredSentences)
        {
            if (!filteredSentences.Contains(sentence) &&
                !filteredSentences.Select(x => x.Start).Contains(sentence.Start))
            {
                return sentence;
            }

            return None;
        }

        public static IEnumerable<TextRange> ExpandToSentence(this TextRange range)
        {
            return Trace("ExpandToSentence(TextRange)", new[] { "range" }, new object[] { range }, () =>
            {
                return range.Ancestor<TextFrame, Microsoft.Office.Interop.PowerPoint.TextFrame>().Bind(frame =>
                {
                    var frameSentences = range.GetFrameSentences().ToList();
                    var sentencesCount = frameSentences.Count();
                    var sentences = new List<TextRange>();

                    // A single sentence that both contains the range text and spans its position
                    // is the preferred result; none or several fall back to the multi-sentence
                    // search.
                    sentences = RangeExpandsToOneSentence(range, frameSentences, sentencesCount, sentences);
                    if (sentences.Count() != 1)
                    {
                        sentences = RangeExpandsToMultipleSentences(range, frameSentences);
                    }

                    return sentences;
                });
            });
        }

        internal static bool IsHyperlink(this TextRange range)
        {
            try
            {
                // A missing hyperlink or address compares as null and yields false; COM and
                // missing-method failures also yield false.
                return range.ActionSettings[PpMouseActivation.ppMouseClick].Hyperlink?.Address?.Length > 0;
            }
            catch (MissingMethodException)
            {
                return false;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return false;
            }
        }

        private static List<TextRange> RangeExpandsToOneSentence(TextRange range, List<TextRange> frameSentences, int sentencesCount, List<TextRange> sentences)
        {
            var startIndex = range.Start;
            var endIndex = range.Start + range.Length;
            var containedSentences = new List<TextRange>();
            
            for (var i = 0; i < sentencesCount; i++)
            {
                // Text containment alone can match sentences elsewhere that repeat the same words,
                // so positions are checked next.
                if (frameSentences[i].Text.Contains(range.Text))
                {
                    sentences.Add(frameSentences[i]);
                }
            }

            if(sentences.Count >= 1)
            {
                foreach (var item in sentences)
                {
                    var sentenceStartIndex = item.Start;
                    var sentenceEndIndex = item.Start + item.Characters().Count;
                    // Keeps a sentence only when it spans the range; a range at Start 15 with
                    // Length 4 ends at 19 and fits a sentence starting at 10 with 20 characters,
                    // which ends at 30.
                    if (startIndex >= sentenceStartIndex && endIndex <= sentenceEndIndex)
                    {
                        containedSentences.Add(item);
                    }
                }
            }

            return containedSentences;
        }

        private static List<TextRange> RangeExpandsToMultipleSentences(TextRange range, List<TextRange> frameSentences)
        {
            var startIndex = range.Start;
            // Inclusive end index, matching the inclusive sentence ends from
            // GetSentenceEndIndexes.
            var endIndex = range.Start + range.Length - 1;
            var sentenceStartIndexes = frameSentences.GetSentenceStartIndexes();
            var sentenceEndIndexes = frameSentences.GetSentenceEndIndexes();

            if (sentenceStartIndexes.Any() && sentenceEndIndexes.Any())
            {
                // Takes the latest sentence start at or before the range start, in the list's
                // Start order; 0 if none qualifies.
                var firstSentenceStartIndex = sentenceStartIndexes.LastOrDefault(x => x <= startIndex);
                // Takes the first sentence end at or after the range's last character; 0 if none
                // qualifies.
                var lastSentenceEndIndex = sentenceEndIndexes.FirstOrDefault(x => x >= endIndex);

                // With sentences spanning 1–20, 21–45 and 46–60 and a range at Start 15 with
                // Length 10, the bounds are 1 and 45, so the first two sentences are returned.
                return frameSentences.Where(x => x.Start >= firstSentenceStartIndex && x.Start + x.Length - 1 <= lastSentenceEndIndex).ToList();
            }
            else
            {
                return new List<TextRange>();
            }
        }

        private static Seq<int> GetSentenceStartIndexes(this List<TextRange> frameSentences) => frameSentences.Map(x => x.Start).ToSeq();
        /// <summary>
        /// Ends are inclusive, so a sentence at Start 21 with Length 25 ends at 45.
        /// </summary>
        private static Seq<int> GetSentenceEndIndexes(this List<TextRange> frameSentences) => frameSentences.Map(x => x.Start + x.Length - 1).ToSeq();
    }
}
