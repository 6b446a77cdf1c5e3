/*
 * Builds the issue-information view model from the current style and one check's results.
 * BuildViewModel decides whether the issue is bespoke, gets the description, tip, suggestion and
 * detailed-explanation text from StyleTipHelpers, and turns that detailed text into an optional
 * view model. Missing inputs give the empty view model.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms.Helpers;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;

using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Helpers;

using TorvoTor.PerfectIt.Core.Checks.Configuration;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.Presenters
{
    public static class IssueInfoPresenter
    {
        public static Either<Failure, IssueInfoViewModel> BuildViewModel(StyleDefinition currentStyle, TestData checkResults, int issueNumber, bool isExtra)
        {
            // Return early so that a null style or null results never reach the helpers below.
            if (currentStyle == null || checkResults == null)
            {
                return IssueInfoViewModel.Empty;
            }

            var bespoke = checkResults.TestType.IsItBespoke(checkResults.arrResultsCount, issueNumber);

            var checkDescriptionTip = StyleTipHelpers.GetCheckDescriptionAndTip(
                currentStyle,
                checkResults.TestType,
                bespoke,
                checkResults.arrResultsString,
                checkResults.arrResultsCount,
                issueNumber,
                isExtra);

            var (descrip, tip, suggestion, detailExpl) = checkDescriptionTip;

            var detailed = GetDetailed(currentStyle, detailExpl);

            // The last flag is the inverse of bespoke, so a bespoke issue passes false.
            return IssueInfoViewModel.New(descrip, tip, suggestion, detailed, !bespoke);
        }

        private static Option<DetailedExplanationViewModel> GetDetailed(StyleDefinition currentStyle, string detailExpl)
        {
            if (!string.IsNullOrWhiteSpace(detailExpl))
            {
                // From the parsed tuple, Item4 becomes the message, Item3 passes straight through,
                // and Item1 or Item2 becomes the formula.
                return DetailedExplanationHelpers.Parse(detailExpl).Apply(e =>
                {
                    return DetailedExplanationViewModel.New(
                    GetDetailMessageOrDefault(e.Item4),
                    e.Item3,
                    DetailedExplanationHelpers.GetCssStyling(currentStyle),
                    GetAdditionalDetailFormulaOrDefault(e.Item1, e.Item2));
                });
            }

            // Blank or whitespace-only text gives None, so the issue has no detailed explanation.
            return None;
        }

        private static string GetAdditionalDetailFormulaOrDefault(string pdfMethod, string checkMethod)
        {
            if (!string.IsNullOrWhiteSpace(pdfMethod))
            {
                // The first method wins when it is not blank. For example, "X" gives "\n\nX\n\n".
                // Otherwise the second method is wrapped the same way, even if it is blank too.
                return "\n\n" + pdfMethod + "\n\n";
            }

            return "\n\n" + checkMethod + "\n\n";
        }
        private static string GetDetailMessageOrDefault(string message2)
        {
            if (!string.IsNullOrWhiteSpace(message2))
            {
                return message2;
            }

            return "no Message2 detail defined";
        }
    }
}
