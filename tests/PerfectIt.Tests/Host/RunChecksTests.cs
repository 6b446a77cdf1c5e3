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
using PerfectIt.Models;
using Xunit;

namespace PerfectIt.Tests.Host
{
    // A run started from the start page goes through the checks to the end, as a user steps through it in the pane.
    public class RunChecksTests
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // Faults of three checks: hyphenation (e-mail/email), numbers (5/five), an open bracket; two spaces and a space at a paragraph's end.
        private const string Faults =
            "Annual report\n" +
            "Members may send questions by e-mail to the secretary. Please email the committee.\n" +
            "We planted 5 trees and five  shrubs.\n" +
            "The garden (near the river is open. \n";

        // Runs the window messages and the dispatcher until done, at most a minute.
        internal static void Pump(Func<bool> done)
        {
            for (var i = 0; i < 600 && !done(); i++) { Application.DoEvents(); HostSession.PumpDispatcher(); Thread.Sleep(100); }
        }

        // The texts of the message boxes answered.
        private static readonly System.Collections.Generic.List<string> Boxes = new System.Collections.Generic.List<string>();

        // Starts the host on the faults, launches the pane and runs Start; message boxes the run shows (the many-skips alert) are answered.
        private static void Run(Action<PerfectItTaskPane, HostSession> steps, string text = Faults, Action<PerfectItTaskPane> before = null)
        {
            var document = Path.GetTempFileName();
            File.WriteAllText(document, text);
            var session = HostSession.Start(document, powerPoint: false);
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Boxes.Add((string)box.GetType().GetField("msgbox_text", Members).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
            };
            try
            {
                Assert.True(session.WaitForLoading(TimeSpan.FromMinutes(2)));
                ((ADXRibbonButton)session.FindControl("Launch PerfectIt")).PerformClick();
                HostSession.PumpDispatcher();
                var pane = (PerfectItTaskPane)session.TaskPane;
                before?.Invoke(pane);
                answer.Start();
                var start = (Task)typeof(PerfectItTaskPane).GetMethod("BigStartButtonClick", Members).Invoke(pane, null);
                Pump(() => start.IsCompleted);
                Assert.Equal(TaskStatus.RanToCompletion, start.Status);
                steps(pane, session);
            }
            finally
            {
                answer.Dispose();
                session.TaskPane?.Dispose();
                session.Shutdown();
                File.Delete(document);
            }
        }

        private static T Part<T>(object owner, string name) => (T)owner.GetType().GetField(name, Members).GetValue(owner);

        private static object Container(PerfectItTaskPane pane) => typeof(PerfectItTaskPane).GetProperty("TaskListContainer", Members).GetValue(pane);

        private static string Rows(ListBox list) => string.Join("|", list.Items.Cast<ErrorItem>().Select(r => r.BoldText + ":" + r.ShowText));

        // A row's button, as the list raises it: MoveMatch with the row's index and item, to its end.
        private static void PressRowButton(PerfectItTaskPane pane, ListBox list, int index)
        {
            var args = (EventArgs)Activator.CreateInstance(typeof(PerfectItTaskPane).Assembly.GetType("PerfectIt.Word.TaskPaneUI.ListBoxButtonEventArgs"));
            args.GetType().GetProperty("Index").SetValue(args, index);
            args.GetType().GetProperty("Item").SetValue(args, list.Items[index]);
            var go = (Task)typeof(PerfectItTaskPane).GetMethod("MoveMatch", Members).Invoke(pane, new object[] { list, args });
            Pump(() => go.IsCompleted);
        }

