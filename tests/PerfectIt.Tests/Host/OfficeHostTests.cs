using System;
using System.IO;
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
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
