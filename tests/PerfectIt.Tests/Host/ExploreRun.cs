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
    public class ExploreRun
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static void Log(string s) => File.AppendAllText("/tmp/h25-explore.txt", s + "\n");

        private static void Pump(Func<bool> done, int max = 300)
        {
            for (var i = 0; i < max && !done(); i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
        }

        [Fact]
        public void Explore()
        {
            var doc = Path.GetTempFileName();
            File.WriteAllText(doc, string.Join("\n",
                "Annual report",
                "Members may send questions by e-mail to the secretary. Please email the committee.",
                "We co-operate with our neighbours and cooperate with the council.",
                "The committee met to organise the planting. Volunteers organize work days.",
                "Our partners at the RHS sent seeds.",
                "The Royal Horticultural Society (RHS) offered a workshop.",
                "We planted 5 trees and five shrubs.",
                "The garden (near the river is open.",
                "Tools we need:",
                "spades;",
                "rakes.",
                "hoes",
                "We thank everyone  who helped."));
            var session = HostSession.Start(doc, powerPoint: false);
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                var model = typeof(PerfectItTaskPane).GetProperty("Model", Members).GetValue(pane);
                Log("selected: " + string.Join(",", ((System.Collections.IEnumerable)model.GetType().GetProperty("SelectedChecks").GetValue(model)).Cast<object>()));
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (o, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Modal) { Log("box: " + f.GetType().Name + " " + f.Text + " / " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)).PadRight(150).Substring(0, 150).Trim() + " " + string.Join(" ", f.GetType().GetFields(Members).Where(x => x.FieldType == typeof(string)).Select(x => x.Name + "=" + x.GetValue(f)))); f.DialogResult = DialogResult.Yes; }
                };
                timer.Start();
                var task = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                Pump(() => task.IsCompleted, 600);
                Log("start: " + task.Status + " " + task.Exception);
                var container = typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);
                var list = (ListBox)container.GetType().GetField("MainMatchListbox", Members).GetValue(container);
                var rev = (ListBox)container.GetType().GetField("ReverseMatchListbox", Members).GetValue(container);
                var startButton = (Button)container.GetType().GetField("StartButton", Members).GetValue(container);
                var oWait = (Form)typeof(PerfectItTaskPane).GetField("oWait", Members).GetValue(pane);
                var holder = typeof(PerfectItTaskPane).GetProperty("FixContainer", Members).GetValue(pane);
                var opt1 = (Control)holder.GetType().GetField("PreferredRadioButton", Members).GetValue(holder);
                var opt2 = (Control)holder.GetType().GetField("AlternativeRadioButton", Members).GetValue(holder);
                void Dump()
                {
                    var rs = PerfectIt.Models.AppModelExtensions.GetCurrentCheckDataModel(pane.Model).arrResultsString;
                    if (rs != null) for (var a = 0; a <= rs.GetUpperBound(0); a++) Log($"  rs[{a}]=" + string.Join(" ; ", Enumerable.Range(0, rs.GetLength(1)).Select(b => rs[a, b])));
                    Log($"  opt1={opt1.GetType().GetProperty("Checked").GetValue(opt1)} opt2={opt2.GetType().GetProperty("Checked").GetValue(opt2)}");
                    Log($"  main=[{string.Join("|", list.Items.Cast<ErrorItem>().Select(r => r.BoldText + ":" + r.ShowText + ":" + r.Light))}] rev=[{string.Join("|", rev.Items.Cast<ErrorItem>().Select(r => r.BoldText + ":" + r.ShowText + ":" + r.Light))}] mainvis={list.Visible} revvis={rev.Visible}");
                }
                Dump();
                Log("opt1=" + opt1.Text + " opt2=" + opt2.Text + " " + opt2.GetType());
                opt2.GetType().GetMethod("OnClick", Members).Invoke(opt2, new object[] { EventArgs.Empty });
                Pump(() => false, 20);
                Log("after opt2:"); Dump();
                opt1.GetType().GetMethod("OnClick", Members).Invoke(opt1, new object[] { EventArgs.Empty });
                Pump(() => false, 20);
                Log("after opt1:"); Dump();
                for (var n = 0; n < 40; n++)
                {
                    var check = model.GetType().GetProperty("CurrentCheck").GetValue(model);
                    var view = typeof(PerfectItTaskPane).GetField("currentView", Members).GetValue(pane);
                    Log($"check={check} view={view} wait={oWait?.Visible} button={startButton.Text} main=[{string.Join("|", list.Items.Cast<ErrorItem>().Select(r => r.BoldText + ":" + r.ShowText))}] rev=[{string.Join("|", rev.Items.Cast<ErrorItem>().Select(r => r.BoldText + ":" + r.ShowText))}] sel='{(string)((dynamic)session.Application).Selection.Text}'");
                    if (view.ToString() != "CheckResults" && view.ToString() != "JumpToIssue") { var tl = (ListBox)container.GetType().GetField("AdditionalTasksListbox", Members).GetValue(container); Log("tasks=" + string.Join("|", tl.Items.Cast<ErrorItem>().Select(r => r.ShowText))); break; }
                    var before = check;
                    startButton.PerformClick();
                    Pump(() => !Equals(model.GetType().GetProperty("CurrentCheck").GetValue(model), before), 300);
                    Pump(() => false, 10);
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
