using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.Utilities;
using PerfectIt.MultiDoc.Results;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.PowerPoint.Interactions;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.ViewModels.Helpers;
using PerfectIt.Services.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace PerfectIt.PowerPoint.Services
{
	public static class LocationService
	{
		///  <param name="issue"> The search issue </param>
		public static string GetFixAllText(IssueModel issue)
		{
			if (issue is { FixPreference: FixPreference.Main })
			{
				return GetFixAllOrUndoAllText(issue.MainLocations);
			}

			if (issue is { FixPreference: FixPreference.Reverse })
			{
				return GetFixAllOrUndoAllText(issue.ReverseLocations);
			}

			return PerfectIt.Properties.StringResource.fix_all;
		}

		///  <param name="locations"> The issue locations </param>
		///  <returns>The Fix or Undo all string</returns>
		private static string GetFixAllOrUndoAllText(IList<LocationModel> locations)
		{
			var fixCount = locations.Count(x => x.FixStatus == FixStatusTypes.Fixed);

			// "Undo all" only when every location is fixed; an empty list stays on "Fix all"
			// because a count of zero would otherwise match.
			if (locations.Count > 0 && fixCount == locations.Count)
			{
				return PerfectIt.Properties.StringResource.undo_all;
			}

			return PerfectIt.Properties.StringResource.fix_all;
		}

		///  <param name="location"> The search results location </param>
		public static string GetFixOrUndoText(LocationModel location)
		{
			// NoFix is reported once: reading the label resets the status to None, so the next
			// call offers "fix" again.
			if (location.FixStatus == FixStatusTypes.NoFix)
			{
				location.FixStatus = FixStatusTypes.None;
				return string.Empty;
			}

			if (location.FixStatus == FixStatusTypes.Fixed)
			{
				return PerfectIt.Properties.StringResource.undo;
			}

			return PerfectIt.Properties.StringResource.fix;
		}

		/// <param name="location"> The search results location </param>
		public static string FormatTextBeforeLocation(LocationModel location)
		{
			// Abbreviations without definitions show no lead-in until they have a fix status, so
			// the row reads as the term alone.
			if (location == null || (location.LocationCheckTypeId == CheckTypes.AbbrevWithoutDefinitions.Id && location.FixStatus == FixStatusTypes.None))
			{
				return string.Empty;
			}

			// Detect if we changed
			if (location.FixStatus == FixStatusTypes.NoFix)
			{
				return PerfectIt.Properties.StringResource.failed;
			}

			if (location.FixStatus == FixStatusTypes.Fixed)
			{
				return PerfectIt.Properties.StringResource._fixed;
			}

			if (location.FixStatus == FixStatusTypes.Changed)
			{
				return PerfectIt.Properties.StringResource.changed;
			}

			var textBeforeLocation = GetTextDescriptionText(location);
			if (textBeforeLocation.HasAnyText())
			{
				// GetTextDescriptionText returns text only when it contains "<strong>", so the
				// index here is never -1 and Substring takes everything before the highlighted
				// match.
				var index = textBeforeLocation.IndexOf(@"<strong>");
				var formattedLocationText = textBeforeLocation.Substring(0, index);
				var lengthLocationText = location.OriginalText.Length;
				var lengthTextBeforeLocation = formattedLocationText.Length;
				// The match and the context before it share a budget of 25 characters: a
				// 10-character match leaves 15 characters of preceding text, so a 40-character
				// lead-in keeps its last 15 behind an ellipsis, and a match longer than 25 drops
				// the lead-in entirely.
				var remainLength = 25 - lengthLocationText;
				if (remainLength < 0)
				{
					formattedLocationText = string.Empty;
				}
				else if (lengthTextBeforeLocation > remainLength && location.LocationCheckTypeId != TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id)
				{
					// Ellipsis checks keep their full lead-in, because trimming with "…" would add
					// an ellipsis beside the one being reported.
					formattedLocationText = "…" + formattedLocationText.Substring(lengthTextBeforeLocation - remainLength);
				}

				return formattedLocationText.Trim();
			}

			return string.Empty;
		}

		/// <param name="location"> The search results location </param>
		public static string FormatLocationText(LocationModel location)
		{
			if (location.FixStatus == FixStatusTypes.Fixed ||
				location.FixStatus == FixStatusTypes.NoFix ||
				location.FixStatus == FixStatusTypes.Changed)
			{
				return string.Empty;
			}

			return location.OriginalText.Trim();
		}

		/// <param name="location"> The search results location </param>
		/// <param name="issueText"> Text relating to the issue </param>
		/// <param name="startPosition"> start position of the issue text </param>
		public static Either<Failure, string> FormatTextAfterLocation(LocationModel location, string issueText, int startPosition)
		{
			Either<Failure, string> result;
			if (location.LocationCheckTypeId == CheckTypes.AbbrevWithoutDefinitions.Id ||
				location.FixStatus == FixStatusTypes.Fixed ||
				location.FixStatus == FixStatusTypes.NoFix ||
				location.FixStatus == FixStatusTypes.Changed)
			{
				result = string.Empty;
			}
			else if (location.LocationCheckTypeId == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType.Id &&
					 location.TextDescription.HasAnyText())
			{
				// For ellipsis checks the trailing text comes from the description after
				// "</strong>", not from the issue text, so the position of the match inside the
				// issue text is not needed.
				result = location.TextDescription.Contains(@"</strong>") ? location.TextDescription.Substring(location.TextDescription.IndexOf(@"</strong>")).Replace(@"</strong>", string.Empty) : string.Empty;
			}
			else if (startPosition > issueText.Length || startPosition < 0)
			{
				result = Failure.New($@"{nameof(startPosition)} ""{startPosition}"" must be a valid index value for {issueText} (length {issueText.Length})");
			}
			else
			{
				var textAfterLocation = issueText.Substring(startPosition);
				result = textAfterLocation.CleanWhiteSpace().Trim();
			}

			return result;
		}

		///  <summary>
		/// Select a location
		///  </summary>
		///  <param name="location"> The search results location </param>
		///  <returns>
		///  The Range whose object is the start of the text that we want.
		///  </returns>
		public static Either<Failure, Unit> SelectLocation(LocationModel location)
		{
			if (location.Range is not null)
			{
				var textRange = location.Range.GetTextRange();
				if (textRange is not null && textRange.Text.IsNotBlank())
				{
					// detect if our range text doesn't match the original or replaced text
					location = location.CheckIfChanged(textRange.Text);

					if (location.FixStatus == FixStatusTypes.None)
					{
						var (start, end) = GetStartAndEndPosition(location, textRange.Text, location.OriginalText);
						return textRange.SelectLocationRange(start, end);
					}

					if (location.FixStatus == FixStatusTypes.Fixed)
					{
						var (start, end) = GetStartAndEndPosition(location, textRange.Text, location.FixText);
						return textRange.SelectLocationRange(start, end);
					}
				}
			}

			return Unit.Default;
		}

		///  <param name="location"> The search results location </param>
		///  <param name="rangeText"> The text of the current range </param>
		public static LocationModel CheckIfChanged(this LocationModel location, string rangeText)
		{
			if (rangeText.IsNotBlank())
			{
				// We must detect if a location has been change manually at any time, and then disable
				// fixing/undoing - but we'd better do it at Select time, for safety.
				// Find out if the location text has changed
				// Has location not been fixed and text has changed
				var locationChanged1 = location.FixStatus == FixStatusTypes.None && location.OriginalText.IsNotBlank() && !rangeText.CleanWhiteSpace()
																							.Contains(location.OriginalText.CleanWhiteSpace());
				// Has location been fixed and the text has changed
				var locationChanged2 = location.FixStatus == FixStatusTypes.Fixed && location.FixText.IsNotBlank() && !rangeText.Contains(location.FixText);

				if (locationChanged1 || locationChanged2)
				{
					location.FixStatus = FixStatusTypes.Changed;
				}
			}

			return location;
		}

		///  <param name="location"> The location (includes Issue) </param>
		///  <param name="rangeText"> The Document Range text </param>
		///  <param name="locationText"> The location original oe fix text </param>
		///  <returns> The text start and end position </returns>
		public static (int, int) GetStartAndEndPosition(LocationModel location, string rangeText, string locationText)
		{
			var start = 0;
			var end = 0;
			if (locationText != string.Empty && rangeText != string.Empty && location != null)
			{
				// The stored start is trusted only while it is still the first occurrence of the
				// text; otherwise the occurrence nearest the stored start is used, and (-1, -1) if
				// none is found.
				if (location.LocationRangePosition.Item1 == rangeText?.IndexOf(locationText))
				{
					start = location.LocationRangePosition.Item1;
					// end is inclusive: a 4-character match at 10 gives (10, 13).
					end = start + locationText.Length - 1;
				}
				else
				{
					var startPositionMatch = rangeText.GetClosestStartIndex(locationText, location.LocationRangePosition.Item1);
					(start, end) = startPositionMatch.Match(start => (start, start + locationText.Length - 1), () => (-1, -1));
				}

				return (start, end);
			}

			// (-1, -1) marks missing input; callers treat any negative index as "not visible".
			return (-1, -1);
		}

		///  <param name="location"> The search results location </param>
		/// <param name="showMessage"> Show the message </param>
		public static Either<Failure, Unit> FixOrUndo(LocationModel location, Action<string> showMessage, Func<string, string> inputBox)
		{
			if (location.FixStatus == FixStatusTypes.None)
			{
				return Fix(location, showMessage, inputBox, false);
			}

			// Fixed, and any other status except None or Changed, is undone; Changed locations are
			// left alone because their text no longer matches.
			if (location.FixStatus != FixStatusTypes.Changed)
			{
				return Undo(location, showMessage, false);
			}

			return Unit.Default;
		}

		///  <param name="writer"> The multi doc results file writer </param>
		public static Either<Failure, Unit> FixOrUndoWithMultiDocLogging(MultiPresentationWriter writer, LocationModel location, Action<string> showMessage)
		{
			var checkTypeId = location.LocationCheckTypeId;
			var fixUndoResultItem = writer.FindFixUndoResult(checkTypeId, location);
			Either<Failure, Unit> result;
			// Range selection is suppressed while logging several presentations, and the resulting
			// range text is written to the result item only when the fix succeeds.
			if (location.FixStatus == FixStatusTypes.None)
			{
				result = Fix(location, showMessage, InputBoxInteractions.InputBox, true).Map(f =>
																							{
																								fixUndoResultItem.Fixed = location.Range.Text;
																								return Unit.Default;
																							});
			}
			else if (location.FixStatus == FixStatusTypes.Changed)
			{
				fixUndoResultItem.Fixed = PerfectIt.Properties.StringResource.manual_change_detected_location + @": " + location.Range.Text;
				result = Unit.Default;
			}
			else
			{
				result = Undo(location, showMessage, true).Map(r =>
																{
																	fixUndoResultItem.Undone = location.Range.Text;
																	return Unit.Default;
																});
			}

			// The result item is added in every branch, including a failed fix or undo, so each
			// processed location has a log entry.
			writer.AddFixResults(checkTypeId, fixUndoResultItem);
			return result;
		}

		public delegate Either<Failure, Unit> FixOrUndoLocationService(LocationModel location);

		/// <param name="location"> The search results location </param>
		/// <param name="showMessage"> Show the message </param>
		/// <param name="inputBox"> InputBox keeping this as an Input Parameter as Closure is used to capture for Undo Purpose </param>
		/// <param name="suppressRangeSelection">True to supress range selection</param>
		public static Either<Failure, Unit> Fix(LocationModel location, Action<string> showMessage, Func<string, string> inputBox, bool suppressRangeSelection = false)
		{
			// SPEC: If an issue has been fixed, fix just this one

			// SPEC: Fix or Undo will be enabled for matches that PerfectIt "knows" how to correct.
			if (location.Range is not null && location.Range.Text.IsNotBlank())
			{
				// convert the location range to a new vsto body copy
				var range = location.Range.GetTextRange();
				var position = (-1, -1);
				var visible = false;

				if (range is not null && range.Text.IsNotBlank())
				{
					position = GetStartAndEndPosition(location, range.Text, location.OriginalText);
					// The recomputed position is stored so a later undo or select looks near where
					// this fix was applied.
					location.LocationRangePosition = position;
					visible = position.Item1 > -1 && position.Item2 > -1;
				}

				// The abbreviation fix text is built only once the match is found, since building
				// it may prompt the user through inputBox.
				if (visible && location.LocationCheckTypeId == CheckTypes.AbbrevWithoutDefinitions.Id)
				{
					location.FixText = AbbreviationsWithoutDefinitionsLocationFixAndUndoText.GetAbbreviationWithoutDefinitionFixText(location,
													location.ParentIssue.AbbreviationTermOrderWhenFixed,
													inputBox);
				}

				if (visible && location.FixText is not null)
				{
					// the character index count differs to the TextRange index count
					return UpdateRangeTextForFix(location, suppressRangeSelection, range, position);
				}

				// Reaching here means the match was not found or no fix text exists, so the
				// location is treated as manually changed and further fixes are disabled.
				location.FixStatus = FixStatusTypes.Changed;
				showMessage(PerfectIt.Properties.StringResource.manual_fix_warning);
			}

			else
			{
				location.FixStatus = FixStatusTypes.NoFix;
			}

			return Unit.Default;
		}

		private static Either<Failure, Unit> UpdateRangeTextForFix(LocationModel location, bool suppressRangeSelection, TextRange range, (int, int) position)
		{
			if (location.FixText.IsNotEmpty())
			{
				// UpdateText takes a one-based start, hence the +1 on the zero-based position.
				location.Range.UpdateText(location, location.OriginalText, position.Item1 + 1, location.FixText);
				location.FixStatus = FixStatusTypes.Fixed;
			}

			// The selection covers the new fix text, whose length may differ from the original's.
			return suppressRangeSelection ? Unit.Default : range.SelectLocationRange(position.Item1, position.Item1 + location.FixText.Length - 1);
		}

		///  <param name="location"> The search results location </param>
		/// <param name="showMessage"> Show the message </param>
		public static Either<Failure, Unit> Undo(LocationModel location, Action<string> showMessage, bool suppressRangeSelection = false)
		{
			if (location.Range is not null && location.Range.Text.IsNotBlank())
			{
				var range = location.Range.GetTextRange();
				var position = range is not null ? GetStartAndEndPosition(location, range.Text, location.FixText) : (-1, -1);
				if (position.Item1 > -1 && position.Item2 > -1)
				{
					var rangeText = location.Range.Text;
					location = UndoLocationRangeTextChanges(location, position, showMessage);

					// The status returns to None only if the text actually changed and the
					// original is now present; otherwise it keeps its current status.
					if (location.Range.Text != rangeText && location.Range.Text.Contains(location.OriginalText))
					{
						position = GetStartAndEndPosition(location, range.Text, location.OriginalText);
						location.FixStatus = FixStatusTypes.None;
					}

					if (!suppressRangeSelection)
					{
						var result = range.SelectLocationRange(position.Item1, position.Item1 + location.OriginalText.Length - 1);
						return result.Map(r => Unit.Default);
					}

					return Unit.Default;
				}

				location.FixStatus = FixStatusTypes.Changed;
				showMessage(PerfectIt.Properties.StringResource.manual_fix_warning);
			}

			return Unit.Default;
		}

		public static LocationModel UndoLocationRangeTextChanges(LocationModel location, (int, int) position, Action<string> showMessage)
		{
			if (location.OriginalText is not null && location.FixText is not null && location.Range is not null && location.Range.Text is not null)
			{
				// Undo for an abbreviation without definition needs its parent issue; without it,
				// or when the fix text is gone, the location is marked Changed.
				if (location.Range.Text.Contains(location.FixText) && (location.LocationCheckTypeId != CheckTypes.AbbrevWithoutDefinitions.Id ||
					location.ParentIssue != null))
				{
					{
						// Undo the text within the range
						location.Range.UpdateText(location, location.FixText, position.Item1 + 1, location.OriginalText);
					}
				}
				else
				{
					location.FixStatus = FixStatusTypes.Changed;
					showMessage(PerfectIt.Properties.StringResource.manual_fix_warning);
				}
			}

			return location;
		}

		///  <param name="location"> The search results location </param>
		private static string GetTextDescriptionText(LocationModel location)
		{ // SPEC: Empty string will be returned if we can't determine the text from localization
			var textDescription = location.TextDescription;
			if (textDescription is null || !textDescription.Contains(@"<strong>"))
			{
				return string.Empty;
			}

			return textDescription;
		}

		///  <param name="location"> The search results location </param>
		///  <param name="pageType"> The search results page type </param>
		/// <param name="fixStatus"> The fix status </param>
		/// <param name="checkType"> The check type property </param>
		public static bool CanExecuteFixOrUndo(LocationModel location, CheckResultsPageType pageType, FixStatusTypes fixStatus, CheckType checkType)
		{
			return location is not null && location.Range is not null && location.IsNotAHyperlinkRange()
				   && (checkType.Category == CheckCategories.Abbreviations && checkType != CheckTypes.AbbrevUsedOnlyOnce || pageType != CheckResultsPageType.Suggestion)
				   && fixStatus != FixStatusTypes.Changed;
		}

		///  <param name="location"> The search results location </param>
		public static bool ShowFixButton(this LocationModel location)
		{
			// Only look to turn off the Fix button if it exists and means "no fix needed"
			return location.FixDescriptionText.IsEmpty() || location.FixDescriptionText.ToLower().DoesNotContain(PerfectIt.Properties.StringResource.no_fix_needed);
		}

		///  <param name="selectedLocation"> The search results location </param>
		///  <param name="pageType"> The search results page type </param>
		public static bool IsFixAllPageType(this LocationModel selectedLocation, CheckResultsPageType pageType)
		{
			// check against Abbreviation Warnings
			return (selectedLocation.LocationCheckTypeId == CheckTypes.AbbrevDefinedTwice.Id ||
					selectedLocation.LocationCheckTypeId == CheckTypes.AbbrevNotUsed.Id ||
					selectedLocation.LocationCheckTypeId == CheckTypes.AbbrevInTwoForms.Id)
				   || pageType != CheckResultsPageType.Suggestion;
		}
	}
}
