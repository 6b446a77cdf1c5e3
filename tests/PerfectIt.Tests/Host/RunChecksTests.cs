using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using PerfectIt.DataTypes;
using PerfectIt.Models;
using Xunit;

namespace PerfectIt.Tests.Host
{
    // A run started from the start page goes through the checks to the end, as a user steps through it in the pane.
    public class RunChecksTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // Faults of three checks: hyphenation (e-mail/email), numbers (5/five), an open bracket.
        private const string Faults =
            "Annual report\n" +
            "Members may send questions by e-mail to the secretary. Please email the committee.\n" +
            "We planted 5 trees and five shrubs.\n" +
            "The garden (near the river is open.\n";

        private static void Pump(Func<bool> done)
        {
            for (var i = 0; i < 600 && !done(); i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
        }

        // Starts the host on the faults, launches the pane and runs Start; message boxes the run shows (the many-skips alert) are answered.
        private static void Run(Action<PerfectItTaskPane, HostSession> steps)
        {
            var document = Path.GetTempFileName();
            File.WriteAllText(document, Faults);
            var session = HostSession.Start(document, powerPoint: false);
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.DialogResult = DialogResult.OK;
            };
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                answer.Start();
                var start = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                Pump(() => start.IsCompleted);
                Assert.Equal(TaskStatus.RanToCompletion, start.Status);
                steps(pane, session);
            }
            finally
            {
                answer.Dispose();
                session.TaskPane?.Dispose();
                session.Shutdown();
                File.Delete(document);
            }
        }

        private static T Part<T>(object owner, string name) => (T)owner.GetType().GetField(name, Members).GetValue(owner);

        private static object Container(PerfectItTaskPane pane) => typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);

        private static string Rows(ListBox list) => string.Join("|", list.Items.Cast<ErrorItem>().Select(r => r.BoldText + ":" + r.ShowText));

        // Start stops on hyphenation with the wait form gone; the bottom Skip button moves on to the numbers check, then to the
        // open bracket, each with its location listed and selected in Word, and after the last the finalization tasks are listed.
        [Fact]
        public void SkipStopsOnEachCheckThatFindsSomethingInTurnThenTheFinalizationTasks()
        {
            Run((pane, session) =>
            {
                var container = Container(pane);
                var main = Part<ListBox>(container, "MainMatchListbox");
                var skip = Part<Button>(container, "StartButton");
                var wait = (Form)typeof(PerfectItTaskPane).GetField("oWait", Members).GetValue(pane);
                string Selected() => ((dynamic)session.Application).Selection.Text;
                Assert.False(wait.Visible);

                var stops = new[] { (CheckName: "HyphenationWords", Found: "e-mail"), ("NumCharacters", "5"), ("OpenBrackets", "(near the river is") };
                foreach (var (checkName, found) in stops)
                {
                    Assert.EndsWith(checkName, pane.Model.CurrentCheck.ToString());
                    Assert.Equal(found, main.Items.Cast<ErrorItem>().First().BoldText);
                    Assert.Equal(found, Selected());
                    var before = pane.Model.CurrentCheck;
                    skip.PerformClick();
                    Pump(() => pane.Model.CurrentCheck != before && !wait.Visible);
                }

                Assert.Equal(TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks, pane.Model.CurrentCheck);
                Assert.NotEmpty(Part<ListBox>(container, "AdditionalTasksListbox").Items);
            });
        }

        // On hyphenation Option 2 lists the other form's locations ("email") and Option 1 the first form's again, neither marking
        // a row changed.
        [Fact]
        public void Option2ListsTheOtherFormsLocationsAndOption1TheFirstsWithoutMarkingRows()
        {
            Run((pane, session) =>
            {
                var container = Container(pane);
                var main = Part<ListBox>(container, "MainMatchListbox");
                var reverse = Part<ListBox>(container, "ReverseMatchListbox");
                var click = typeof(Control).GetMethod("OnClick", Members);

                click.Invoke(pane.FixContainer.AlternativeRadioButton, new object[] { EventArgs.Empty });
                Pump(() => reverse.Visible);
                Assert.True(reverse.Visible);
                Assert.False(main.Visible);
                Assert.Equal("email", reverse.Items.Cast<ErrorItem>().Single().BoldText);
                Assert.Equal("email", (string)((dynamic)session.Application).Selection.Text);

                click.Invoke(pane.FixContainer.PreferredRadioButton, new object[] { EventArgs.Empty });
                Pump(() => main.Visible);
                Assert.True(main.Visible);
                Assert.Equal("e-mail:…send questions by ", Rows(main));
                Assert.DoesNotContain("Changed", Rows(main) + Rows(reverse));
            });
        }
    }
}
