namespace TorvoTor.PerfectIt.Core.Checks.Wrappers
{
    using TorvoTor.PerfectIt.Core.DataTypes;
    using TorvoTor.PerfectIt.Core.DataTypes.Checks;
    using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
    using Gather;
    using TorvoTor.Logging;
    using LanguageExt;
    using PerfectIt.DataTypes.Checks;
    using Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static LanguageExt.Prelude;

    public static class LegacyWrapper
    {
        /// <summary>
        /// A method to wrap existing results with the basic properties for use in the front-end
        /// </summary>
        [Obsolete("This wrapper should only be used for converting legacy PerfectIt Check results")]
        public static Either<TorvoTor.DataTypes.Failure, IEnumerable<Issue>> WrapResult(ILoggerService logger, bool includeEditorialCommentsRegex, IFixService fixService, IDraftData draftData, TestData data)
        {
            var resultsArrays = data.TransformToTextResultCollection();

            // An empty or null collection is returned as an empty success, so no fix data is
            // built for it.
            if (resultsArrays == null || !resultsArrays.Any())
            {
                return Right<IEnumerable<Issue>>(resultsArrays ?? Enumerable.Empty<Issue>());
            }

            var fixData = new FixData { DraftData = draftData };

            //wrap with location/more info for frontend
            IEnumerable<Issue> results;

            // Paragraph-based tests have their locations resolved per paragraph; every other test
            // goes through the regex wrapper.
            if (!data.TestType.BasedOnParagraph)
            {
                results = RegexResultsWrapper.PopulateIssues(logger, includeEditorialCommentsRegex, draftData, data, resultsArrays);
            }
            else
            {
                results = ParagraphResultsWrapper.PopulateIssues(draftData, data, resultsArrays);
            }

            // Fix text is built before option text, and both see the same fix data wrapping the
            // draft.
            return Right<IEnumerable<Issue>>
            (
                results
                    .Map(i => fixService.BuildFixText(fixData, i))
                    .Map(i => fixService.BuildOptionText(fixData, i))
            );
        }
    }
}
