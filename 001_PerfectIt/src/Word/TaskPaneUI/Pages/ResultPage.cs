// Written new: the outcome of the first check run that the Word task pane switches on
// (BigStartButtonClick) and the first commit does not hold.
using System.Collections.Generic;
using System.Linq;
using PerfectIt.DataTypes;

namespace PerfectIt.TaskPaneUI.Pages
{
    /// <summary>
    /// The page the first check run leads to: its results, the start page with an error, or the
    /// reports when nothing is left to check.
    /// </summary>
    public abstract class ResultPage
    {
        private ResultPage()
        {
        }

        public sealed class Valid : ResultPage
        {
            public readonly CheckResults data;

            public Valid(CheckResults data) => this.data = data;
        }

        public sealed class Error : ResultPage
        {
            public readonly string data;

            public Error(string data) => this.data = data;
        }

        public sealed class Finish : ResultPage
        {
            public readonly FinishResults data;

            public Finish(FinishResults data) => this.data = data;
        }

        /// <summary>
        /// The results of the check run: the rows of the main list.
        /// </summary>
        public sealed class CheckResults
        {
            public readonly Matches MainMatches;

            public CheckResults(Matches mainMatches) => MainMatches = mainMatches;
        }

        public sealed class Matches
        {
            public readonly IReadOnlyList<ErrorItem> MatchDefinitions;

            public Matches(IEnumerable<ErrorItem> matchDefinitions) => MatchDefinitions = matchDefinitions.ToList();
        }

        /// <summary>
        /// The end of the run: whether it came from the finalization checks, and the tasks left.
        /// </summary>
        public sealed class FinishResults
        {
            public readonly bool IsFinalizationChecks;
            public readonly IReadOnlyList<ErrorItem> OutstandingTasks;

            public FinishResults(bool isFinalizationChecks, IEnumerable<ErrorItem> outstandingTasks)
            {
                IsFinalizationChecks = isFinalizationChecks;
                OutstandingTasks = outstandingTasks.ToList();
            }
        }
    }
}
