/*
 * Attaches PowerPoint locations to issues. Issues that survive IssueFilter.FilterOutPassingIssues
 * are passed one at a time to either a paragraph-based or a text-based mapper, depending on the
 * issue's test type. The constructor wires both mappers around one shared RangesMapperHelper.
 * Results build up in an Either fold, so once any issue yields a failure no later issue is mapped.
 */
using System;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using static LanguageExt.Prelude;
using PerfectIt.PowerPoint.Ranges.RangesMappers;
using PerfectIt.PowerPoint.Vsto.DataTypes;

namespace PerfectIt.PowerPoint.Ranges
{
    /// <summary>
    /// Maps text ranges returned by PerfectIT into PowerPoint ranges.
    /// </summary>
    public class RangesMapper {
        private readonly TextRangesMapper textRangesMapper;
        private readonly ParagraphRangesMapper paragraphRangesMapper;

        public RangesMapper(
            Func<Lst<string>, System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Core.DataTypes.IRange>> findRangesFunc,
            Func<TorvoTor.PerfectIt.Core.DataTypes.IRange, System.Collections.Generic.IEnumerable<PerfectItTextRange>> expandToSentenceFunc,
            Func<CheckType, Lst<TorvoTor.PerfectIt.Core.DataTypes.IRange>, Either<TorvoTor.DataTypes.Failure, Lst<TorvoTor.PerfectIt.Core.DataTypes.IRange>>> filterRangesFunc) {
		// One helper instance is given to both mappers, so both locate ranges through the same
		// find function.
		var sharedHelper =
			new RangesMapperHelper(findRangesFunc);

		textRangesMapper =
			new TextRangesMapper(
				filterRangesFunc,
				expandToSentenceFunc,
				sharedHelper);

		paragraphRangesMapper =
			new ParagraphRangesMapper(sharedHelper);
        }

        public Either<TorvoTor.DataTypes.Failure, Lst<Issue>> MapRangesToLocations(Lst<Issue> issues, Draft draft) {
		// The fold starts from an empty list, and each mapper receives the list built so far and
		// returns the next state; Bind skips every later issue once a Left appears.
		return IssueFilter
			.FilterOutPassingIssues(issues)
			.Fold(
				Right<TorvoTor.DataTypes.Failure, Lst<Issue>>(Lst<Issue>.Empty),
				(state, issue) => state.Bind(s =>
					issue.TestType.BasedOnParagraph
						? paragraphRangesMapper.MapRangesToLocationsByParagraph(s, issue, draft)
						: textRangesMapper.MapRangesToLocationsByText(s, issue)
				)
			);
        }
    }
}
