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
using Xunit;

namespace PerfectIt.Tests.Host
{
    public class TaskPaneReviewTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // Runs a pane method and pumps the host's messages until its task is done.
        private static void Call(PerfectItTaskPane pane, string name, params object[] args)
        {
            var task = (Task)typeof(PerfectItTaskPane).GetMethod(name, Members).Invoke(pane, args);
            for (var i = 0; i < 600 && !task.IsCompleted; i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
            Assert.Equal(TaskStatus.RanToCompletion, task.Status);
        }

        // Start on the sample stops on hyphenation of words with the "e-mail" location listed and selected; the button of its row
        // fixes it: the document says "email" there and the row turns "Fixed".
        [Fact]
        public void StartListsTheLocationFoundAndItsRowButtonFixesTheDocument()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(TaskPaneReviewTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                Call(pane, "BigStartButtonClick");

                var container = typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);
                var list = (ListBox)container.GetType().GetField("MainMatchListbox", Members).GetValue(container);
                var row = Assert.Single(list.Items.Cast<ErrorItem>());
                Assert.Equal("e-mail", row.BoldText);
                // The pane has jumped to the issue: Word's selection is on it.
                Assert.Equal("e-mail", (string)((dynamic)session.Application).Selection.Text);

                // The list's ButtonClick for row 0, as a click on the row's button raises it.
                var args = (EventArgs)Activator.CreateInstance(typeof(PerfectItTaskPane).Assembly.GetType("PerfectIt.Word.TaskPaneUI.ListBoxButtonEventArgs"));
                args.GetType().GetProperty("Index").SetValue(args, 0);
                args.GetType().GetProperty("Item").SetValue(args, row);
                Call(pane, "MoveMatch", list, args);

                string text = ((dynamic)session.Application).ActiveDocument.Range().Text;
                Assert.Contains("questions by email to", text);
                Assert.DoesNotContain("e-mail", text);
                Assert.Equal("Fixed", list.Items.Cast<ErrorItem>().Single().ShowText);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // Under "not super- or subscript", fixing "m2" takes the superscript off its "2", and undoing the fix puts the
        // superscript back (undo set subscript instead).
        [Fact]
        public void UndoingTheNoSuperscriptFixOfASuperscriptNumberMakesItSuperscriptAgain()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(TaskPaneReviewTests).Assembly.Location), "../../../../samples/sample.txt");
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "The room is 20 m2 in size.");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                pane.Model.CurrentCheck = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.Superscript;
                pane.Model.PointInFunctionOnScreen = 0;
                var counts = PerfectIt.Models.AppModelExtensions.GetCurrentCheckDataModel(pane.Model).arrResultsCount = new int[1, 4];
                counts[0, 3] = TorvoTor.PerfectIt.Core.DataTypes.Configuration.SuperscriptPreferenceTypes.NoSuperOrSubscript.Id;

                var doc = new TorvoTor.PerfectIt.Interop.Word.Application(new WordHost.Application()).Documents.Open(path);
                var rng = doc.Range(15, 17);
                Assert.Equal("m2", rng.Text);
                rng.Characters[2].Font.Superscript = -1;
                var fonts = typeof(PerfectItTaskPane).GetMethod("MakeFontsRightForSuperAndSubscripts", Members);
                fonts.Invoke(pane, new object[] { rng, false });
                Assert.Equal((0, 0), (rng.Characters[2].Font.Superscript, rng.Characters[2].Font.Subscript));
                fonts.Invoke(pane, new object[] { rng, true });
                Assert.Equal((-1, 0), (rng.Characters[2].Font.Superscript, rng.Characters[2].Font.Subscript));
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
                File.Delete(path);
            }
        }

        // Copying the current check's configuration puts its bytes on the clipboard as decimal text that reads back into
        // the same bytes (they were joined with no separator, so "[1,23]" could not be split back).
        [Fact]
        public void CopyingTheCheckConfigurationPutsBytesOnTheClipboardThatReadBack()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(TaskPaneReviewTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                pane.Model.CurrentCheckTypeConfiguration = new PerfectIt.Models.CheckTypeConfiguration();
                pane.Model.CurrentCheckTypeConfiguration.ViewModel.Configuration = new[] { 1, 23 };

                pane.CopyCurrentClassByteData();
                var bytes = Clipboard.GetText().Split(',').Select(byte.Parse).ToArray();
                Assert.Equal("[1,23]", System.Text.Encoding.UTF8.GetString(bytes));
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
