/*
 * Decides where a location's sentence sits within a rule match that spans sentences, using plain
 * string containment. IsInFirstHalfOfLongerRange searches only the leading part of the cleaned
 * match text. IsInSecondHalfOfLongerRange accepts containment anywhere in the match text, but only
 * when the caller's flags say the range is longer and the location is not in that first part.
 * IsLocationFirstWordInSentence compares raw text and requires zero start offsets. Each method
 * traces entry and exit through one shared logger and rethrows any exception after logging it.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using PerfectIt.PowerPoint.Vsto.DataTypes;

namespace PerfectIt.PowerPoint.Helpers;

public static class LocationInSentenceRangeHelpers
{
    /// <summary>
    /// One logger for all three methods: each call records its argument names and values on entry,
    /// and on leave records either the result or the thrown exception with start and end Stopwatch
    /// timestamps.
    /// </summary>
    private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(LocationInSentenceRangeHelpers));

    /// <summary>
    /// Both texts go through the same CleanWhiteSpace and Trim before Contains, so leading and
    /// trailing whitespace never decides the result. The two flags come from the caller and are
    /// only combined here, not computed.
    /// </summary>
    public static bool IsInSecondHalfOfLongerRange(this Location location, SentenceWithMatch sentenceWithMatch, bool rangeTextIsLonger, bool isInFirstHalfOfLongerRange)
    {
        const string method = "IsInSecondHalfOfLongerRange(Location, SentenceWithMatch, Boolean, Boolean)";
        Log.TraceEnter(method, null,
            new[] { nameof(location), nameof(sentenceWithMatch), nameof(rangeTextIsLonger), nameof(isInFirstHalfOfLongerRange) },
            new object[] { location, sentenceWithMatch, rangeTextIsLonger, isInFirstHalfOfLongerRange });
        var startTimestamp = Stopwatch.GetTimestamp();

        bool returnValue;
        try
        {
            returnValue =
                // typical case: match is one or more sentences
                sentenceWithMatch.RangeMatch.Text.CleanWhiteSpace().Trim().Contains(location.Sentence.Text.CleanWhiteSpace().Trim())
                // sentence has to be longer, but not the match / rule range
                && rangeTextIsLonger
                // if the rule is matched in the first half of the sentence & the location is there, we have to ignore the location
                && !isInFirstHalfOfLongerRange;
        }
        catch (Exception exception)
        {
            // Logs the exception and rethrows it with a bare throw, which keeps the original stack
            // trace; the other methods follow the same pattern.
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
        return returnValue;
    }

    /// <summary>
    /// Cuts difference characters off the end of the cleaned match text and checks whether the
    /// cleaned sentence appears in what remains. Example: a 40-character cleaned match with
    /// difference 15 leaves the first 25 characters to search. A difference of zero or less returns
    /// false at once, before any text is read.
    /// </summary>
    public static bool IsInFirstHalfOfLongerRange(this Location location, SentenceWithMatch sentenceWithMatch, int difference)
    {
        const string method = "IsInFirstHalfOfLongerRange(Location, SentenceWithMatch, Int32)";
        Log.TraceEnter(method, null,
            new[] { nameof(location), nameof(sentenceWithMatch), nameof(difference) },
            new object[] { location, sentenceWithMatch, difference });
        var startTimestamp = Stopwatch.GetTimestamp();

        bool returnValue;
        try
        {
            returnValue =
                difference > 0
                 &&
                 sentenceWithMatch.RangeMatch.Text.CleanWhiteSpace().Trim().SafeSubstring(0, sentenceWithMatch.RangeMatch.Text.CleanWhiteSpace().Trim().Length - difference)
                    .Contains(location.Sentence.Text.CleanWhiteSpace().Trim());
        }
        catch (Exception exception)
        {
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
        return returnValue;
    }

    /// <summary>
    /// Uses raw text, without the cleanup the other two methods apply, so the match text must begin
    /// with the sentence text exactly. Both range offsets must also be zero. An empty sentence text
    /// gives IndexOf 0, which leaves the result to the offsets.
    /// </summary>
    public static bool IsLocationFirstWordInSentence(this Location location, SentenceWithMatch sentenceWithMatch)
    {
        const string method = "IsLocationFirstWordInSentence(Location, SentenceWithMatch)";
        Log.TraceEnter(method, null,
            new[] { nameof(location), nameof(sentenceWithMatch) },
            new object[] { location, sentenceWithMatch });
        var startTimestamp = Stopwatch.GetTimestamp();

        bool returnValue;
        try
        {
            returnValue =
                sentenceWithMatch.RangeMatch.Text.IndexOf(location.Sentence.Text) == 0
                && location.Sentence.RangeStart == 0
                // match has to be first of trio
                && sentenceWithMatch.RangeStart == 0;
        }
        catch (Exception exception)
        {
            Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
            throw;
        }

        Log.TraceLeave(method, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
        return returnValue;
    }
}
