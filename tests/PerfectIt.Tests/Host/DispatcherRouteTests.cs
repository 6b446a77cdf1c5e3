using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;
using AddinExpress.MSO;
using OfficeHost;
using TorvoTor.Controls.Forms;
using TorvoTor.PerfectIt.DataTypes.Application;
using Xunit;
using static PerfectIt.Shared.Helpers.Styles.StyleUpgradeHelper;

namespace PerfectIt.Tests.Host
{
    public class DispatcherRouteTests
    {
        // ManageStyles' Upgrade: the progress check the pane hands it polls every 3 seconds from a worker thread, which
        // reaches the pane's thread through the dispatcher route; once the upgrade is over its wait form closes.
        [Fact]
        public void UpgradeProgressFromAWorkerThreadClosesTheWaitForm()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(DispatcherRouteTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                pane.Handle.ToString(); // the pane shown in Word has its window
                var dispatcher = (Dispatcher)typeof(PerfectItTaskPane).GetField("dispatcher", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane);
                var wait = new WaitForm("Upgrading", "PerfectIt");
                wait.Show();
                Status = StyleServiceStatus.Upgrading;
                CheckStyleUpgradeProgress(dispatcher, AppName.New("PerfectIt"), wait);
                var progress = wait.Controls.OfType<ProgressBar>().Single();
                for (var i = 0; i < 150 && wait.Visible; i++)
                {
                    if (progress.Value >= 2) Status = StyleServiceStatus.Ready; // a worker thread's pass has shown
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                Assert.False(wait.Visible);
                Assert.True(progress.Value >= 2);
            }
            finally
            {
                Status = StyleServiceStatus.Ready;
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
