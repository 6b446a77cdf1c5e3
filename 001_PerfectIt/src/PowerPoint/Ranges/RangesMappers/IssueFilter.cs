/*
 * Removes null issues, then keeps only the issues that have enough mapped locations. The first
 * issue's TestType picks one rule for the whole list.
 */
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using LanguageExt;
using System.Linq;

namespace PerfectIt.PowerPoint.Ranges.RangesMappers
{
    public static class IssueFilter
    {
        [TraceLoggingAspect]
        public static Lst<Issue> FilterOutPassingIssues(this Lst<Issue> issues)
        {
            // Nulls are removed first, so once Any() is true the first element is non-null and
            // reading its TestType is safe.
            issues = issues.Filter(x => x != null);

            if (issues.Any())
            {
                switch (issues.FirstOrDefault().TestType)
                {
                    case var testType when testType == CheckTypes.AbbrevUsedBeforeDefinition || testType == CheckTypes.AbbrevDefinedTwice || testType == CheckTypes.AbbrevNotUsed:
                        // These abbreviation checks need more than one main location; an issue
                        // with exactly one is dropped.
                        return issues.Filter(x => x.MainLocations.Count > 1);

                    case var testType when testType == CheckTypes.AbbrevInTwoForms || testType == CheckTypes.AbbrevWithTwoDefinitions:
                        // Two-form and two-definition checks need at least one main and one
                        // reverse location.
                        return issues.Filter(x => x.MainLocations.Any() && x.ReverseLocations.Any());

                    default:
                        // Other test types come back unchanged, apart from the nulls already
                        // removed.
                        return issues;
                }
            }
            else
            {
                return issues;
            }
        }
    }
}