        // Start stops on hyphenation with the wait form gone; the bottom Skip button moves on to the numbers check, then to the
        // open bracket, each with its location listed and selected in Word; after the last the finalization tasks are listed, and
        // "two spaces to one" and "spaces at the ends of paragraphs" change the document and report their counts.
        [Fact]
        public void SkipStopsOnEachCheckThatFindsSomethingInTurnThenTheFinalizationTasks()
        {
            Run((pane, session) =>
            {
                var container = Container(pane);
                var main = Part<ListBox>(container, "MainMatchListbox");
                var skip = Part<Button>(container, "StartButton");
                var wait = (Form)typeof(PerfectItTaskPane).GetField("oWait", Members).GetValue(pane);
                string Selected() => ((dynamic)session.Application).Selection.Text;
                Assert.False(wait.Visible);

                var stops = new[] { (CheckName: "HyphenationWords", Found: "e-mail"), ("NumCharacters", "5"), ("OpenBrackets", "(near the river is") };
                foreach (var (checkName, found) in stops)
                {
                    Pump(() => pane.Model.CurrentCheck.ToString().EndsWith(checkName) && main.Items.Count > 0 && !wait.Visible);
                    Assert.EndsWith(checkName, pane.Model.CurrentCheck.ToString());
                    Assert.Equal(found, main.Items.Cast<ErrorItem>().First().BoldText);
                    Assert.Equal(found, Selected());
                    skip.PerformClick();
                }

                Pump(() => pane.Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks);
                Assert.Equal(TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks, pane.Model.CurrentCheck);
                Assert.False(skip.Visible);

                // The tasks "two spaces to one" and "spaces at the ends of paragraphs", by their rows' buttons: the document has
                // one space there and none at the paragraph's end, and each count is reported.
                var tasks = Part<ListBox>(container, "AdditionalTasksListbox");
                foreach (var (task, changed) in new[] { ("TwoSpacesToOne_Click", "five shrubs"), ("RemoveSpacesAtEndOfParagraphs_Click", "is open.\r") })
                {
                    var row = tasks.Items.Cast<ErrorItem>().Single(r => r.OnClick?.Method.Name == task);
                    Boxes.Clear();
                    PressRowButton(pane, tasks, tasks.Items.IndexOf(row));
                    Assert.Contains(changed, (string)((dynamic)session.Application).ActiveDocument.Range().Text);
                    Assert.Contains(Boxes, b => b.EndsWith("changed 1 location."));
                }
            });
        }

        // On hyphenation Option 2 lists the other form's locations ("email") and Option 1 the first form's again, neither marking
        // a row changed.
        [Fact]
        public void Option2ListsTheOtherFormsLocationsAndOption1TheFirstsWithoutMarkingRows()
        {
            Run((pane, session) =>
            {
                var container = Container(pane);
                var main = Part<ListBox>(container, "MainMatchListbox");
                var reverse = Part<ListBox>(container, "ReverseMatchListbox");
                var click = typeof(Control).GetMethod("OnClick", Members);

                click.Invoke(pane.FixContainer.AlternativeRadioButton, new object[] { EventArgs.Empty });
                Pump(() => reverse.Visible);
                Assert.True(reverse.Visible);
                Assert.False(main.Visible);
                Assert.Equal("email", reverse.Items.Cast<ErrorItem>().Single().BoldText);
                Assert.Equal("email", (string)((dynamic)session.Application).Selection.Text);

                click.Invoke(pane.FixContainer.PreferredRadioButton, new object[] { EventArgs.Empty });
                Pump(() => main.Visible);
                Assert.True(main.Visible);
                Assert.Equal("e-mail:…send questions by ", Rows(main));
                Assert.DoesNotContain("Changed", Rows(main) + Rows(reverse));
            });
        }

