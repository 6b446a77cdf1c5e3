using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.Dialogs;
using Xunit;

namespace PerfectIt.Tests.Host
{
    public class CustomiseStyleTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // "Never find" on a result of the built-in style makes the style's custom copy, adds the term found there as a
        // never-find choice of the check and goes on with the copy as the current style; the next run no longer finds the term.
        [Fact]
        public void NeverFindOnAResultAddsTheTermToTheCustomCopyOfTheStyle()
        {
            var document = Path.GetTempFileName();
            File.WriteAllText(document, "Our partners at the RHS sent seeds.\nThe Royal Horticultural Society (RHS) offered a workshop.\n");
            var session = HostSession.Start(document, powerPoint: false);
            PerfectItTaskPane pane = null;
            var builtIn = StyleId.New("Check Consistency 6.0");
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                pane = (PerfectItTaskPane)session.TaskPane;
                var start = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                RunChecksTests.Pump(() => start.IsCompleted);
                var container = typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);
                var main = (ListBox)container.GetType().GetField("MainMatchListbox", Members).GetValue(container);
                RunChecksTests.Pump(() => main.Items.Count > 0);
                Assert.Equal("RHS", main.Items.Cast<ErrorItem>().First().BoldText);
                Assert.Equal(builtIn, pane.Model.CurrentStyle);
                var check = pane.Model.CurrentCheck;
                // The data folder may hold the custom copy from an earlier run already: count the rule per style before.
                Func<StyleId, int> neverFindRhs = id => pane.StyleService.GetStyle(id).Bind(s => s.GetStyleRulesForCheck(check))
                    .Map(r => r.Choices.FlattenValues().Count(c => c.Ignore && c.SearchTerms.Select(t => t.Value).SequenceEqual(new[] { "RHS" }))).IfNone(0);
                var before = pane.StyleService.GetAvailableStyles().Select(id => (id.Name, Count: neverFindRhs(id))).ToList();

                typeof(PerfectItTaskPane).GetMethod("NeverFindMenuItemClick", Members).Invoke(pane, new object[] { null, EventArgs.Empty });
                RunChecksTests.Pump(() => pane.Model.CurrentStyle != builtIn);

                Assert.NotEqual(builtIn, pane.Model.CurrentStyle);
                Assert.Equal(before.Where(b => b.Name == pane.Model.CurrentStyle.Name).Sum(b => b.Count) + 1, neverFindRhs(pane.Model.CurrentStyle));

                // The next run (Exit, Launch, Start) on the copy no longer finds the term; a message box it shows is answered.
                answer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                typeof(PerfectItTaskPane).GetMethod("ExitMenuItemClick", Members).Invoke(pane, new object[] { null, EventArgs.Empty });
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var again = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                RunChecksTests.Pump(() => again.IsCompleted);
                Assert.Equal(TaskStatus.RanToCompletion, again.Status);
                Assert.DoesNotContain("RHS", main.Items.Cast<ErrorItem>().Select(i => i.BoldText.Trim(' ', '(', ')')));
            }
            finally
            {
                // The built-in style is current again for the tests after this one.
                answer.Dispose();
                if (pane != null) typeof(PerfectItTaskPane).GetMethod("UpdateCurrentStyle", Members).Invoke(pane, new object[] { builtIn });
                session.TaskPane?.Dispose();
                session.Shutdown();
                File.Delete(document);
            }
        }

        // A style made with Manage Styles' New becomes the current style and is editable: the ribbon's Edit Current Style
        // opens the editor on it, and a section ticked there is saved to it.
        [Fact]
        public void StyleMadeWithNewOpensWithEditCurrentStyleAndItsEditIsSaved()
        {
            var session = HostSession.Start(Path.Combine(Path.GetDirectoryName(typeof(CustomiseStyleTests).Assembly.Location), "../../../../samples/sample.txt"), powerPoint: false);
            PerfectItTaskPane pane = null;
            // A new name each run: the data folder may hold styles from earlier runs.
            var mine = StyleId.New("Mine" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).Take(6).ToArray()), 0m);
            bool newClicked = false, editedMine = false;
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                pane = (PerfectItTaskPane)session.TaskPane;
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // The user clicks New, names the style and closes Manage Styles; in the editor ticks a section to skip.
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var dialog in Application.OpenForms.OfType<NewStyleDialog>().Where(f => f.Visible).ToList())
                        {
                            dialog.Controls.OfType<TextBox>().Single().Text = mine.Name;
                            dialog.DialogResult = DialogResult.OK;
                        }
                        foreach (var manage in Application.OpenForms.OfType<ManageStyles>().Where(f => f.Visible).ToList())
                        {
                            if (!newClicked) manage.BeginInvoke(new Action(((Button)manage.Controls.Find("btnNewStyle", true).Single()).PerformClick));
                            else if (manage.Controls.Find("cbStyles", true).Single().Text == mine.Name) manage.DialogResult = DialogResult.OK;
                            newClicked = true;
                        }
                        foreach (var editor in Application.OpenForms.OfType<TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor>().Where(f => f.Visible).ToList())
                        {
                            editedMine = editor.CurrentStyle == mine;
                            var sections = (System.Data.DataTable)((DataGridView)editor.Controls.Find("gridSectionToSkip", true).Single()).DataSource;
                            sections.Rows.Cast<System.Data.DataRow>().Single(r => "_ignoreTables".Equals(r["Section"]))["Skip"] = true;
                            editor.Close();
                        }
                    };
                    timer.Start();
                    session.Module.Guarded(((ADXRibbonButton)session.FindControl("Manage Styles")).PerformClick);
                    Assert.Equal(mine, pane.Model.CurrentStyle);
                    Assert.True(session.FindControl("Edit Current Style").Enabled);
                    session.Module.Guarded(((ADXRibbonButton)session.FindControl("Edit Current Style")).PerformClick);
                }

                Assert.True(editedMine);
                Assert.True(pane.StyleService.GetStyle(mine).Map(style => style.GlobalSettings.GetIgnoreTables()).IfNone(false));
            }
            finally
            {
                // The built-in style is current again for the tests after this one.
                if (pane != null) typeof(PerfectItTaskPane).GetMethod("UpdateCurrentStyle", Members).Invoke(pane, new object[] { StyleId.New("Check Consistency 6.0") });
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
