using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using Xunit;

namespace PerfectIt.Tests.Host
{
    public class BuiltInStyleTests
    {
        // The style database shipped beside PerfectIt.dll is copied on first use: after start and Launch the ribbon's
        // style list holds its built-in style, the pane's current style is it and the start page's button has its caption
        // and its list the style.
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
                // The start page's big button has its caption (set for a style the licence does not lock).
                var startPage = typeof(PerfectIt.PerfectItTaskPane).GetProperty("StartPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane);
                Assert.Equal("Start", ((Control)startPage.GetType().GetField("BigStartButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(startPage)).Text);
                // Its style list holds the built-in style (so it opens).
                var list = (TorvoTor.Controls.DropDownList)startPage.GetType().GetField("dropdownSelectStyle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(startPage);
                Assert.Contains("Check Consistency 6.0", list.Items.Cast<TorvoTor.PerfectIt.DataTypes.Styles.StyleId>().Select(i => i.Name));
                // Choosing it there (the list's popup sets its text) keeps it current and selected on the ribbon.
                list.Text = string.Empty;
                list.Text = "Check Consistency 6.0";
                Assert.Equal("Check Consistency 6.0", pane.Model.CurrentStyle.Name);
                // Pressed, the list opens; a click on its item chooses it and closes it; pressed again, it opens again.
                var popup = (ListBox)typeof(TorvoTor.Controls.DropDownList).GetField("popupListBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                var press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                var chosen = 0;
                list.SelectedIndexChanged += (s, e) => chosen++;
                for (var i = 1; i <= 2; i++)
                {
                    press.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                    Assert.True(((PerfectIt.CustomControls.PopupListBox)popup).PopupWindow.Visible, "opening " + i);
                    popup.SelectedIndex = popup.Items.Cast<TorvoTor.PerfectIt.DataTypes.Styles.StyleId>().ToList().FindIndex(s => s.Name == "Check Consistency 6.0");
                    press.Invoke(popup, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                    Application.DoEvents();
                    Assert.Equal(i, chosen);
                    Assert.Equal("Check Consistency 6.0", pane.Model.CurrentStyle.Name);
                }
            }
            finally
            {
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
