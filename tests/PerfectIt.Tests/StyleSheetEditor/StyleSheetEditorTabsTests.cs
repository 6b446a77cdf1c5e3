/*
 * Opens the real editor form on a style in a temp SQLite event store, sets grid cells, combo boxes
 * and buttons as a user would, and reads the style back from the StyleService to see each edit
 * saved. Open builds the form with only the given checks in its feature set and shows it, so
 * controls and bindings are live; Find and Row reach controls by name and data rows through a
 * grid's DataTable. Several tests reopen the same database file with a new StyleService and a
 * second editor, which proves the change reached the file and is shown again.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanguageExt;
using PerfectIt.Word.Configuration;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.FeaturePacks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using Xunit;
using static LanguageExt.Prelude;
using Editor = TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor;

namespace PerfectIt.Tests.StyleSheetEditor
{
    // What is typed in the running style sheet editor's tabs (under Xvfb) lands in the style held by 012's StyleService over SQLite.
    public class StyleSheetEditorTabsTests
    {
        static readonly StyleId House = StyleId.New("House", 1m);

        static StyleService Store(StyleDefinition style, string file = null)
        {
            // Passing a file lets a test reopen the same database later; without one, a fresh
            // GUID-named file is used.
            var service = new StyleService(new StyleEventSqlLiteRepository(file ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")), StyleCache.Empty);
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(style.Id, style)).IsRight);
            return service;
        }

        static Editor Open(StyleService service, EditorMode mode, params CheckType[] checks)
        {
            // The feature set holds only the passed checks; House is given for both style id
            // arguments, and the two callbacks do nothing or return false.
            var form = new Editor(AppName.New("PerfectIt"), service, new MemoryLoggerService(), WordFeaturesService.New(Features.Empty.With(Checks: toList(checks))),
                Lst<StyleCombiner.Combiner>.Empty, () => { }, House, House, mode, () => false, _ => { });
            // Show creates the window handles and raises Load, so data binding fills the grids
            // before the test touches them.
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested controls too; Single makes a missing or duplicated name fail the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Casts the grid's DataSource to a DataTable and returns the one row matching the
        /// predicate; zero or several matches throw.
        /// </summary>
        static DataRow Row(Form form, string grid, Func<DataRow, bool> which) =>
            ((DataTable)Find<DataGridView>(form, grid).DataSource).Rows.Cast<DataRow>().Single(which);

        /// <summary>
        /// The same flattening of a check's choice groups, always on House.
        /// </summary>
        static Lst<StyleChoice> Choices(StyleService service, CheckId check) =>
            service.GetStyle(House).Bind(s => s.Rules.Find(check)).Map(r => r.Choices.Values.SelectMany(c => c).Freeze()).IfNone(Lst<StyleChoice>.Empty);

        [Fact]
        public void RulesAddedInTheAlwaysFindAndNeverFindTabsAreSavedUnderTheChosenCheckKeptAndRemoved()
        {
            // The file is named here so the second half can open it again.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var service = Store(StyleDefinition.Empty.With(Id: House), file);
            using (var form = Open(service, EditorMode.styleFindReplace, CheckTypes.HyphenationWords, CheckTypes.PreferredSpelling))
            {
                // Index 1 picks the second listed check, which the asserts show is
                // PreferredSpelling.
                Find<ComboBox>(form, "cboAlwaysFindFilter").SelectedIndex = 1;
                // The search box is a composite control; the text goes to its single inner
                // TextBox.
                Find<Control>(form, "txtAlwaysFindSearch").Controls.OfType<TextBox>().Single().Text = "grey";
                Find<Button>(form, "cmdAlwaysFindNew").PerformClick();
                // Setting ReplaceWith on the new grey row's data row is the edit that must reach
                // the store.
                Row(form, "gridAlwaysFind", r => "grey".Equals(r["SearchFor"]))["ReplaceWith"] = "gray";

                Find<TabControl>(form, "tbsAreas").SelectedTab = Find<TabPage>(form, "tabNeverFind");
                // New on the never-find tab adds a row with an empty search term, which is then
                // filled in.
                Find<Button>(form, "cmdNeverFindNew").PerformClick();
                Row(form, "gridNeverFind", r => "".Equals(r["SearchFor"]))["SearchFor"] = "judgement";

                // grey to gray is saved as a non-ignored choice under PreferredSpelling, judgement
                // as an ignored choice under HyphenationWords.
                Assert.Contains(Choices(service, CheckTypes.PreferredSpelling.Id), c => !c.Ignore && c.SearchTerms.Contains(SearchTerm.New("grey")) && c.ReplaceTerms.Contains(ReplaceTerm.New("gray")));
                Assert.Contains(Choices(service, CheckTypes.HyphenationWords.Id), c => c.Ignore && c.SearchTerms.Contains(SearchTerm.New("judgement")));
                Assert.False(form.HitError);
            }
            // A new service over the same file, with an empty cache, sees only what was written to
            // the file.
            var again = new StyleService(new StyleEventSqlLiteRepository(file), StyleCache.Empty);
            using (var form = Open(again, EditorMode.styleFindReplace, CheckTypes.HyphenationWords, CheckTypes.PreferredSpelling))
            {
                // Edited in the never-find grid, ended by Enter (the grid moves on to its new row), the grid shows what the style holds.
                var neverFind = Find<DataGridView>(form, "gridNeverFind");
                Find<TabControl>(form, "tbsAreas").SelectedTab = Find<TabPage>(form, "tabNeverFind");
                // Positions on the stored judgement cell before opening its editor.
                neverFind.CurrentCell = neverFind.Rows.Cast<DataGridViewRow>().Single(r => "judgement".Equals(r.Cells["SearchFor"].Value)).Cells["SearchFor"];
                neverFind.BeginEdit(true);
                neverFind.EditingControl.Text = "judgment";
                // ProcessDialogKey is not public, so reflection presses Enter the way the grid
                // handles it from the keyboard, committing the edit.
                typeof(DataGridView).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(neverFind, new object[] { Keys.Enter });
                // Lets queued messages run so the grid finishes the commit before the rows are
                // read.
                Application.DoEvents();
                // New rows are skipped; the one stored term must now read judgment, with no extra
                // row added.
                Assert.Equal(new[] { "judgment" }, neverFind.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["SearchFor"].Value));
                Assert.Contains(Choices(again, CheckTypes.HyphenationWords.Id), c => c.Ignore && c.SearchTerms.Contains(SearchTerm.New("judgment")));
                Find<TabControl>(form, "tbsAreas").SelectedTab = Find<TabPage>(form, "tabAlwaysFind");
                var grid = Find<DataGridView>(form, "gridAlwaysFind");
                // Selects the grey and gray row so Remove acts on it.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "grey".Equals(r.Cells["SearchFor"].Value) && "gray".Equals(r.Cells["ReplaceWith"].Value)).Cells["SearchFor"];
                Find<Button>(form, "cmdAlwaysFindRemove").PerformClick();
                Assert.DoesNotContain(Choices(again, CheckTypes.PreferredSpelling.Id), c => c.SearchTerms.Contains(SearchTerm.New("grey")));
            }
        }

        [Fact]
        public void PreferenceChangedInTheSettingsTabIsSaved()
        {
            var check = CheckTypes.CapOfHeadings;
            // The first option type of the check; its preferences 0 and 1 are the old and new
            // values.
            var optionType = check.Options.Head();
            var id = StyleUniqueId.New();
            var option = StyleOption.New(optionType.Key, optionType.Preferences[0].Value.Key, ExceptTerms.Empty, StyleInstructions.Empty,
                StyleAnnotations.Empty, false, DetailedExplanation.Empty, id);
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var service = Store(StyleDefinition.Empty.With(Id: House, Rules: Map((check.Id, StyleRules.Empty.With(Options: List(option))))), file);
            // A row of a check the style holds no rule for (one the editor's transforms show, as on a new style).
            Func<DataRow, bool> shownOnly = r => CheckTypes.AbbrevInTwoForms.Id.Value.Equals($"{r["TestNumber"]}") && "AbbrevWithoutDefinitionsInTables".Equals(r["StyleRuleDescription"]);

            using (var form = Open(service, EditorMode.styleSettings))
            {
                // Writes the second preference's raw key value into the row of the stored option,
                // found by UniqueId.
                Row(form, "settingsGrid", r => id.Equals(r["UniqueId"]))["StyleRulePreferenceId"] = optionType.Preferences[1].Value.Key.Value;
                // A value set on a row with no rule behind it must still be stored, which the
                // reopened editor checks.
                Row(form, "settingsGrid", shownOnly)["StyleRulePreferenceId"] = 1;

                Assert.Equal(optionType.Preferences[1].Value.Key,
                    service.GetStyle(House).Bind(s => s.Rules.Find(check.Id)).Bind(r => r.Options.Find(o => o.UniqueId == id)).Map(o => o.Value).IfNone(default(CheckPreferenceTypeKey)));
            }
            // A fresh service over the same file must show 1 in that row, so the edit was written.
            using (var form = Open(new StyleService(new StyleEventSqlLiteRepository(file), StyleCache.Empty), EditorMode.styleSettings))
                Assert.Equal(1, Convert.ToInt32(Row(form, "settingsGrid", shownOnly)["StyleRulePreferenceId"]));
        }

        [Fact]
        public void CheckTurnedOffInTheChecksToIncludeTabIsSaved()
        {
            var check = CheckTypes.PreferredSpelling;
            // The last include preference is the one used here to turn the check off.
            var turnOff = check.IncludeCheckPreferences.Last();
            var service = Store(StyleDefinition.Empty.With(Id: House));

            using (var form = Open(service, EditorMode.styleChecksToInclude, check))
            {
                // The TestSelected cell holds the preference's display text, not its key.
                Row(form, "gridChecksInclude", r => r["TestNumber"].ToString() == check.Id.Value)["TestSelected"] = turnOff.Value.Value;

                // The choice is stored as a fine-tuning entry whose value is the preference key's
                // text.
                Assert.Contains(service.GetStyle(House).Bind(s => s.Rules.Find(check.Id)).Map(r => r.FineTuning).IfNone(Lst<StyleFineTuning>.Empty),
                    f => f.Value.Value == turnOff.Key.ToString());
                Assert.True(form.IsChecksToIncludeChanged);
            }
            // A second editor on the same service shows the saved preference in the row.
            using (var form = Open(service, EditorMode.styleChecksToInclude, check))
                Assert.Equal(turnOff.Value.Value, Row(form, "gridChecksInclude", r => r["TestNumber"].ToString() == check.Id.Value)["TestSelected"]);
            // The run's checks (the pane's start reads them so) leave it out.
            Assert.DoesNotContain(check, TorvoTor.PerfectIt.Styles.Helpers.ChecksToIncludeHelper.GetChecksToIncludeFromStyle(service, House, CheckTypes.All));
        }

        [Fact]
        public void CheckTurnedOffByChoosingItsIncludePreferenceIsSavedAndSelectAllKeepsToTheListedChecks()
        {
            CheckType check = CheckTypes.PreferredSpelling, other = CheckTypes.HyphenationWords;
            var turnOff = check.IncludeCheckPreferences.Last();
            var service = Store(StyleDefinition.Empty.With(Id: House));

            using (var form = Open(service, EditorMode.styleChecksToInclude, check, other))
            {
                var grid = Find<DataGridView>(form, "gridChecksInclude");
                // Taken as a combo-box cell so its drop-down items can be compared.
                var cell = (DataGridViewComboBoxCell)grid.Rows.Cast<DataGridViewRow>().Single(r => $"{r.Cells["TestNumber"].Value}" == check.Id.Value).Cells["TestSelected"];
                // The drop-down offers exactly the check's include preference texts, in order.
                Assert.Equal(check.IncludeCheckPreferences.Map(p => p.Value.Value), cell.Items.Cast<string>());
                grid.CurrentCell = cell;
                // Goes through the combo editing control and EndEdit, the user's path, instead of
                // writing the data row directly.
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = turnOff.Value.Value;
                grid.EndEdit();
                Assert.Contains(service.GetStyle(House).Bind(s => s.Rules.Find(check.Id)).Map(r => r.FineTuning).IfNone(Lst<StyleFineTuning>.Empty),
                    f => f.Value.Value == turnOff.Key.ToString());

                // Narrowed to the other check, Select all includes that check only.
                Find<ComboBox>(form, "cboStyleSheetChecksToInclude").SelectedValue = other.Id.Value;
                // Select all runs while only the other check is listed.
                Find<Button>(form, "cmdChecksSelectAll").PerformClick();
                // The first check's turned-off value survives Select all.
                Assert.Equal(turnOff.Value.Value, Row(form, "gridChecksInclude", r => r["TestNumber"].ToString() == check.Id.Value)["TestSelected"]);
            }
        }

        [Fact]
        public void IncludeCellOfTheListNarrowedToACheckDropsDownTheChecksPreferences()
        {
            CheckType check = CheckTypes.PreferredSpelling, other = CheckTypes.HyphenationWords;
            using (var form = Open(Store(StyleDefinition.Empty.With(Id: House)), EditorMode.styleChecksToInclude, check, other))
            {
                // Narrowing remakes the grid's rows; the user then opens the check's include cell.
                var grid = Find<DataGridView>(form, "gridChecksInclude");
                // SelectedValue takes the check id text to narrow the list.
                Find<ComboBox>(form, "cboStyleSheetChecksToInclude").SelectedValue = check.Id.Value;
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => $"{r.Cells["TestNumber"].Value}" == check.Id.Value).Cells["TestSelected"];
                // BeginEdit creates the combo editing control whose items are compared.
                grid.BeginEdit(true);
                Assert.Equal(check.IncludeCheckPreferences.Map(p => p.Value.Value), ((ComboBox)grid.EditingControl).Items.Cast<string>());
            }
        }

        [Fact]
        public void SectionTickedInTheSectionsToSkipTabIsSavedAsItsReadersExpect()
        {
            var service = Store(StyleDefinition.Empty.With(Id: House));

            using (var form = Open(service, EditorMode.styleLocationsToSkip))
            {
                // Rows are picked by Section name; footnotes start with Skip ticked.
                var footnotes = Row(form, "gridSectionToSkip", r => "_checkFootnotes".Equals(r["Section"]));
                Assert.True((bool)footnotes["Skip"]);
                footnotes["Skip"] = false;
                Row(form, "gridSectionToSkip", r => "_ignoreTables".Equals(r["Section"]))["Skip"] = true;

                // A missing style gives an empty settings list, so both asserts fail.
                var settings = service.GetStyle(House).Map(s => s.GlobalSettings).IfNone(Lst<StyleGlobalSetting>.Empty);
                // After the two edits, GetIgnoreFootnotes reads false and GetIgnoreTables reads
                // true from the saved global settings.
                Assert.False(settings.GetIgnoreFootnotes());
                Assert.True(settings.GetIgnoreTables());
            }
        }
    }
}
