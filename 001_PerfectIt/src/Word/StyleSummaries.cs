// Written new: the style list the Word task pane asks its style service for (FillListOfStyles:
// StyleService.GetStyleSummaries(new GetStyleIdsMessage(), token)); the first commit does not hold it.
using System.Collections.Generic;
using System.Threading;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using static LanguageExt.Prelude;

namespace PerfectIt
{
    /// <summary>Asks for the ids of the styles the user can choose.</summary>
    public class GetStyleIdsMessage
    {
    }

    /// <summary>The styles found, and the text to show when there are none.</summary>
    public class StyleSummaries
    {
        public StyleSummaries(IReadOnlyCollection<StyleId> styleIds, string messageForEmptyList)
        {
            StyleIds = styleIds;
            MessageForEmptyList = messageForEmptyList;
        }

        public IReadOnlyCollection<StyleId> StyleIds { get; }

        public string MessageForEmptyList { get; }
    }

    public static class StyleServiceSummaryExtensions
    {
        /// <summary>
        /// The available styles; a load cancelled before it answers is a failure, so a later
        /// load's list is the one shown.
        /// </summary>
        public static Either<Failure, StyleSummaries> GetStyleSummaries(this IStyleReaderWriterService service, GetStyleIdsMessage message, CancellationToken token)
        {
            var styles = service.GetAvailableStyles();
            if (token.IsCancellationRequested)
            {
                return Left<Failure, StyleSummaries>(Failure.New("Loading styles was cancelled."));
            }

            return Right<Failure, StyleSummaries>(new StyleSummaries(new List<StyleId>(styles), "No styles available"));
        }
    }
}
