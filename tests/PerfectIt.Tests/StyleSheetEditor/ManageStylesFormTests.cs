/*
 * Opens the style dialogs as real WinForms forms on a StyleService backed by a new SQLite file per
 * test. The first two tests create styles through ProcessCommand, build ManageStyles or
 * StyleSheetEditor directly with mostly empty callbacks, show them, and find controls by name to
 * read what they list. The third runs the whole host: it launches the add-in and clicks Manage
 * Styles. While that click runs, a timer answers each dialog that appears, stepping through New,
 * Delete and OK, before the test checks the style service and the ribbon list.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using LanguageExt;
using OfficeHost;
using PerfectIt.Word.Configuration;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Dialogs;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using Xunit;

namespace PerfectIt.Tests.StyleSheetEditor
{
    // ManageStyles (the form the ribbon opens, which opens the style sheet editor) under Xvfb on 012's StyleService over SQLite.
    public class ManageStylesFormTests
    {
        [Fact]
        public void ManageStylesOpensAndListsTheStylesWithTheCurrentOneChosen()
        {
            // A style id is a name plus a decimal version.
            var house = StyleId.New("House", 1m);
            // A unique database file, so each test starts with no styles.
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            foreach (var id in new[] { house, StyleId.New("Other", 1m) })
                Assert.True(service.ProcessCommand(CreateStyleCommand.New(id, StyleDefinition.Empty.With(Id: id))).IsRight);
            // No serializers. The same instance is passed for both import and export.
            var files = new StyleImportExportService(Enumerable.Empty<IStyleSerializer>(), null, Lst<StyleImportExportService.StyleTransform>.Empty);

            // Most arguments are empty values or callbacks that do nothing. The house id is passed
            // twice, and the last delegate just runs the action it is given.
            using (var form = new ManageStyles(AppName.New("PerfectIt"), service, new MemoryLoggerService(), WordFeaturesService.New(Features.Empty),
                StyleLocks.None, () => { }, CheckTypes.PreferredSpelling, house, house, () => false, _ => { }, files, files,
                Lst<StyleCombiner.Combiner>.Empty, () => Task.CompletedTask, _ => { }, () => { }, (s, a) => a(), false))
            {
                form.Show();
                // Finds controls by name, searching children recursively. Single fails if the name
                // is missing or repeated.
                var styles = (ComboBox)form.Controls.Find("cbStyles", true).Single();
                Assert.Equal(2, styles.Items.Count);
                // The current style is the one selected.
                Assert.Equal(house, ((StyleListItem)styles.SelectedItem).StyleId);
                Assert.False(form.HitError);
            }
        }

        [Fact]
        public void StyleSheetEditorOpensOnTheStyleAndListsItsAlwaysFindRule()
        {
            var house = StyleId.New("House", 1m);
            var service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(house, StyleDefinition.Empty.With(Id: house))).IsRight);
            // Adds a preferred-spelling always-find rule to the house style, searching colour and
            // replacing with color, before the editor opens.
            Assert.True(new AlwaysFindService(service).AddOrUpdate(house, CheckTypes.PreferredSpelling.Id, SearchTerm.New("colour"), Prelude.Some(ReplaceTerm.New("color")), false).IsRight);

            // Opened on the house style in find-and-replace mode.
            using (var form = new TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor(AppName.New("PerfectIt"), service, new MemoryLoggerService(),
                WordFeaturesService.New(Features.Empty), Lst<StyleCombiner.Combiner>.Empty, () => { }, house, house, EditorMode.styleFindReplace, () => false, _ => { }))
            {
                form.Show();
                var grid = (DataGridView)form.Controls.Find("gridAlwaysFind", true).Single();
                // Passes if any cell in any row holds the search term.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => "colour".Equals(c.Value)));
                Assert.False(form.HitError);
            }
        }

        // Through the host: a style made with Manage Styles' New and deleted (Yes) is hidden, so it leaves the available
        // styles and the ribbon's style list. A new name each run: the data folder may hold styles from earlier runs.
        [Fact]
        public void DeletedStyleLeavesTheAvailableStylesAndTheRibbonList()
        {
            // Starts the host on a sample text file four folders above the test assembly, with
            // Word only.
            var session = HostSession.Start(Path.Combine(Path.GetDirectoryName(typeof(ManageStylesFormTests).Assembly.Location), "../../../../samples/sample.txt"), powerPoint: false);
            var name = "Pond" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Counts buttons pressed: 0 before New, 1 after New, 2 after Delete.
            var step = 0;
            try
            {
                // Allows up to two minutes for the add-in to load before clicking.
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                // Lets the dispatcher process the launch before Manage Styles is clicked.
                HostSession.PumpDispatcher();
                // A WinForms timer ticks on the UI thread, so the handler runs while the Manage
                // Styles click is still being handled.
                using (var timer = new Timer { Interval = 200 })
                {
                    // New, named; once it is chosen, Delete, answered Yes; once it is gone from the chooser, OK.
                    timer.Tick += (sender, e) =>
                    {
                        // Gives any visible new-style dialog the name in its single text box, then
                        // closes it with OK.
                        foreach (var dialog in Application.OpenForms.OfType<NewStyleDialog>().Where(f => f.Visible).ToList())
                        {
                            dialog.Controls.OfType<TextBox>().Single().Text = name;
                            dialog.DialogResult = DialogResult.OK;
                        }
                        // Message boxes are matched by type name and answered with the button
                        // whose text, minus its mnemonic ampersand, is Yes.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                            box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")?.PerformClick();
                        foreach (var manage in Application.OpenForms.OfType<ManageStyles>().Where(f => f.Visible).ToList())
                        {
                            var chosen = manage.Controls.Find("cbStyles", true).Single().Text;
                            // New on the first pass. Delete only once the new style is the chosen
                            // one. Otherwise no button.
                            var button = step == 0 ? "btnNewStyle" : step == 1 && chosen == name ? "btnDelete" : null;
                            // Step rises before the click so later ticks do not press the button
                            // again. BeginInvoke queues the click so this tick handler returns
                            // before the next dialog opens.
                            if (button != null) { step++; manage.BeginInvoke(new Action(((Button)manage.Controls.Find(button, true).Single()).PerformClick)); }
                            else if (step == 2 && chosen != name) manage.DialogResult = DialogResult.OK;
                        }
                    };
                    timer.Start();
                    // The timer keeps answering dialogs while this click is handled. Leaving the
                    // using block disposes it.
                    session.Module.Guarded(((ADXRibbonButton)session.FindControl("Manage Styles")).PerformClick);
                }

                // The task pane's own StyleService, the one the dialog changed.
                var service = ((PerfectIt.PerfectItTaskPane)session.TaskPane).StyleService;
                // With the second argument true, the deleted style is still listed, its name
                // followed by a colon. With false it is absent.
                Assert.Contains(service.GetAvailableStyles(StyleLocks.None, true, true), s => s.Name.StartsWith(name + ":"));
                Assert.DoesNotContain(service.GetAvailableStyles(StyleLocks.None, false, true), s => s.Name.StartsWith(name));
                // The ribbon's Current Style drop-down no longer offers it either.
                Assert.DoesNotContain(((ADXRibbonDropDown)session.FindControl("Current Style")).Items.Cast<ADXRibbonItem>(), i => i.Caption.StartsWith(name));
            }
            finally
            {
                // Runs even when an assertion fails, so the pane is disposed and the host shut
                // down.
                session.TaskPane?.Dispose();
                session.Shutdown();
            }
        }
    }
}
