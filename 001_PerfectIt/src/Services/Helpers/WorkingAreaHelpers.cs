using System;
using System.Collections.Generic;

using TorvoTor.Utilities;

using PerfectIt.PowerPoint.Models;
using PerfectIt.Properties;

namespace PerfectIt.Services.Helpers;

/// <summary>
/// Builds the text shown in the review pane for one issue; every method reads the models and
/// returns a string without changing them.
/// </summary>
public static class WorkingAreaHelpers
{
	#region Constants

	/// <summary>
	/// This is the maximum number of locations that will be displayed
	/// in PowerPoint.
	/// </summary>
	private const int MaxLocations = 500;

	#endregion

	#region Methods

	/// <summary>
	/// Returns the name of the issue.
	/// </summary>
	public static string GetCheckNameOrOverride(IssueModel issue) =>
		issue.CheckNameOverride.HasValue() ? issue.CheckNameOverride : issue.CheckType.DisplayName.ToString();

	/// <summary>
	/// Returns a description based on the specified issue.
	/// </summary>
	public static string GetDescription(IssueModel issue, IList<LocationModel> currentLocations)
	{
		// Determine whether to display the description intended for single or multiple
		// issues.
		int count = currentLocations.Count;

		string checkDescription;

		// The bespoke flag picks which pair of texts is used, and the count then picks between
		// singular and plural, so zero or one location both get the singular text.
		if (issue.Bespoke)
		{
			// Bespoke checks.
			checkDescription = count > 1 ? issue.CheckType.Description.PluralBespoke : issue.CheckType.Description.SingularBespoke;
		}
		else
		{
			// Built in checks.
			checkDescription = count > 1 ? issue.CheckType.Description.Plural : issue.CheckType.Description.Singular;
		}

		return checkDescription;
	}

	/// <summary>
	/// Returns a title based on the specified issue.
	/// </summary>
	public static string GetTitle(IssueModel issue) => issue.Bespoke ? issue.CheckType.WorkingAreaTitleBespoke : issue.CheckType.WorkingAreaTitle;

	/// <summary>
	/// Returns the text appropriate for the top option button.
	/// </summary>
	public static string GetTopOptionButtonText(IssueModel currentIssue, LocationModel currentLocation = null)
	{
		string checkTopOptionButtonText;
		// A caption on the location wins only when it has a value; otherwise the issue default is
		// used, and with no issue the caption is empty rather than null.
		if (currentLocation != null && currentLocation.TopOptionButtonText.HasValue())
		{
			checkTopOptionButtonText = currentLocation.TopOptionButtonText;
		}
		else if (currentIssue != null)
		{
			checkTopOptionButtonText = currentIssue.DefaultTopOptionButtonText;
		}
		else
		{
			checkTopOptionButtonText = string.Empty;
		}

		return checkTopOptionButtonText;
	}

	/// <summary>
	/// Returns the text appropriate for the bottom option button.
	/// </summary>
	public static string GetBottomOptionButtonText(IssueModel currentIssue, LocationModel currentLocation = null)
	{
		string checkBottomOptionButtonText;
		// Same precedence as the top button: location caption, then the issue default, then an
		// empty string.
		if (currentLocation != null && currentLocation.BottomOptionButtonText.HasValue())
		{
			checkBottomOptionButtonText = currentLocation.BottomOptionButtonText;
		}
		else if (currentIssue != null)
		{
			checkBottomOptionButtonText = currentIssue.DefaultBottomOptionButtonText;
		}
		else
		{
			checkBottomOptionButtonText = string.Empty;
		}

		return checkBottomOptionButtonText;
	}

	/// <summary>
	/// Returns an appropriate label based on the specified locations and text.
	/// </summary>
	public static string GetDetailedRadioButtonText(IList<LocationModel> locations, string radioButtonText) =>
		locations.Count != 1
			? string.Format($"{radioButtonText}{' '}{StringResource.found_times_plural}", locations.Count.ToString())
			: string.Format($"{radioButtonText}{' '}{StringResource.found_times_singular}", locations.Count.ToString());

	/// <summary>
	/// Returns either the style tip, if the issue is bespoke and it has one, otherwise the instructions.
	/// </summary>
	public static string GetStyleTipOrInstruction(IssueModel issue, LocationModel location)
	{
		// GetStyleTip returns an empty string for built-in checks, so only bespoke issues can pass
		// the check below.
		string styleTip = GetStyleTip(issue);

		// The style tip is read first but used only for bespoke issues that have one; otherwise
		// the fix instructions are shown.
		return issue.Bespoke && styleTip.HasValue() ? styleTip : GetInstructions(issue, location);
	}

	/// <summary>
	/// Returns the label text for the instruction phrase.
	/// </summary>
	public static string GetInstructions(IssueModel issue, LocationModel currentLocation) =>
		(currentLocation != null && currentLocation.FixDescriptionText.HasValue() ? currentLocation.FixDescriptionText : issue.CheckType.WorkingAreaDescription).
			Replace(StringResource.ms_Word, StringResource.powerpoint);

	/// <summary>
	/// Returns the label for the style tip field.
	/// </summary>
	public static string GetStyleTip(IssueModel issue) => issue.Bespoke ? issue.StyleTip : string.Empty;

	/// <summary>
	/// Returns true if the specified list contains too many locations to be displayed.
	/// </summary>
	private static bool GetWorkingAreaShowLimitedLocationsMessage(List<LocationModel> currentLocations) => currentLocations.Count > MaxLocations;

	#endregion
}
