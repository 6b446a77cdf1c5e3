using System;
using System.Collections.Generic;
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
    public class OfficeHostTests
    {
        // The start as Word does it: the host opens the sample, loads the add-in's module with its start-up events and
        // its styles, and the module's own Launch button makes its task-pane manager create the Word task pane.
        [Fact]
        public void LaunchOnTheSampleCreatesTheWordTaskPaneForTheDocument()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(OfficeHostTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();

                Assert.Equal("PerfectIt.PerfectItTaskPane", session.TaskPane?.GetType().FullName);
                Assert.Same(session.Application, ((AddinExpress.WD.ADXWordTaskPane)session.TaskPane).WordAppObj);

                // Start on the pane's start page runs the chosen checks over the document until one finds something.
                var pane = (PerfectIt.PerfectItTaskPane)session.TaskPane;
                var start = (Task)typeof(PerfectIt.PerfectItTaskPane).GetMethod("BigStartButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, null);
                for (var i = 0; i < 600 && !start.IsCompleted; i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
                Assert.Equal(TaskStatus.RanToCompletion, start.Status);
                // The first checks find nothing; hyphenation of words finds "e-mail"/"email" and the pane stops on it.
                Assert.Equal(TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.HyphenationWords.Id, pane.Model.CurrentCheck.Id);
                Assert.Contains("e-mail", PerfectIt.Models.AppModelExtensions.GetCurrentCheckDataModel(pane.Model).arrResultsString.Cast<string>());
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // Closing the host's window with the pane open takes the start page list's popup (no child control) with it, on the
        // window's thread: left to its finalizer, it was disposed on that thread and ended the program in an exception.
        [Fact]
        public void ClosingTheHostWindowWithThePaneOpenDisposesTheStartPageListsPopup()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(OfficeHostTests).Assembly.Location), "../../../../samples/sample.txt");
            IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
            using (var window = new HostWindow(sample, powerPoint: false))
            {
                window.Show();
                for (var i = 0; i < 600 && !All(window).Any(c => c.Text == "Launch PerfectIt"); i++) { Application.DoEvents(); Thread.Sleep(100); }
                ((Button)All(window).First(c => c.Text == "Launch PerfectIt")).PerformClick();
                var list = All(window).OfType<TorvoTor.Controls.DropDownList>().First(c => c.Name == "dropdownSelectStyle");
                var popup = (Control)typeof(TorvoTor.Controls.DropDownList).GetField("popupListBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                window.Close();
                Assert.True(popup.IsDisposed);
            }
        }
    }
}
