/*
 * Fills in missing detailed explanations on consistency issues using the active style definition.
 * Transform builds a lookup that, for an issue's position and the issue, asks the style helpers
 * for an explanation from the style, the check type and the legacy result arrays, then parses it
 * with BuildDetailedExplanation. TransformImpl runs that lookup over the issues and writes any
 * result onto the issue objects themselves. Exceptions raised while walking the issues come back
 * as a Failure on the Left rather than being thrown.
 */
using System;
using System.Collections.Generic;
using LanguageExt;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Utilities;

namespace PerfectIt.PowerPoint.Transforms
{
    public static class TransformConsistencyDetailedExplanationsToIssue
    {
    #region Static Properties
        static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TransformConsistencyDetailedExplanationsToIssue));
    #endregion
    #region Public Methods
        public static Either<Failure, IEnumerable<Issue>> Transform(
            IEnumerable<Issue> issues,
            StyleDefinition          style,
            CheckType  checkType,
            TestData       legacyTestData)
        {
            Logger.TraceEnter(issues, style, checkType, legacyTestData);
            try
            {
                // The index handed to the lookup is the issue's position in the frozen issue list,
                // and it is used together with arrResultsString and arrResultsCount to pick the
                // explanation.
                var result = TransformImpl(
                    (indexOfIssue, issue) => StyleDetailedExplanationHelpers.GetDetailedExplanation(style, checkType, legacyTestData.arrResultsString, legacyTestData.arrResultsCount, indexOfIssue, issue.Bespoke)
                        .Apply(DetailedExplanationHelpers.BuildDetailedExplanation), issues
                );
                Logger.TraceLeave(result);
                return result;
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
        }

        public static Either<Failure, IEnumerable<Issue>> TransformImpl(Func<int, Issue, Option<ParsedDetailedExplanation>> func,
            IEnumerable<Issue> issues) 
        {
            Logger.TraceEnter(func, issues);
            try
            {
                // Prelude.Try captures exceptions thrown by the lookup or the fold, and
                // ToFailureEither turns them into a Left Failure.
                var result = Prelude.Try(() =>
                {
                    // Freeze materialises the sequence once, so IndexOf and the fold both work
                    // over the same fixed items.
                    var theIssues = issues.Freeze();
                    theIssues = theIssues.Fold(LanguageExt.List.empty<Issue>(), (lst, issue) =>
                    {
                        // IndexOf matches by equality, so if the same issue occurs twice, both
                        // occurrences receive the index of the first one.
                        int indexOfIssue = theIssues.IndexOf(issue);
                        // Bespoke issues and issues that already carry a non-empty explanation
                        // keep what they have.
                        if (issue.IsNotBespoke() && (issue.DetailedExplanation == null || issue.DetailedExplanation.IsEmpty()))
                        {
                            // When the lookup returns None, the issue is left unchanged.
                            func(indexOfIssue, issue).IfSome(some => issue.DetailedExplanation = some);
                        }
                        return lst.Add(issue);
                    });

                    // The rebuilt list keeps the original order of the issues.
                    return theIssues.AsEnumerable();
                })
                 .ToFailureEither();
                Logger.TraceLeave(result);
                return result;
            }
            catch(Exception exception)
            {
                Logger.TraceLeave(exception);
                throw;
            }
        }
    #endregion
    }
}
