/*
 * Sets a CSS styling string on the detailed explanation of each issue, derived from a style
 * definition, and wraps the outcome in an Either so that an exception becomes a Failure. Transform
 * supplies DetailedExplanationHelpers.GetCssStyling, and TransformImpl accepts any styling
 * function.
 */
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Utilities;
using LanguageExt;

namespace PerfectIt.PowerPoint.Transforms;

public static class TransformDetailedExplanationCssStyling
{
    private static readonly LoggerAdapter logger =
        LogManagerAdapter.GetLogger(typeof(TransformDetailedExplanationCssStyling));

    public static Either<Failure, IEnumerable<Issue>> Transform(IEnumerable<Issue> issues,
        StyleDefinition style)
    {
        return TransformImpl(DetailedExplanationHelpers.GetCssStyling, issues, style);
    }

    public static Either<Failure, IEnumerable<Issue>> TransformImpl(
        System.Func<StyleDefinition, string> getCssStylingFunc,
        IEnumerable<Issue> issues, StyleDefinition style)
    {
        // Fold with Add appends, keeping input order; an empty input gives an empty sequence.
        return Prelude.Try<IEnumerable<Issue>>(() => issues
                .ToSeq()
                .Fold(Prelude.Seq<Issue>(),
                    (seq, issue) => seq.Add(AssignCssStyling(getCssStylingFunc, issue, style))))
            .ToFailureEither();
    }

    private static Issue AssignCssStyling(System.Func<StyleDefinition, string> getCssStylingFunc, Issue issue, StyleDefinition style)
    {
        // Issues with a null or empty explanation pass through unchanged, and the styling function
        // is not called for them. For three issues where two have text, it runs twice.
        if (issue.DetailedExplanation != null && issue.DetailedExplanation.IsNotEmpty())
        {
            // Mutates the existing explanation, so the returned issue is the same instance that
            // was passed in.
            issue.DetailedExplanation.CssStyle = getCssStylingFunc(style);
        }

        return issue;
    }
}
