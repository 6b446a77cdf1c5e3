/*
 * Decides whether a location's text has been edited by comparing the same character span taken
 * from the current range text and from the original text.
 */
using static LanguageExt.Prelude;
using PerfectIt.PowerPoint.Models;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;

namespace PerfectIt.PowerPoint.ViewModels.Helpers
{
    public static class LocationListboxHelpers
    {
        public static FixStatusTypes HasRangeTextChanged(LocationModel location, string originalText)
        {
            // Item1 is the start and Item2 the end, so (2, 5) takes 3 characters from each string;
            // a difference counts only while FixStatus is still None.
            if (RangeTextFromStartEndPositions(location.Range.Text, location.LocationRangePosition) !=
                RangeTextFromStartEndPositions(originalText, location.LocationRangePosition) &&
                location.FixStatus == FixStatusTypes.None)
            {
                return FixStatusTypes.Changed;
            }

            // Any status other than None is kept as it is, and None stays when the spans match.
            return location.FixStatus;
        }

        private static string RangeTextFromStartEndPositions(string text,
            (int, int) locationRangePosition) 
            => text.SafeSubstring(locationRangePosition.Item1, locationRangePosition.Item2 - locationRangePosition.Item1); 
    }
}
