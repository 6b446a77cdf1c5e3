/*
 * Converts found issues into the app's issue models, turning each issue's four location lists into
 * location models and dropping locations that have no range. For the
 * abbreviations-without-definitions check, all issues are merged into a single model; for any
 * other check, each issue becomes its own model in the same order. Location models come from one
 * shared factory that returns an Option, so callers keep the Somes and then remove duplicates with
 * Distinct.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.PowerPoint.Models;
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using System.Linq;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Helpers
{
    public static class IssueModelHelpers
    {

        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(IssueModelHelpers));

        public static Either<Failure, Seq<IssueModel>> TransformToIssuesModel(Lst<Issue> issues, CheckType selectedCheck)
        {
            // Empty input gives an empty sequence as a Right value, not a Failure; no path in this
            // method produces a Failure.
            if (issues.Count == 0)
            {
                return default(Seq<IssueModel>);
            }

            // All issues collapse into one model based on the first issue, and its main locations
            // are replaced by the first main location of each issue. For example, three issues
            // with one location each yield one model with three main locations.
            if (selectedCheck == CheckTypes.AbbrevWithoutDefinitions)
            {
                var issue = NewIssueModel(issues.FirstOrDefault());
                issue.MainLocations = AddLocationModelsToFirstIssue(issues, selectedCheck);

                return Seq1(issue);
            }

            var seq = issues.ToSeq();
            return seq.Map(issue => NewIssueModel(issue));
        }

        private static IList<LocationModel> AddLocationModelsToFirstIssue(Lst<Issue> issues, CheckType check)
        {
            // An issue with no main locations gives null from FirstOrDefault, which the factory
            // turns into None, so Somes drops it. Distinct relies on LocationModel's own equality.
            return issues.Map(x => NewLocationModel(check, LocationTypes.Main, x.MainLocations.FirstOrDefault(), x))
                .Somes()
                .Distinct()
                .ToList();
        }

        private static IssueModel NewIssueModel(Issue issue)
        {
            return new IssueModel
            {
                CheckType = issue.TestType,
                CheckNameOverride = issue.CheckNameOverride,
                StyleTip = issue.StyleTip,
                DefaultTopOptionButtonText = issue.DefaultTopOptionButtonText,
                DefaultBottomOptionButtonText = issue.DefaultBottomOptionButtonText,
                DetailedExplanation = issue.DetailedExplanation,
                Bespoke = issue.Bespoke,
                MainLocations = MapToLocationsForApp(issue.MainLocations, issue.TestType, LocationTypes.Main, issue),
                ReverseLocations = MapToLocationsForApp(issue.ReverseLocations, issue.TestType, LocationTypes.Reverse, issue),
                ExtraMainLocations = MapToLocationsForApp(issue.ExtraMainLocations, issue.TestType, LocationTypes.ExtraMain, issue),
                ExtraReverseLocations = MapToLocationsForApp(issue.ExtraReverseLocations, issue.TestType, LocationTypes.ExtraReverse, issue),
                ClassificationOfType = issue.ClassificationOfType,
                AbbreviationTermOrderWhenFixed = issue.AbbreviationTermOrderWhenFixed,
                DefinitionText = issue.DefinitionText,
                AbbreviationText = issue.AbbreviationText,
                BespokeDefinitionText = issue.BespokeDefinitionText,
                ResultSummary = issue.ResultSummary
            };
        }

        /// <summary>
        /// Every location type goes through the same filter: null entries and entries without a
        /// range are dropped, then duplicates are removed.
        /// </summary>
        private static IList<LocationModel> MapToLocationsForApp(
            IList<Location> locations,
            CheckType checkType,
            LocationTypes locationType,
            Issue issue) =>
            locations
            .ToSeq()
            .Map(loc => NewLocationModel(checkType, locationType, loc, issue))
            .Somes()
            .Distinct()
            .ToList();

        private static Option<LocationModel> NewLocationModel(CheckType checkType, LocationTypes locationType, Location loc, Issue issue)
        {
            // LocationHashCode keeps the source location's hash, LocationCheckTypeId stores only
            // the check's id, and ParentIssue links back to the unconverted issue.
            return loc != null && loc.Range != null ? new LocationModel
            {
                Range = loc.Range,
                LocationRangePosition = loc.LocationRangePosition,
                TopOptionButtonText = loc.TopOptionButtonText,
                BottomOptionButtonText = loc.BottomOptionButtonText,
                TextDescription = loc.TextDescription,
                FixText = loc.FixText,
                FixDescriptionText = loc.FixDescriptionText,
                OriginalText = loc.OriginalText,
                LocationType = locationType,
                LocationCheckTypeId = checkType.Id,
                LocationHashCode = loc.GetHashCode(),
                ParentIssue = issue,
            } : Option<LocationModel>.None;
        }
    }
}
