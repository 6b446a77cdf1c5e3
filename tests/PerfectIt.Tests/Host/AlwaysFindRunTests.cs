/*
 * Runs the add-in end to end in a host session on a temporary document. It opens the task pane,
 * adds an always-find rule through the modal style editor, starts a check run and reads the first
 * match. Private members are reached by reflection, and waits pump messages until a condition
 * holds. The finally block undoes the style changes so later tests start from the built-in style.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using OfficeHost;
using PerfectIt.DataTypes;
using TorvoTor.Controls;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using Xunit;
using Editor = TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor;

namespace PerfectIt.Tests.Host
{
    public class AlwaysFindRunTests
    {
        /// <summary>
        /// Reaches the pane's private start method, the container property and the list field used
        /// below.
        /// </summary>
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Searches child controls recursively; Single fails the test if the name is missing or
        /// repeated.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        // On the built-in style, Edit Current Style's always-find tab saves a term and its replacement under the
        // preferred spelling check (in the style's custom copy, which the pane takes as its current style, also at the next start); the next Start
        // stops on the term with the replacement as its fix.
        [Fact]
        public void AlwaysFindRuleTypedInTheEditorStopsTheNextRunOnItsTerm()
        {
            var document = Path.GetTempFileName();
            File.WriteAllText(document, "The fence was painted greige last spring.\n");
            var session = HostSession.Start(document, powerPoint: false);
            PerfectItTaskPane pane = null;
            var builtIn = StyleId.New("Check Consistency 6.0");
            StyleId edited = null;
            var copies = new StyleId[0];
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                pane = (PerfectItTaskPane)session.TaskPane;
                Assert.Equal(builtIn, pane.Model.CurrentStyle);
                // Every style that exists before the edit, hidden or not, so that cleanup can tell
                // a copy made here from one that was already there.
                copies = pane.StyleService.GetAvailableStyles(showHiddenStyles: true).Concat(pane.StyleService.GetUnavailableStyles(showHiddenStyles: true)).ToArray();

                // The editor is modal: a timer types the rule (again if the first save only switched to an existing
                // custom copy) and closes it (a modal form left open is ModalWatch's to cancel).
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Only a visible editor counts, and once edited is set, later ticks do
                        // nothing.
                        var form = Application.OpenForms.OfType<Editor>().FirstOrDefault(f => f.Visible);
                        if (form != null && edited == null)
                        {
                            // Stopped while the form is driven, so no further tick repeats these
                            // steps before edited is set.
                            timer.Stop();
                            var chooser = Find<ComboBox>(form, "cboAlwaysFindFilter");
                            // Picks the filter entry whose text is the preferred spelling check's
                            // display name, so the new rule is filed under that check.
                            chooser.SelectedIndex = chooser.Items.Cast<CustomComboBoxItem>().ToList().FindIndex(i => i.Text == CheckTypes.PreferredSpelling.DisplayName.Value);
                            // The search field is a composite control, and the text goes into its
                            // only inner TextBox.
                            Find<Control>(form, "txtAlwaysFindSearch").Controls.OfType<TextBox>().Single().Text = "greige";
                            // At most two attempts. Saved reads the form's current style each
                            // time, so it checks whichever style the editor now holds.
                            for (var i = 0; i < 2 && !Saved(pane, form.CurrentStyle); i++)
                            {
                                // The literal's Equals takes DBNull cells without a cast, and Last
                                // picks the newest row holding the term.
                                Find<Button>(form, "cmdAlwaysFindNew").PerformClick();
                                ((DataTable)Find<DataGridView>(form, "gridAlwaysFind").DataSource).Rows.Cast<DataRow>()
                                    .Last(r => "greige".Equals(r["SearchFor"]))["ReplaceWith"] = "taupe";
                            }
                            edited = form.CurrentStyle;
                            form.Close();
                            timer.Start();
                        }
                    };
                    timer.Start();
                    // The click blocks in the editor's modal loop, during which the timer's ticks
                    // run, until the form closes.
                    session.Module.Guarded(((ADXRibbonButton)session.FindControl("Edit Current Style")).PerformClick);
                }
                Assert.True(Saved(pane, edited));
                Assert.Equal(edited, pane.Model.CurrentStyle);
                // The edited copy is now both the pane's current style and the saved default.
                Assert.Equal(edited, pane.PreferencesService.DefaultStyle);

                // BigStartButtonClick is private and returns a Task, which is awaited here by
                // pumping messages until it completes.
                var start = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                RunChecksTests.Pump(() => start.IsCompleted);
                var container = typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);
                var main = (ListBox)container.GetType().GetField("MainMatchListbox", Members).GetValue(container);
                // Matches reach the list after the run starts, so this waits for both the check
                // and a first item.
                RunChecksTests.Pump(() => pane.Model.CurrentCheck == CheckTypes.PreferredSpelling && main.Items.Count > 0);

                Assert.Equal(CheckTypes.PreferredSpelling, pane.Model.CurrentCheck);
                Assert.Equal("greige", main.Items.Cast<ErrorItem>().First().BoldText);
                Assert.Equal("taupe", pane.FixContainer.PreferredRadioButton.Text);
            }
            finally
            {
                // The built-in style is current again, and the custom copy made here is gone (or, where it was there
                // before, the rule), for the tests after this one.
                if (pane != null)
                {
                    typeof(PerfectItTaskPane).GetMethod("UpdateCurrentStyle", Members).Invoke(pane, new object[] { builtIn });
                    // A copy absent from the snapshot is deleted whole. A copy that existed before
                    // keeps everything except its choices that search for greige.
                    if (edited != null && !copies.Contains(edited)) pane.StyleService.ProcessCommand(new DeleteStyleCommand(edited));
                    else if (edited != null)
                        pane.StyleService.GetStyle(edited).Bind(s => s.Rules.Find(CheckTypes.PreferredSpelling.Id)).IfSome(rules =>
                        {
                            foreach (var (group, choices) in rules.Choices)
                                foreach (var choice in choices.Where(c => c.SearchTerms.Contains(SearchTerm.New("greige"))))
                                    pane.StyleService.ProcessCommand(new DeleteStyleChoiceCommand(edited, CheckTypes.PreferredSpelling.Id, group, choice));
                        });
                }
                session.TaskPane?.Dispose();
                session.Shutdown();
                File.Delete(document);
            }
        }

        /// <summary>
        /// True only when some choice, in any group of the preferred spelling rules, has greige as
        /// a search term and taupe as a replacement. A null style gives false.
        /// </summary>
        private static bool Saved(PerfectItTaskPane pane, StyleId style) =>
            style != null && pane.StyleService.GetStyle(style).Bind(s => s.Rules.Find(CheckTypes.PreferredSpelling.Id))
                .Exists(r => r.Choices.Values.SelectMany(c => c).Any(c => c.SearchTerms.Contains(SearchTerm.New("greige")) && c.ReplaceTerms.Contains(ReplaceTerm.New("taupe"))));
    }
}