        // On hyphenation with two issues (e-mail/email, co-operate/cooperate) Next shows the second, and Back the first again:
        // its location listed and selected in Word.
        [Fact]
        public void BackAfterNextShowsTheFirstIssueAgainInTheListAndInWord()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var navigation = typeof(PerfectItTaskPane).GetProperty("ErrorNavigation", Members).GetValue(pane);
                var first = Rows(main);
                Part<Button>(navigation, "buttonNext").PerformClick();
                Pump(() => Rows(main) != first);
                Assert.NotEqual(first, Rows(main));
                Part<Button>(navigation, "buttonBack").PerformClick();
                Pump(() => Rows(main) == first);
                Assert.Equal(first, Rows(main));
                Assert.Equal("e-mail", (string)((dynamic)session.Application).Selection.Text);
            }, Faults + "We co-operate and cooperate.\n");
        }

        // The Checks menu's Select Check runs the check chosen there: its locations are listed.
        [Fact]
        public void SelectCheckRunsTheChosenCheck()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var top = typeof(PerfectItTaskPane).GetProperty("TopMenuPanel", Members).GetValue(pane);
                var menu = Part<ToolStripMenuItem>(top, "selectMenuItem");
                menu.DropDownItems.Cast<ToolStripItem>().First(x => x.Name.EndsWith("NumCharacters")).PerformClick();
                Pump(() => pane.Model.CurrentCheck.ToString().EndsWith("NumCharacters") && main.Items.Count > 0);
                Assert.EndsWith("NumCharacters", pane.Model.CurrentCheck.ToString());
                Assert.Equal("5", main.Items.Cast<ErrorItem>().First().BoldText);
            });
        }

        // Select Check chosen on the reports screen shows the check's results screen: its locations listed, Next (no longer
        // Exit), Repeat Check and Jump to Next Check usable.
        [Fact]
        public void SelectCheckFromTheReportsScreenShowsTheChecksResults()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var top = typeof(PerfectItTaskPane).GetProperty("TopMenuPanel", Members).GetValue(pane);
                var menu = Part<ToolStripMenuItem>(top, "selectMenuItem");
                menu.DropDownItems.Cast<ToolStripItem>().First(x => x.Name.EndsWith("Reports")).PerformClick();
                Pump(() => pane.Model.CurrentView == CurrentViews.Reports);
                Assert.Equal(CurrentViews.Reports, pane.Model.CurrentView);

                menu.DropDownItems.Cast<ToolStripItem>().First(x => x.Name.EndsWith("NumCharacters")).PerformClick();
                Pump(() => pane.Model.CurrentCheck.ToString().EndsWith("NumCharacters") && main.Items.Count > 0 && main.Visible);
                Assert.Equal("5", main.Items.Cast<ErrorItem>().First().BoldText);
                Assert.Equal(CurrentViews.CheckResults, pane.Model.CurrentView);
                var navigation = (Control)typeof(PerfectItTaskPane).GetProperty("ErrorNavigation", Members).GetValue(pane);
                Assert.True(navigation.Enabled);
                Assert.Equal("Next", Part<Button>(navigation, "buttonNext").Text);
                Assert.True(Part<ToolStripMenuItem>(top, "repeatCheckMenuItem").Enabled);
                Assert.True(Part<ToolStripMenuItem>(top, "jumpToNextCheckMenuItem").Enabled);
            });
        }

        // Fix on the numbers check's row changes the "5" of "planted 5 roses", not the end of "2005" before it.
        [Fact]
        public void FixOnTheNumbersCheckLeavesTheYearAsItIs()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var top = typeof(PerfectItTaskPane).GetProperty("TopMenuPanel", Members).GetValue(pane);
                Part<ToolStripMenuItem>(top, "selectMenuItem").DropDownItems.Cast<ToolStripItem>().First(x => x.Name.EndsWith("NumCharacters")).PerformClick();
                Pump(() => pane.Model.CurrentCheck.ToString().EndsWith("NumCharacters") && main.Items.Count > 0);
                PressRowButton(pane, main, 0);
                Assert.Contains("In 2005 we planted five roses", (string)((dynamic)session.Application).ActiveDocument.Range().Text);
            }, "Annual report\nIn 2005 we planted 5 roses and five tulips.\n");
        }

        // Select Check's compound words on a compass pair written with an en dash and with a hyphen: the en dash form is listed
        // and selected in Word, the hyphen form is the other option's location.
        [Fact]
        public void CompoundWordsListsBothFormsOfACompassPair()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var top = typeof(PerfectItTaskPane).GetProperty("TopMenuPanel", Members).GetValue(pane);
                var menu = Part<ToolStripMenuItem>(top, "selectMenuItem");
                menu.DropDownItems.Cast<ToolStripItem>().First(x => x.Name.EndsWith("CompoundWords")).PerformClick();
                Pump(() => pane.Model.CurrentCheck.ToString().EndsWith("CompoundWords") && main.Items.Count > 0 && Rows(main).StartsWith("east"));
                Assert.Equal("east\u2013west", main.Items.Cast<ErrorItem>().Single().BoldText);
                Assert.Equal("east-west", Part<ListBox>(Container(pane), "ReverseMatchListbox").Items.Cast<ErrorItem>().Single().BoldText);
                Assert.Equal("east\u2013west", (string)((dynamic)session.Application).Selection.Text);
            }, Faults + "The east-west road is long.\nThe east\u2013west line is short.\n");
        }

        // Select Check's abbreviation used before its definition lists the use before the definition, selected in Word, then the
        // definition; the rows' buttons move the definition to the use.
        [Fact]
        public void AbbreviationUsedBeforeItsDefinitionListsTheEarlyUse()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var top = typeof(PerfectItTaskPane).GetProperty("TopMenuPanel", Members).GetValue(pane);
                var menu = Part<ToolStripMenuItem>(top, "selectMenuItem");
                menu.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.OfType<ToolStripMenuItem>()).First(x => x.Name.EndsWith("AbbrevUsedBeforeDefinition")).PerformClick();
                Pump(() => pane.Model.CurrentCheck.ToString().EndsWith("AbbrevUsedBeforeDefinition") && main.Items.Count > 0);
                Assert.Equal("WHO", main.Items.Cast<ErrorItem>().First().BoldText);
                var selection = ((dynamic)session.Application).Selection;
                Assert.Equal("WHO", (string)selection.Text);
                Assert.True((int)selection.Start < ((string)((dynamic)session.Application).ActiveDocument.Range().Text).IndexOf("World Health"));

                // The rows' buttons fix it: the use takes the definition (in the style's order, the first commit's
                // separators) and the definition, listed last, becomes the abbreviation.
                for (var i = 0; i < main.Items.Count; i++)
                    PressRowButton(pane, main, i);
                string text = ((dynamic)session.Application).ActiveDocument.Range().Text;
                Assert.Contains("The WHO<separator>World Health Organization<terminator> sent advice.\rThe WHO met in March.", text);
            }, Faults + "The WHO sent advice.\nThe World Health Organization (WHO) met in March.\nThe WHO met again.\n");
        }

        // Start on an abbreviation written "NASA" and "Nasa" stops on abbreviation in two forms, the two forms its options and
        // the "Nasa" lines its rows; a row's button writes that line's "Nasa" as "NASA".
        [Fact]
        public void StartStopsOnAnAbbreviationInTwoFormsAndFixWritesTheOtherForm()
        {
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                Pump(() => main.Items.Count > 0);
                Assert.EndsWith("AbbrevInTwoForms", pane.Model.CurrentCheck.ToString());
                Assert.Equal("NASA/Nasa", pane.FixContainer.PreferredRadioButton.Text + "/" + pane.FixContainer.AlternativeRadioButton.Text);
                Assert.Equal("Nasa:|Nasa:", Rows(main));
                PressRowButton(pane, main, 0);
                Assert.Contains("NASA replied in May.\rA second note came from NASA in June.\rNasa will", (string)((dynamic)session.Application).ActiveDocument.Range().Text);
            }, "NASA sent a letter to the club.\nThe club wrote back to NASA about the roses.\nNasa replied in May.\n" +
               "A second note came from NASA in June.\nNasa will visit in July.\n");
        }

        // Start stops on a spelling variant (the first commit's word lists are not shipped: the style's always-find row under
        // the international spelling check names it), a phrase capitalised two ways, an abbreviation without a definition and
        // a list whose items end unlike the rest (the check takes the full stop: "Gloves;" and "Seeds" are listed), each with
        // its locations listed.
        [Fact]
        public void StartStopsOnTheSpellingVariantTheCapitalisedPhraseTheUndefinedAbbreviationAndTheList()
        {
            var house = TorvoTor.PerfectIt.DataTypes.Styles.StyleId.New("Run " + Guid.NewGuid().ToString("N"), 1m);
            var stops = new System.Collections.Generic.List<string>();
            Run((pane, session) =>
            {
                var main = Part<ListBox>(Container(pane), "MainMatchListbox");
                var wait = (Form)typeof(PerfectItTaskPane).GetField("oWait", Members).GetValue(pane);
                try
                {
                    while (pane.Model.CurrentCheck != TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks && stops.Count < 10)
                    {
                        Pump(() => (main.Items.Count > 0 && !wait.Visible) || pane.Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AdditionalTasks);
                        if (main.Items.Count > 0) stops.Add(pane.Model.CurrentCheck + "=" + Rows(main));
                        Part<Button>(Container(pane), "StartButton").PerformClick();
                    }
                }
                finally { pane.StyleService.ProcessCommand(new TorvoTor.PerfectIt.DataTypes.Styles.Commands.DeleteStyleCommand(house)); }
                Assert.Contains(stops, x => x.Contains("IntlSpelling=colour:"));
                Assert.Contains(stops, x => x.Contains("CapOfPhrases=Annual General Meeting:"));
                Assert.Contains(stops, x => x.Contains("AbbrevWithoutDefinitions=") && x.Contains("NATO"));
                Assert.Contains(stops, x => x.EndsWith("BulletPuncWithinAList=Gloves;:|Seeds:"));
            }, "Annual report\nThe members held the Annual General Meeting in the hall.\nMembers voted at the annual general meeting last year.\n" +
               "The colour of the roses was red. The color of the tulips was yellow.\nNATO sent a letter.\n" +
               "Take these to the garden:\n\u2022 Gloves;\n\u2022 Water.\n\u2022 Seeds\nThe garden opens at noon.\n", pane =>
            {
                pane.StyleService.ProcessCommand(TorvoTor.PerfectIt.DataTypes.Styles.Commands.CreateStyleCommand.New(house, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition.Empty.With(Id: house)));
                new TorvoTor.PerfectIt.StyleSheetEditor.Services.AlwaysFindService(pane.StyleService).AddOrUpdate(house, TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.IntlSpelling.Id,
                    TorvoTor.PerfectIt.DataTypes.Styles.SearchTerm.New("colour"), LanguageExt.Prelude.Some(TorvoTor.PerfectIt.DataTypes.Styles.ReplaceTerm.New("color")), false);
                pane.Model.CurrentStyle = house;
            });
        }
    }
}
