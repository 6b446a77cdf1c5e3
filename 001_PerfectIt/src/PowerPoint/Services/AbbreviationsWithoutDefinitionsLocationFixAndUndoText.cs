/*
 * Builds and undoes abbreviation fixes as plain strings. One path asks the user for the missing
 * text through a supplied prompt and joins it with the abbreviation as "X (Y)". The other path
 * cuts a definition out of a location's range text, then removes the brackets left around the
 * abbreviation. Where a string occurs more than once, GetStartIndex picks the occurrence nearest
 * LocationRangePosition.Item1, so the removal methods depend on that position. Each method returns
 * new text instead of writing to the range, and every public method logs entry, then logs either
 * its result or the exception it rethrows.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.PowerPoint.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PerfectIt.PowerPoint.Services
{
	public static class AbbreviationsWithoutDefinitionsLocationFixAndUndoText
    {
        /// <summary>
        /// Shared by every traced method below for their enter and leave records.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(AbbreviationsWithoutDefinitionsLocationFixAndUndoText));

        /// <summary>
        /// Prompts through inputBox, seeded with the parent issue's BespokeDefinitionText or an
        /// empty string, and joins the answer with the location's OriginalText. With
        /// abbreviationBeforeDefinition true, OriginalText "HTML" and the answer "Hypertext Markup
        /// Language" give "HTML (Hypertext Markup Language)". With it false, the answer comes first
        /// and OriginalText goes in brackets. A null location or prompt returns an empty string
        /// without prompting, and a blank answer also ends as empty in the joining method.
        /// </summary>
        public static string GetAbbreviationWithoutDefinitionFixText(this LocationModel location, bool abbreviationBeforeDefinition, Func<string, string> inputBox)
        {
            const string methodName = "GetAbbreviationWithoutDefinitionFixText(LocationModel, Boolean, Func`2)";
            Logger.TraceEnter(methodName, null, new[] { nameof(location), nameof(abbreviationBeforeDefinition), nameof(inputBox) }, new object[] { location, abbreviationBeforeDefinition, inputBox });

            var timer = Stopwatch.GetTimestamp();
            string initialAbbreviationFixText;

            try
            {
                if (location == null || inputBox == null)
                {
                    initialAbbreviationFixText = string.Empty;
                }
                else
                {
                    var abbreviationOrDefinition = inputBox(location.ParentIssue?.BespokeDefinitionText ?? string.Empty);

                    initialAbbreviationFixText = abbreviationBeforeDefinition ? GetAbbreviationAndDefinitionInCorrectOrder(location.OriginalText, abbreviationOrDefinition) : GetAbbreviationAndDefinitionInCorrectOrder(abbreviationOrDefinition, location.OriginalText);
                }
            }
            catch (Exception e)
            {
                // The exception is recorded as the leave value and then rethrown, so callers still
                // receive the original failure.
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { initialAbbreviationFixText });
            return initialAbbreviationFixText;
        }

        /// <summary>
        /// Returns "first (second)" with one space before the bracket, or an empty string when
        /// either part fails IsNotBlank, so a missing part never yields a half-built fix.
        /// </summary>
        public static string GetAbbreviationAndDefinitionInCorrectOrder(string firstString, string secondString)
        {
            const string methodName = "GetAbbreviationAndDefinitionInCorrectOrder(String, String)";
            Logger.TraceEnter(methodName, null, new[] { nameof(firstString), nameof(secondString) }, new object[] { firstString, secondString });

            var timer = Stopwatch.GetTimestamp();
            string result;

            try
            {
                result = firstString.IsNotBlank() && secondString.IsNotBlank() ? $"{firstString}{' '}{'('}{secondString}{')'}" : string.Empty;
            }
            catch (Exception e)
            {
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <param name="abbreviationBeforeDefinition">True means an acronym, such as HTML for Hypertext Markup Language. False means hypertext markup language (HTML).</param>
        public static string RemoveDefinition(this LocationModel location, bool abbreviationBeforeDefinition)
        {
            // Only a location with a non-null range and non-blank range text is processed;
            // otherwise the result is an empty string, not the unchanged text.
            const string methodName = "RemoveDefinition(LocationModel, Boolean)";
            Logger.TraceEnter(methodName, null, new[] { nameof(location), nameof(abbreviationBeforeDefinition) }, new object[] { location, abbreviationBeforeDefinition });

            var timer = Stopwatch.GetTimestamp();
            string result;

            try
            {
                if (location.Range != null && location.Range.Text.IsNotBlank())
                {
                    result = RemoveDefinitionBeforeOrAfterAbbreviation(location, abbreviationBeforeDefinition);
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch (Exception e)
            {
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// True means the definition follows the abbreviation, so it must be removed after it;
        /// false means the definition precedes it.
        /// </summary>
        private static string RemoveDefinitionBeforeOrAfterAbbreviation(LocationModel location, bool abbreviationBeforeDefinition)
        {
            return abbreviationBeforeDefinition ? location.RemoveDefinitionAfterAbbreviation() : location.RemoveDefinitionBeforeAbbreviation();
        }

        /// <summary>
        /// Handles text shaped as "definition (ABBR)" and returns the range text with the
        /// definition and the brackets removed, e.g. "We use Hypertext Markup Language (HTML) here"
        /// becomes "We use HTML here".
        /// </summary>
        public static string RemoveDefinitionBeforeAbbreviation(this LocationModel location)
		{
            const string methodName = "RemoveDefinitionBeforeAbbreviation(LocationModel)";
            Logger.TraceEnter(methodName, null, new[] { nameof(location) }, new object[] { location });

            var timer = Stopwatch.GetTimestamp();
            string deletedDefinitionString;

            try
			{
				var firstPartOfDefinition = string.Empty;
				var secondPartOfDefinition = string.Empty;

				// Unless both the whole fix and the abbreviation appear in the range text, both
				// parts stay empty and the range text is returned unchanged.
				if (location.Range.Text.Contains(location.FixText) && location.Range.Text.Contains(location.OriginalText))
				{
					firstPartOfDefinition = location.Range.Text.Substring(0,
					GetStartIndex(location,location.Range.Text.AllIndexesOf(location.FixText).ToSeq()));

					// Removing "(HTML)" from "Hypertext Markup Language (HTML)" leaves "Hypertext
					// Markup Language " with its trailing space, so the cut below also drops the
					// space before the bracket.
					var definition = location.FixText.Replace('(' + location.OriginalText + ')', string.Empty);

					// Skips the definition's length past the prefix: prefix "We use " is 7
					// characters and the definition 26, so the text resumes at index 33 with
					// "(HTML) here".
					secondPartOfDefinition = location.Range.Text.Substring(firstPartOfDefinition.Length + definition.Length);
				}

				// The joined "We use (HTML) here" still has brackets, which the extension strips.
				// A blank remainder returns the range text unchanged.
				deletedDefinitionString = secondPartOfDefinition.IsNotBlank() ? (firstPartOfDefinition + secondPartOfDefinition).RemoveBracketsAroundAbbreviation(location) : location.Range.Text;
			}
			catch (Exception e)
			{
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
				throw;
			}

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { deletedDefinitionString });
            return deletedDefinitionString;
		}

        /// <summary>
        /// Handles text shaped as "ABBR (definition)": keeps everything up to the end of the
        /// abbreviation and everything after the end of the whole fix, dropping the bracketed
        /// definition between them.
        /// </summary>
        public static string RemoveDefinitionAfterAbbreviation(this LocationModel location)
        {
            const string methodName = "RemoveDefinitionAfterAbbreviation(LocationModel)";
            Logger.TraceEnter(methodName, null, new[] { nameof(location) }, new object[] { location });

            var timer = Stopwatch.GetTimestamp();
            string deletedDefinitionString;

            try
            {
                var textBeforeAbbreviation = string.Empty;
                var textAfterAbbreviation = string.Empty;

                // FixText must be non-blank as well as present, together with OriginalText;
                // otherwise the range text is returned unchanged.
                if (location.FixText.IsNotBlank() && location.Range.Text.Contains(location.FixText) && location.Range.Text.Contains(location.OriginalText))
                {
                    // For "Use HTML (Hypertext Markup Language) now", the nearest "HTML" starts at
                    // 4, so the kept prefix is the first 8 characters, "Use HTML".
                    textBeforeAbbreviation = location.Range.Text.Substring(0,
                    GetEndIndex(location, location.Range.Text.AllIndexesOf(location.OriginalText).ToSeq(), location.OriginalText));

                    // The fix starts at 4 and is 32 characters long, so the text resumes at 36
                    // with " now", giving "Use HTML now".
                    textAfterAbbreviation = location.Range.Text.Substring(
                    GetEndIndex(location, location.Range.Text.AllIndexesOf(location.FixText).ToSeq(), location.FixText));

                }

                // A blank prefix, including the case where the guard failed, returns the range
                // text untouched.
                deletedDefinitionString = textBeforeAbbreviation.IsNotBlank() ? textBeforeAbbreviation + textAfterAbbreviation : location.Range.Text;
            }
            catch (Exception e)
            {
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { deletedDefinitionString });
            return deletedDefinitionString;
        }

        /// <summary>
        /// With one occurrence it is used directly. With several, the occurrence whose index is
        /// closest to LocationRangePosition.Item1 wins, and OrderBy keeps the first listed on a
        /// tie: occurrences 2 and 40 with position 30 choose 40.
        /// </summary>
        private static int GetStartIndex(LocationModel location, Seq<int> startIndexes)
        {
            return startIndexes.Count == 1 ? startIndexes[0] : startIndexes.OrderBy(item => Math.Abs(location.LocationRangePosition.Item1 - item)).First();
        }

        /// <summary>
        /// Converts the chosen start of text into the index just past it, e.g. start 4 with "HTML"
        /// gives 8.
        /// </summary>
        private static int GetEndIndex(LocationModel location, Seq<int> startIndexes, string text)
        {
            return GetStartIndex(location,startIndexes) + text.Length;
        }

        /// <summary>
        /// Strips a "(" directly before and a ")" directly after the abbreviation occurrence
        /// nearest the location's position, each independently, so "(HTML)" becomes "HTML" and
        /// "(HTML" becomes "HTML".
        /// </summary>
        public static string RemoveBracketsAroundAbbreviation(this string locationRangeText, LocationModel location)
        {
            const string methodName = "RemoveBracketsAroundAbbreviation(String, LocationModel)";
            Logger.TraceEnter(methodName, null, new[] { nameof(locationRangeText), nameof(location) }, new object[] { locationRangeText, location });

            var timer = Stopwatch.GetTimestamp();
            string result;

            try
            {
                // Empty text, an empty abbreviation or an absent abbreviation leaves the text as
                // it is.
                if (string.IsNullOrEmpty(locationRangeText) || string.IsNullOrEmpty(location.OriginalText) || !locationRangeText.Contains(location.OriginalText))
                {
                    result = locationRangeText;
                }
                else
                {
                    var startIndexOfAbbreviation = GetStartIndex(location, locationRangeText.AllIndexesOf(location.OriginalText).ToSeq());

                    // After removing the "(" the abbreviation moves one place left, so the index
                    // is decremented before the closing bracket is checked.
                    if (startIndexOfAbbreviation > 0 && locationRangeText[startIndexOfAbbreviation - 1] == '(')
                    {
                        locationRangeText = locationRangeText.Remove(startIndexOfAbbreviation - 1, 1);
                        startIndexOfAbbreviation--;
                    }

                    // The bounds check keeps an abbreviation at the very end of the text from
                    // reading past it.
                    if (startIndexOfAbbreviation + location.OriginalText.Length() < locationRangeText.Length && locationRangeText[startIndexOfAbbreviation + location.OriginalText.Length()] == ')')
                    {
                        result = locationRangeText.Remove(startIndexOfAbbreviation + location.OriginalText.Length(), 1);
                    }
                    else
                    {
                        result = locationRangeText;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
