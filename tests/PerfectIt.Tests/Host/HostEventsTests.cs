using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using PerfectIt.Shared.Helpers.Styles;
using TorvoTor.Controls;
using Xunit;

namespace PerfectIt.Tests.Host
{
    // What Office hands the add-in beside the ribbon: keys, the document's closing and a theme change, raised by the host.
    public class HostEventsTests
    {
        private static HostSession Launch()
        {
            var sample = Path.Combine(Path.GetDirectoryName(typeof(HostEventsTests).Assembly.Location), "../../../../samples/sample.txt");
            var session = HostSession.Start(sample, powerPoint: false);
            Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
            ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
            HostSession.PumpDispatcher();
            return session;
        }

        private static void End(HostSession session)
        {
            session.TaskPane?.Dispose();
            session.Shutdown();
        }

        // F6 is the module's Word shortcut: it turns the pane's keyboard mode on; in that mode the module's key-down
        // handler takes the keys, and Escape turns the mode off again.
        [Fact]
        public void F6TurnsKeyboardModeOnAndEscapeTurnsItOff()
        {
            var session = Launch();
            try
            {
                Assert.False(((PerfectItTaskPane)session.TaskPane).blnKeyBoardMode);
                Assert.True(session.PressKey(Keys.F6));
                Assert.True(((PerfectItTaskPane)session.TaskPane).blnKeyBoardMode);
                session.PressKey(Keys.Escape);
                Assert.False(((PerfectItTaskPane)session.TaskPane).blnKeyBoardMode);
                // A key the pane cannot take (nothing of it has the focus) ends the mode too.
                session.PressKey(Keys.F6);
                session.PressKey(Keys.Down);
                Assert.False(((PerfectItTaskPane)session.TaskPane).blnKeyBoardMode);
            }
            finally
            {
                End(session);
            }
        }

        // Closing the document raises the module's before-close handler: while styles are being updated it cancels the close.
        [Fact]
        public void ClosingTheDocumentIsCancelledWhileStylesAreUpdating()
        {
            var session = Launch();
            try
            {
                Assert.True(session.CloseDocument());
                StyleUpgradeHelper.Status = StyleUpgradeHelper.StyleServiceStatus.Updating;
                Assert.False(session.CloseDocument());
            }
            finally
            {
                StyleUpgradeHelper.Status = StyleUpgradeHelper.StyleServiceStatus.Ready;
                End(session);
            }
        }

        // A theme switch reaches the module's handler: the owner-drawn controls take the theme's colours and the pane is repainted.
        [Fact]
        public void ThemeChangeRecoloursThePane()
        {
            var session = Launch();
            try
            {
                session.ChangeTheme(OfficeColorScheme.Black);
                Assert.Equal(OfficeTheme.Black, ThemeStyle.Theme);
                var dark = ThemeStyle.TaskList.BackColor.Normal;
                var painted = false;
                session.TaskPane.Paint += (s, e) => painted = true;
                session.ChangeTheme(OfficeColorScheme.White);
                Application.DoEvents();
                Assert.Equal(OfficeTheme.White, ThemeStyle.Theme);
                Assert.NotEqual(dark, ThemeStyle.TaskList.BackColor.Normal);
                Assert.True(painted);
            }
            finally
            {
                End(session);
            }
        }
    }
}
