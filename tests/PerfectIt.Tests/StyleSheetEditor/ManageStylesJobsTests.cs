using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LanguageExt;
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
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using TorvoTor.PerfectIt.StyleSheetEditor;
using Xunit;

namespace PerfectIt.Tests.StyleSheetEditor
{
    // J15: the ManageStyles form's own buttons create, delete, export and import styles in a SQLite style service.
    public class ManageStylesJobsTests
    {
        // Answers the dialogs the form opens, in order, from a timer that keeps ticking in their modal loops, each once it has
        // been up for half a second (Mono's file dialog fills its list from a thread that fails if the dialog is gone);
        // a dialog not expected is closed and recorded.
        static List<string> Answer(Form owner, Queue<Action<Form>> answers)
        {
            var unexpected = new List<string>();
            var shown = new Dictionary<Form, DateTime>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var gone in shown.Keys.Where(f => !f.Visible).ToList()) shown.Remove(gone); // a prompt shown again is answered again
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Visible && f.Modal);
                if (dialog == null) return;
                if (!shown.ContainsKey(dialog)) shown[dialog] = DateTime.Now;
                if (shown[dialog] == DateTime.MinValue || DateTime.Now - shown[dialog] < TimeSpan.FromMilliseconds(500)) return;
                shown[dialog] = DateTime.MinValue;
                if (answers.Count > 0) answers.Dequeue()(dialog);
                else { unexpected.Add(dialog.Text + ": " + string.Join(" ", Texts(dialog))); dialog.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            owner.Disposed += (s, e) => timer.Dispose();
            return unexpected;
        }

        static IEnumerable<string> Texts(Control c) => new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)).Where(t => t != "");

        static IEnumerable<T> All<T>(Control c) => c.Controls.OfType<T>().Concat(c.Controls.Cast<Control>().SelectMany(All<T>));

        // Types the text into the dialog's text box (or file name box) and presses its accepting button.
        static Action<Form> Type(string text) => f =>
        {
            All<Control>(f).First(c => c is TextBox || c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = text;
            All<Button>(f).First(b => new[] { "OK", "&OK", "&Open", "&Save", "Open", "Save" }.Contains(b.Text)).PerformClick();
        };

        static Action<Form> Press(DialogResult result) => f => f.DialogResult = result;

        static readonly StyleId House = StyleId.New("House", 1m);

        // Opens ManageStyles on a SQLite style service holding "House", with PerfectIt 5 style files (a stand-in schema) in dir,
        // and answers its dialogs from the queue.
        static ManageStyles Open(out string dir, out StyleService service, out Queue<Action<Form>> answers, out List<string> unexpected)
        {
            dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, "StyleSchemas"));
            File.WriteAllText(Path.Combine(dir, "StyleSchemas", "PerfectIt5Style.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='style'><xs:complexType><xs:sequence>" +
                "<xs:any processContents='skip' minOccurs='0' maxOccurs='unbounded'/></xs:sequence><xs:anyAttribute processContents='skip'/></xs:complexType></xs:element></xs:schema>");
            service = new StyleService(new StyleEventSqlLiteRepository(Path.Combine(dir, "styles.db")), StyleCache.Empty);
            Assert.True(service.ProcessCommand(CreateStyleCommand.New(House, StyleDefinition.Empty.With(Id: House))).IsRight);
            var pi5 = new PerfectIt5StyleSerializer(dir, Lst<Func<StyleDefinition, Either<TorvoTor.DataTypes.Failure, StyleDefinition>>>.Empty);
            var files = new StyleImportExportService(new IStyleSerializer[] { pi5 }, pi5, Lst<StyleImportExportService.StyleTransform>.Empty);
            var form = new ManageStyles(AppName.New("PerfectIt"), service, new MemoryLoggerService(), WordFeaturesService.New(Features.Empty),
                StyleLocks.None, () => { }, CheckTypes.PreferredSpelling, House, House, () => false, _ => { }, files, files,
                Lst<StyleCombiner.Combiner>.Empty, () => Task.CompletedTask, _ => { }, () => { }, (s, a) => a(), false);
            answers = new Queue<Action<Form>>();
            unexpected = Answer(form, answers);
            form.Show();
            return form;
        }

        static void Click(Form form, string button) => ((Button)form.Controls.Find(button, true).Single()).PerformClick();

        static bool Held(StyleService service, string name) => service.GetAvailableStyles().Exists(s => s.Name == name);

        [Fact]
        public void NewDeleteExportAndImportGoThroughTheFormsButtonsToTheStyleService()
        {
            using (var form = Open(out var dir, out var service, out var answers, out var unexpected))
            {
                // New: the dialog is based on House; the name typed becomes a new style, now the current one.
                answers.Enqueue(Type("Journal"));
                Click(form, "btnNewStyle");
                Assert.True(Held(service, "Journal"));

                // Export it: "services only?" No, then the save dialog.
                answers.Enqueue(Press(DialogResult.No));
                answers.Enqueue(Type(Path.Combine(dir, "journal.pfs")));
                Click(form, "btnExport");
                var written = Directory.GetFiles(dir, "journal.*").Single();

                // Delete it after the confirmation; the service no longer lists it.
                answers.Enqueue(Press(DialogResult.Yes));
                Click(form, "btnDelete");
                Assert.False(Held(service, "Journal"));

                // Import the exported file under the name typed in the prompt.
                answers.Enqueue(Type(written));
                answers.Enqueue(Type("Imported"));
                Click(form, "btnImport");
                Assert.True(Held(service, "Imported"));
                Assert.Equal("Imported", ((ComboBox)form.Controls.Find("cbStyles", true).Single()).Text);

                Assert.Empty(unexpected);
                Assert.False(form.HitError);
            }
        }

        [Fact]
        public void ATakenNameIsRefusedWithAMessageAndTheImportPromptAsksAgain()
        {
            using (var form = Open(out var dir, out var service, out var answers, out var unexpected))
            {
                // New under a name taken but for case: a message, and no style made.
                answers.Enqueue(Type("HOUSE"));
                answers.Enqueue(Press(DialogResult.OK));
                Click(form, "btnNewStyle");
                Assert.Single(service.GetAvailableStyles());

                answers.Enqueue(Press(DialogResult.No));
                answers.Enqueue(Type(Path.Combine(dir, "house.pfs")));
                Click(form, "btnExport");

                // Import under the taken name: a message, then the prompt again for another name.
                answers.Enqueue(Type(Directory.GetFiles(dir, "house.*").Single()));
                answers.Enqueue(Type("House"));
                answers.Enqueue(Press(DialogResult.OK));
                answers.Enqueue(Type("Copy"));
                Click(form, "btnImport");
                Assert.True(Held(service, "Copy"));
                Assert.Empty(unexpected);
            }
        }
    }
}
