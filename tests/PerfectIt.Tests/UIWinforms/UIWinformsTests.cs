/*
 * Exercises three WinForms UI pieces on their own: the current-check pane's contents and height
 * modes, the ordering and value projection of RegistrationResult, and the CSS chosen for detailed
 * explanations. Each test builds its inputs inline and shares no state with the others.
 */
using LanguageExt;
using TorvoTor.PerfectIt.UI.Winforms.DataTypes;
using TorvoTor.PerfectIt.UI.Winforms.Helpers;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.PerfectIt.UI.Winforms.Views;
using Xunit;
using static LanguageExt.Prelude;

namespace PerfectIt.Tests.UIWinforms
{
    public class UIWinformsTests
    {
        [Fact]
        public void CurrentCheckPaneShowsTheIssueAndItsHeightModesRestore()
        {
            using (var pane = new CurrentCheckInfoPane())
            {
                var issue = IssueInfoViewModel.New("Hyphenation", "Two spellings found", Some("tip"), None, false);
                pane.PopulateControls(issue);
                Assert.Equal("Hyphenation", pane.labelCurrentCheck.Text);
                Assert.Equal("Two spellings found", pane.DescriptionOfCheck.Text);
                Assert.False(pane.buttonSeeMore.Visible);

                int height = pane.Height;
                // Setting LowHeight twice checks that a repeated set is idempotent: the height
                // must drop by the advanced offset once, not twice.
                pane.LowHeight = true;
                pane.LowHeight = true;
                Assert.Equal(height - pane.GetAdvancedHeightOffset(), pane.Height);
                pane.Minimize = true;
                Assert.Equal(pane.MinimumSize.Height, pane.Height);
                // Clearing Minimize returns to the full height captured before LowHeight was set,
                // not to the low height.
                pane.Minimize = false;
                Assert.Equal(height, pane.Height);
            }
        }

        [Fact]
        public void RegistrationResultsOrderByCaseThenValueAndSelectOnlyTheValue()
        {
            var passed = RegistrationResult.ValidationPassed(3);
            // The case is compared first, so Success ranks below any ValidationPassed; within one
            // case the carried value decides, as in 3 < 4.
            Assert.True(RegistrationResult.Success<int>() < passed);
            Assert.True(passed < RegistrationResult.ValidationPassed(4));
            // Select maps only the carried value, so 3 becomes "3" and the case stays
            // ValidationPassed; a Failure carries no value and maps to an equal Failure of the new
            // type.
            Assert.Equal(RegistrationResult.ValidationPassed("3"), passed.Select(v => v.ToString()));
            Assert.Equal(RegistrationResult.Failure<string>(), RegistrationResult.Failure<int>().Select(v => v.ToString()));
            var error = new System.InvalidOperationException();
            Assert.Equal(RegistrationResult.Exception<int>(error), RegistrationResult.Exception<int>(error));
        }

        [Fact]
        public void ExplanationCssFallsBackToTheCommonStyleAndPicksTheSegmentOfTheTitlesVariety()
        {
            // CSS that is blank, or that has no segment for the variety, falls back to the common
            // style plus a newline.
            Assert.Equal(CommonStyles.CommonStyle + "\n", DetailedExplanationHtmlGenerator.GetCssStyle(" ", "Chicago"));
            Assert.Equal(CommonStyles.CommonStyle + "\n", DetailedExplanationHtmlGenerator.GetCssStyle(".x { }", "Chicago"));
            const string css = ".a, .united states p { color: red } .b, .british p {";
            // The segment between a comma and "{" whose text contains the title's variety is
            // returned with a trailing newline.
            Assert.Equal(" .british p \n", DetailedExplanationHtmlGenerator.GetCssStyle(css, "British English"));
            Assert.Contains("<h4 id=\"styleSource\" class=\"authority\"><b>", DetailedExplanationHtmlGenerator.GenerateHtml("c", "British", css, MsoWinLanguageHelper.OutlookHostApp));
        }
    }
}
