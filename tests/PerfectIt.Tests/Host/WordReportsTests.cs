using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using PerfectIt.DataTypes;
using Xunit;

namespace PerfectIt.Tests.Host
{
    // The Word reports from the ribbon and the texts of the comments report and the summary of changes.
    public class WordReportsTests
    {
        // Opens a copy of a test document in the host; the add-in is loaded, the pane not yet launched.
        private static HostSession Open(string document)
        {
            var source = Path.Combine(Path.GetDirectoryName(typeof(WordReportsTests).Assembly.Location), "../../Host/Documents", document);
            var copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), document);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(source, copy);
            var session = HostSession.Start(copy, powerPoint: false);
            Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
            return session;
        }

        // Clicks a ribbon button and pumps the host's messages until done, two minutes at most. A message box or reminder the
        // click opens is answered OK (or as asked); the names and texts of the forms answered are kept in messages.
        private static void Click(HostSession session, string caption, Func<bool> done, List<string> messages = null, DialogResult answerWith = DialogResult.OK)
        {
            using (var answer = new System.Windows.Forms.Timer { Interval = 500 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                    {
                        messages?.Add(form.GetType().Name);
                        messages?.AddRange(form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(t => !string.IsNullOrEmpty(t)));
                        form.DialogResult = answerWith;
                    }
                };
                answer.Start();
                ((ADXRibbonButton)session.FindControl(caption)).PerformClick();
                for (var i = 0; i < 1200 && !done(); i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
            }
        }

        // The text of the report window a ribbon button opens; the window is closed.
        private static string ClickForReport(HostSession session, string caption, List<string> messages = null)
        {
            Click(session, caption, () => Application.OpenForms.OfType<ReportDisplay>().Any(), messages);
            var shown = Application.OpenForms.OfType<ReportDisplay>().Single();
            var text = shown.Controls.OfType<TextBox>().Single().Text;
            shown.Close();
            return text;
        }

        // The ribbon's Summary of Possible Errors launches the pane, runs the chosen checks over the document in one pass and
        // shows the summary report with the locations found per kind of check, one line each.
        [Fact]
        public void SummaryOfPossibleErrorsFromTheRibbonShowsTheCountsPerKindOfCheck()
        {
            var session = Open("abbreviations.txt");
            try
            {
                var text = ClickForReport(session, "Summary of Possible Errors");
                Assert.Contains(MessageMaps.CheckTypesHyphenation + "       1\r\n", text);
                Assert.Contains(MessageMaps.CheckTypesDefined + "      3\r\n", text);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // Start through a list whose semicolon items end with a full stop (no stop; no table, so it passes "No tables found" and
        // "No tables/boxes/figures found"), then the ribbon's summary button (captioned "Summary of Changes" on the finalization
        // tasks) runs the Summary of Possible Errors: it counts what the run locates, so no Punctuation line, and the
        // single-document run adds no multi-document "0|".
        [Fact]
        public void TheSummaryAfterStartCountsOnlyLocatedIssuesAndNoSkippedChecks()
        {
            var session = Open("list.txt");
            try
            {
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                var pane = (PerfectItTaskPane)session.TaskPane;
                Call(pane, "BigStartButtonClick");
                Assert.Equal(TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks, pane.Model.CurrentCheck);
                var text = ClickForReport(session, "Summary of Changes");
                Assert.DoesNotContain(MessageMaps.CheckTypesPunctuation, text);
                Assert.DoesNotContain("0|", text);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // The licence reminder of the unregistered copy comes before the summary's run: its Abort stops the run, no report opens.
        [Fact]
        public void AnAbortedReminderStopsTheSummaryOfPossibleErrors()
        {
            var session = Open("abbreviations.txt");
            try
            {
                var answered = new List<string>();
                Click(session, "Summary of Possible Errors", () => answered.Count > 0, answered, DialogResult.Abort);
                Assert.Contains("NagScreen", answered);
                Assert.Empty(Application.OpenForms.OfType<ReportDisplay>());
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // The ribbon's Table of Abbreviations launches the pane, runs the abbreviation checks and shows their table: WHO and
        // RHS with their definitions, NATO among those without; with no run before it, no error form follows the table.
        [Fact]
        public void TableOfAbbreviationsFromTheRibbonShowsTheDocumentsAbbreviations()
        {
            var session = Open("abbreviations.txt");
            try
            {
                var answered = new List<string>();
                var text = ClickForReport(session, "Table of Abbreviations", answered);
                Assert.DoesNotContain("ExceptionForm", answered);
                Assert.Contains("RHS\tRoyal Horticultural Society", text);
                Assert.Contains("WHO\tWorld Health Organization", text);
                Assert.Contains(PerfectIt.Properties.StringResource.abbreviations_used_could_not_find_def, text);
                Assert.Contains("NATO", text);
                Assert.DoesNotContain("NATO\t", text);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
        // A document with two comments gives the comments report text holding both, with their authors and the words they
        // mark; the ribbon's command on a document without comments says that there are none.
        [Fact]
        public void TheCommentsReportHoldsEachCommentAndItsAuthor()
        {
            var session = Open("comments.txt");
            try
            {
                // The command takes the active document and computes the report; the WPF window it is handed to cannot open
                // under Mono, so the report is read from the same call on the document the command took.
                var shown = new List<string>();
                Click(session, "Compile Text in Comments", () => shown.Count > 0, shown);
                var pane = (PerfectItTaskPane)session.TaskPane;
                var text = PerfectIt.Reports.TextInCommentsReport.Generate(pane.Model.docTesting);
                Assert.Contains("Comment 1: Check the month (by Ann Lee) at the point in the text that reads 'March'.", text);
                Assert.Contains("Comment 2: Who pays for the seeds? (by Tom Baker) at the point in the text that reads 'tools and seeds'.", text);
                Assert.Contains("The committee met in March to plan", session.DocumentText);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }

            session = Open("abbreviations.txt");
            try
            {
                var messages = new List<string>();
                Click(session, "Compile Text in Comments", () => messages.Count > 0, messages);
                Assert.Contains(messages, m => m.EndsWith(" did not find any comments."));
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // After Start and two fixes of hyphenation, the reports list logs the check; the summary of changes' text (LogSummary
        // with the counts and the word count, then the log, as SummaryOfChanges_Click builds it for the WPF window that Mono
        // cannot open) lists the check with its two changes applied.
        [Fact]
        public void TheSummaryOfChangesListsTheFixesMade()
        {
            var session = Open("changes.txt");
            try
            {
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                var pane = (PerfectItTaskPane)session.TaskPane;
                Call(pane, "BigStartButtonClick");
                var container = typeof(PerfectItTaskPane).GetProperty("TaskListContainer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane);
                var list = (ListBox)container.GetType().GetField("MainMatchListbox", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(container);
                for (var row = 0; row < 2; row++)
                {
                    var args = (EventArgs)Activator.CreateInstance(typeof(PerfectItTaskPane).Assembly.GetType("PerfectIt.Word.TaskPaneUI.ListBoxButtonEventArgs"));
                    args.GetType().GetProperty("Index").SetValue(args, row);
                    args.GetType().GetProperty("Item").SetValue(args, list.Items[row]);
                    Call(pane, "MoveMatch", list, args);
                }
                Assert.DoesNotContain("e-mail", session.DocumentText);
                typeof(PerfectItTaskPane).GetMethod("ShowReports", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, null);

                var words = pane.Model.docTesting.ComputeStatistics(TorvoTor.PerfectIt.Interop.Word.WdStatistic.wdStatisticWords, true);
                var text = SummaryOfChangesService.LogSummary((TorvoTor.PerfectIt.DataTypes.Application.AppName)typeof(PerfectItTaskPane).GetField("applicationName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane),
                    pane.Model.CountTotalLocations, pane.Model.CountFixedLocations, words, pane.startTime, pane.endTime) + pane.summaryOfChangesLog;
                Assert.Contains(": 2 locations of which 1 change. 2 changes were applied.", text);
                Assert.Contains(": 2 e-mail", text);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // Runs a pane method and pumps the host's messages until its task is done, a minute at most.
        private static void Call(PerfectItTaskPane pane, string name, params object[] args)
        {
            var task = (System.Threading.Tasks.Task)typeof(PerfectItTaskPane).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(pane, args);
            for (var i = 0; i < 600 && !task.IsCompleted; i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
            Assert.Equal(System.Threading.Tasks.TaskStatus.RanToCompletion, task.Status);
        }
    }
}
