using System;
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using OfficeHost;
using Xunit;

namespace PerfectIt.Tests.Host
{
    public class BuiltInStyleTests
    {
        // The style database shipped beside PerfectIt.dll is copied on first use: after start and Launch the ribbon's
        // style list holds its built-in style and the pane's current style is it.
        [Fact]
        public void AfterLaunchTheRibbonListsTheBuiltInStyleAndThePaneUsesIt()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(BuiltInStyleTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                HostSession.PumpDispatcher();
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();

                var styles = ((ADXRibbonDropDown)session.FindControl("Current Style")).Items.Cast<ADXRibbonItem>().Select(i => i.Caption);
                Assert.Contains("Check Consistency 6.0", styles);
                var pane = (PerfectIt.PerfectItTaskPane)session.TaskPane;
                Assert.Equal("Check Consistency 6.0", pane.Model.CurrentStyle.Name);
                Assert.True(pane.StyleService.GetStyle(pane.Model.CurrentStyle).Map(s => s.IsBuiltInStyle).IfNone(false));
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
