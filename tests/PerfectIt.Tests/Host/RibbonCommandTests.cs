using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using Xunit;

namespace PerfectIt.Tests.Host
{
    public class RibbonCommandTests
    {
        // Starts the host on the sample (a .txt document), launches the pane and clicks the ribbon button as the host does
        // (a failure goes to the module's OnError). The modal form T it opens is read and closed from a timer; any other
        // modal form still open after 30 s is closed, so the run can't hang.
        private static string ClickAndRead<T>(string caption, Func<T, string> read) where T : Form
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(RibbonCommandTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                string seen = null;
                var ticks = 0;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                        if (form != null && seen == null) { seen = read(form); form.Close(); }
                        else if (++ticks > 300) foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                    };
                    timer.Start();
                    session.Module.Guarded(((ADXRibbonButton)session.FindControl(caption)).PerformClick);
                    timer.Stop();
                }

                return seen;
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }

        // The pane is found for a .txt document, so the ribbon's Manage Styles opens ManageStyles.
        [Fact]
        public void ManageStylesOpensFromTheRibbonOnATxtDocument()
        {
            Assert.NotNull(ClickAndRead<TorvoTor.PerfectIt.StyleSheetEditor.ManageStyles>("Manage Styles", f => f.Text));
        }

        // On the current (unlocked) style, Sections to Skip opens the style sheet editor on its sections to skip.
        [Fact]
        public void SectionsToSkipOpensTheEditorOnItsSectionsToSkip()
        {
            var tab = ClickAndRead<TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor>("Sections to Skip",
                f => ((TabControl)f.Controls.Find("tbsAreas", true).Single()).SelectedTab.Name);
            Assert.Equal("tabSectionsToSkip", tab);
        }

        // About shows the unregistered trial copy's licence details.
        [Fact]
        public void AboutShowsTheUnregisteredTrial()
        {
            var text = ClickAndRead<AboutForm>("About", f => string.Join("|", new[] { "LicenseNameTextBox", "LicenseTypeTextBox" }
                .Select(n => f.Controls.Find(n, true).Single().Text)));
            Assert.Equal("Licensed to: Unregistered|License type:Trial Version", text);
        }

        // The MultiDoc group is hidden on an unregistered copy, from start-up and after Launch.
        [Fact]
        public void TheMultiDocGroupIsHiddenWhileUnregistered()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(RibbonCommandTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                var group = session.Tabs.SelectMany(t => t.Controls).OfType<ADXRibbonGroup>().Single(g => g.Caption == "MultiDoc Tester");
                Assert.False(group.Visible);
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                Assert.NotNull(session.TaskPane);
                Assert.False(group.Visible);
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
