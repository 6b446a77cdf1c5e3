using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using Xunit;

namespace PerfectIt.Tests.Host
{
    public class ReportTests
    {
        // Starts the host on the sample, launches the pane and runs Start, as OfficeHostTests does, then runs the report.
        private static string RunReport(Action<PerfectItTaskPane> report)
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(ReportTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                // The reports follow a run: Start on the start page runs the checks until one finds something.
                var pane = (PerfectItTaskPane)session.TaskPane;
                pane.Handle.ToString(); // the pane shown in Word has its window
                var start = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, null);
                for (var i = 0; i < 600 && !start.IsCompleted; i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
                Assert.Equal(TaskStatus.RanToCompletion, start.Status);
                report(pane);
                Application.DoEvents();
                HostSession.PumpDispatcher();
                var shown = Application.OpenForms.OfType<ReportDisplay>().Single();
                var text = shown.Controls.OfType<TextBox>().Single().Text;
                shown.Close();
                return text;
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // The reports list's "Table of abbreviations" lists RHS, used before its definition, with that definition.
        [Fact]
        public void TableOfAbbreviationsListsRhsWithItsDefinition()
        {
            var text = RunReport(pane => pane.GenerateAbbreviationTable_Click(null, EventArgs.Empty));
            Assert.Contains("RHS\tRoyal Horticultural Society", text);
        }

        // The style's own abbreviations (source "Style") stay out of the table; the document's ("Document") go in.
        [Fact]
        public void TheTableHoldsTheDocumentsAbbreviationsNotTheStyles()
        {
            var style = new TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleResults { FindReplace = new[,] { { "WHO", "World Health Organization" } } };
            var fromStyle = TorvoTor.PerfectIt.Core.Checks.Acronyms.BespokeAcronymHelpers.GetBespokeAcronymsFromStyle(style, "The WHO met.");
            Assert.NotEmpty(fromStyle);
            Assert.Equal(string.Empty, PerfectIt.Shared.Reports.TableOfAcronymsGenerator.GeneratePlainTableOfAbbreviationsText(fromStyle));
            var fromDocument = TorvoTor.PerfectIt.Core.Checks.Acronyms.LegacyAbbreviationToAcronymConverter.ConvertAbbreviationsToAcronymObjects(
                new[,] { { null, "RHS", "Royal Horticultural Society" } }, "the RHS", "Document");
            Assert.Contains("RHS\tRoyal Horticultural Society", PerfectIt.Shared.Reports.TableOfAcronymsGenerator.GeneratePlainTableOfAbbreviationsText(fromDocument));
        }

        // A name found three times (once in the text, twice in an existing table) keeps every definition, and the next
        // name is neither lost nor merged into it.
        [Fact]
        public void ANameListedThreeTimesKeepsEachEntryAndTheNextName()
        {
            Func<string, string, string, TorvoTor.PerfectIt.Core.Checks.Acronyms.Acronym> entry = (name, definition, source) =>
                new TorvoTor.PerfectIt.Core.Checks.Acronyms.Acronym { AcronymName = name, MainDefinition = definition, Source = source, Count = 1 };
            Func<string, string, string, string> combine = (first, second, third) => string.Join("; ",
                PerfectIt.Shared.Reports.TableOfAcronymsGenerator.CombineAcronymsFromDocAndTable(
                        LanguageExt.Prelude.Seq(entry("ABC", first, "Document"), entry("XYZ", "Ex", "Document")),
                        LanguageExt.Prelude.Seq(entry("ABC", second, "Existing Table of Acronyms"), entry("ABC", third, "Existing Table of Acronyms"),
                            entry("XYZ", "Ex", "Existing Table of Acronyms")))
                    .Select(a => a.AcronymName + "=" + a.MainDefinition));
            Assert.Equal("ABC=Alpha; ABC=Beta; ABC=Gamma; XYZ=Ex", combine("Alpha", "Beta", "Gamma"));
            Assert.Equal("ABC=Alpha; XYZ=Ex", combine("Alpha", "Alpha", "Alpha"));
        }
    }
}
