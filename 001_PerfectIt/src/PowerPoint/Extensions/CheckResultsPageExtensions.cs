/*
 * Sorts an issue into a results page type by which option-button texts the working-area helpers
 * report for its first main location, and by whether the issue is bespoke.
 */
using TorvoTor.Logging.NLog.Tracer.Helpers;
using PerfectIt.PowerPoint.Models;
using PerfectIt.Services.DataTypes;
using PerfectIt.Services.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;

using System.Linq;

namespace PerfectIt.PowerPoint.Extensions;

public static class CheckResultsPageExtensions
{
    [LogMethod]
    public static CheckResultsPageType GetPage(this IssueModel issue)
    {
        // When MainLocations is empty, location is the default value and is still passed to both
        // helpers.
        var location = issue.MainLocations.FirstOrDefault();
        if (WorkingAreaHelpers.GetTopOptionButtonText(issue, location).HasValue()
            && WorkingAreaHelpers.GetBottomOptionButtonText(issue, location).HasValue()
            && !issue.Bespoke)
        {
            return CheckResultsPageType.Consistency;
        }
        else if (WorkingAreaHelpers.GetTopOptionButtonText(issue, location).HasValue()
                 && (issue.Bespoke || !WorkingAreaHelpers.GetBottomOptionButtonText(issue, location).HasValue()))
        {
            // A bespoke issue with both texts lands here rather than on Consistency, as does any
            // issue whose bottom text has no value.
            return CheckResultsPageType.Preference;
        }
        else if (!WorkingAreaHelpers.GetTopOptionButtonText(issue, location).HasValue())
        {
            return CheckResultsPageType.Suggestion;
        }
        else
        {
            return CheckResultsPageType.Unknown;
        }
    }
}
