using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using Xunit;

namespace PerfectIt.Tests.Host
{
    // The Word reports from the ribbon (J11, J12) and the texts of the comments report and the summary of changes (J13, J14).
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

        // Clicks a ribbon button and pumps the host's messages until a report window opens (two minutes at most); the window's
        // text is read and the window closed. A message box or reminder the click opens is answered OK.
        private static string ClickForReport(HostSession session, string caption)
        {
            using (var answer = new System.Windows.Forms.Timer { Interval = 500 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList())
                        form.DialogResult = DialogResult.OK;
                };
                answer.Start();
                ((ADXRibbonButton)session.FindControl(caption)).PerformClick();
                for (var i = 0; i < 1200 && !Application.OpenForms.OfType<ReportDisplay>().Any(); i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
            }
            var shown = Application.OpenForms.OfType<ReportDisplay>().Single();
            var text = shown.Controls.OfType<TextBox>().Single().Text;
            shown.Close();
            return text;
        }

        // The ribbon's Summary of Possible Errors launches the pane, runs the chosen checks over the document in one pass and
        // shows the summary report with the locations found per kind of check.
        [Fact]
        public void SummaryOfPossibleErrorsFromTheRibbonShowsTheCountsPerKindOfCheck()
        {
            var session = Open("abbreviations.txt");
            try
            {
                var text = ClickForReport(session, "Summary of Possible Errors");
                Assert.Contains(MessageMaps.CheckTypesHyphenation + "       1\r", text);
                Assert.Contains(MessageMaps.CheckTypesDefined + "      2\r", text);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // The ribbon's Table of Abbreviations launches the pane, runs the abbreviation checks and shows their table: WHO and
        // RHS with their definitions, NATO among those without.
        [Fact]
        public void TableOfAbbreviationsFromTheRibbonShowsTheDocumentsAbbreviations()
        {
            var session = Open("abbreviations.txt");
            try
            {
                var text = ClickForReport(session, "Table of Abbreviations");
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
    }
}
