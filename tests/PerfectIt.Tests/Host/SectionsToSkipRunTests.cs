using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using Xunit;

namespace PerfectIt.Tests.Host
{
    // A section ticked in Sections to Skip is left out of the rows of the next run; unticked, it is listed again.
    public class SectionsToSkipRunTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // On the text, ticks the section on the current style as the tab's grid saves it (SectionsToSkipService), runs Start
        // afresh (Exit, Launch) and reads the check the run stops on with its rows; then unticks it and runs again.
        private static (string ticked, string unticked) Rows(string text, string section)
        {
            var document = Path.GetTempFileName();
            File.WriteAllText(document, text);
            var session = HostSession.Start(document, powerPoint: false);
            PerfectItTaskPane pane = null;
            StyleId style = null, current = null;
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.OK);
            try
            {
                answer.Start();
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                string Run(bool skip)
                {
                    ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                    HostSession.PumpDispatcher();
                    pane = (PerfectItTaskPane)session.TaskPane;
                    current = current ?? pane.Model.CurrentStyle;
                    style = new SectionsToSkipService(pane.StyleService).UpdateSectionToSkip(pane.Model.CurrentStyle, section, skip)
                        .Map(s => s.newStyleState.GetStyleId()).IfLeft(() => throw new InvalidOperationException("not saved"));
                    pane.Model.CurrentStyle = style;
                    var start = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                    RunChecksTests.Pump(() => start.IsCompleted);
                    Assert.Equal(TaskStatus.RanToCompletion, start.Status);
                    var container = typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);
                    var rows = new[] { "MainMatchListbox", "ReverseMatchListbox" }.SelectMany(n => ((ListBox)container.GetType().GetField(n, Members).GetValue(container)).Items.Cast<ErrorItem>());
                    var stop = pane.Model.CurrentCheck.ToString().Split('.').Last() + ":" + string.Join("|", rows.Select(r => r.BoldText));
                    typeof(PerfectItTaskPane).GetMethod("ExitMenuItemClick", Members).Invoke(pane, new object[] { null, EventArgs.Empty });
                    return stop;
                }
                return (Run(true), Run(false));
            }
            finally
            {
                // The section is unticked again (also when a run failed) and the style current before stays so for the tests after this one.
                answer.Dispose();
                if (style != null) new SectionsToSkipService(pane.StyleService).UpdateSectionToSkip(style, section, false);
                if (current != null) typeof(PerfectItTaskPane).GetMethod("UpdateCurrentStyle", Members).Invoke(pane, new object[] { current });
                session.TaskPane?.Dispose();
                session.Shutdown();
                File.Delete(document);
            }
        }

        // "re-use" only inside straight double quotes: not listed while they are skipped (the run finds nothing to stop on).
        [Fact]
        public void ATermFoundOnlyInsideStraightDoubleQuotesIsListedOnlyWhileTheyAreNotSkipped()
        {
            var (ticked, unticked) = Rows("The club will reuse the pots.\nHe said \"we re-use the pots every year\" at the show.\n", "_straightDoubleQuotes");
            Assert.Equal("AdditionalTasks:", ticked);
            Assert.Equal("HyphenationWords:re-use|reuse", unticked);
        }

        // "re-use" only inside straight single quotes that follow a contraction's apostrophe in the same paragraph: the
        // apostrophe is passed over and the quoted passage after it is still skipped.
        [Fact]
        public void ATermInStraightSingleQuotesAfterAContractionIsListedOnlyWhileTheyAreNotSkipped()
        {
            var (ticked, unticked) = Rows("The club will reuse the pots.\nHe didn't say 'we re-use the pots every year' at the show.\n", "_straightSingleQuotes");
            Assert.Equal("AdditionalTasks:", ticked);
            Assert.Equal("HyphenationWords:re-use|reuse", unticked);
        }

        // "re-use" only in a reference after the references header (a header of the first commit's key words, CheckKeyWords):
        // not listed while references are skipped.
        [Fact]
        public void ATermFoundOnlyAfterTheReferencesHeaderIsListedOnlyWhileReferencesAreNotSkipped()
        {
            var (ticked, unticked) = Rows("The club will reuse the pots every year.\nSymbols paired acrms\n[1] Smith, J. (2020) How gardeners re-use pots. London: Garden Press.\n", "_ignoreReferences");
            Assert.Equal("AdditionalTasks:", ticked);
            Assert.Equal("HyphenationWords:re-use|reuse", unticked);
        }
    }
}
