/*
 * Works out where a location's original text lies inside the text of the range matched for its
 * sentence, and records that start/end pair on the location. GetRangePosition picks candidate
 * indexes by rules that compare the whitespace-cleaned, trimmed sentence and range texts.
 * GetLocationRangePosition accepts the candidate only if the indexes are valid and the substring
 * at them, after line breaks are cleaned, equals the location's original text. On success the
 * location is updated and returned; otherwise an error is logged and None is returned.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using System;
using System.Linq;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.Core.Helpers.StringExtensions;
using static PerfectIt.PowerPoint.Helpers.LocationInSentenceRangeHelpers;
using static PerfectIt.PowerPoint.Configuration.SingletonServices;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;

namespace PerfectIt.PowerPoint.Ranges.RangesMappers.Helpers
{
	public static class LocationRangePositionMatcher
	{
		public static Option<Location> GetLocationRangePosition(Location location, SentenceWithMatch sentenceWithMatch)
		{
			string rangeMatchText = sentenceWithMatch.RangeMatch.Text;

			(int rangeStart, int rangeEnd) = GetRangePosition(location, sentenceWithMatch, rangeMatchText);

			if (TorvoTor.PerfectIt.Core.Helpers.StringExtensions.StartAndEndIndexAreValid(rangeMatchText, rangeStart, rangeEnd))
			{
				string potentialText = rangeMatchText.CleanLineBreaks().SafeSubstring(rangeStart, rangeEnd - rangeStart);

				if (potentialText == location.OriginalText)
				{
					location.LocationRangePosition = (rangeStart, rangeEnd);

					return location;
				}
			}

			Logger.LogError($"Error while trying to set location range position for location {location.OriginalText} in sentence {sentenceWithMatch.Text}.");
			return None;
		}

		private static (int startIndex, int endIndex) GetRangePosition(Location location, SentenceWithMatch sentenceWithMatch, string rangeMatchText)
		{
			// Both stay -1 when none of the branches below applies.
			int startIndex = -1;
			int endIndex = -1;

			string locationOriginalText = location.OriginalText;
			int locationSentenceStart = location.Sentence.SentenceStart;
			string locationSentenceText = location.Sentence.Text.CleanWhiteSpace().Trim();

			rangeMatchText = rangeMatchText.CleanWhiteSpace().Trim();

			// trimmedDifference is the offset added when the location falls in the second half of
			// a longer range.
			int trimmedDifference = TorvoTor.PerfectIt.Core.Helpers.StringExtensions.GetTrimmedStringLengthDifference(rangeMatchText, locationSentenceText);

			bool rangeMatchIsLongerThanSentenceContainingLocation = rangeMatchText.IsLongerThan(locationSentenceText);
			bool sentenceContainingLocationIsLongerThanMatchRange = locationSentenceText.IsLongerThan(rangeMatchText) && locationSentenceText.Contains(rangeMatchText);

			bool locationIsFirstWordInSentence = LocationInSentenceRangeHelpers.IsLocationFirstWordInSentence(location, sentenceWithMatch);

			bool locationIsInFirstHalfOfLongerRange = LocationInSentenceRangeHelpers.IsInFirstHalfOfLongerRange(location, sentenceWithMatch, trimmedDifference);

			bool locationIsInSecondHalfOfLongerRange = LocationInSentenceRangeHelpers.IsInSecondHalfOfLongerRange(
					location,
					sentenceWithMatch,
					rangeMatchIsLongerThanSentenceContainingLocation,
					locationIsInFirstHalfOfLongerRange);

			bool locationOriginalTextIsEqualToTrimmedLocationSentenceText = locationSentenceText == locationOriginalText;
			bool locationSentenceTextIsEqualToTrimmedMatchRangeText = locationSentenceText == rangeMatchText;

			// Branches are tried in order, so an exact sentence match wins over the half checks,
			// and the second-half shift is chosen before the plain range bounds. The exact case
			// searches the cleaned range text for the original text, with the sentence start as
			// reference; None gives (-1, -1).
			if (locationOriginalTextIsEqualToTrimmedLocationSentenceText)
			{
				(startIndex, endIndex) = rangeMatchText.GetClosestStartIndex(locationOriginalText, locationSentenceStart).Match(
					start => (start, start + locationOriginalText.Length),
					() => (-1, -1));
			}
			else if (locationIsInSecondHalfOfLongerRange)
			{
				// Both bounds shift by trimmedDifference. With RangeStart 10, RangeEnd 14 and a
				// difference of 3, the candidate is (13, 17).
				endIndex = sentenceWithMatch.RangeEnd + trimmedDifference;
				startIndex = sentenceWithMatch.RangeStart + trimmedDifference;
			}
			else if (locationSentenceTextIsEqualToTrimmedMatchRangeText   ||
					sentenceContainingLocationIsLongerThanMatchRange      ||
					locationIsFirstWordInSentence                         ||
					locationIsInFirstHalfOfLongerRange)
			{
				// In these cases the matched range's own bounds are taken unchanged.
				startIndex = sentenceWithMatch.RangeStart;
				endIndex = sentenceWithMatch.RangeEnd;
			}

			return (startIndex, endIndex);
		}
	}
}
