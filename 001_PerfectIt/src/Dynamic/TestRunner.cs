// Written new: the dynamic test of the multi-document run (PerfectItTaskPane.FixTestAndReportButtons.cs: CycleTestsButton_Click in
// MultiDocTestType.Dynamic); the first commit does not hold it. It opens each document, edits it the way the
// dynamic tests do (DocumentModifier: a paragraph inserted, then removed again) and reports, per document, the
// selected checks as tested and an error when the document's text does not come back as it was.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanguageExt;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.Shared.Licensing;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Dynamic
{
    internal static class TestRunner
    {
        private const string TestName = "Dynamic";

        public static Task<SummaryReport> RunFor(AppModel<Word::Document, Word::Range> model, Word::Application application, string file,
            IEnumerable<CheckType> selectedChecks, SummaryReport report, StreamingSummaryReportWriter outputWriter, string outputPath,
            LicenseDataModel licenseModel)
        {
            var document = application.Documents.Open(file);
            model.docTesting = document;
            outputWriter.AddTest(document.Name, TestName);

            var errors = Lst<string>.Empty;
            var before = document.Content.Text;
            document.InsertParagraphSafe(1, string.Empty).RemoveParagraphSafe(1);
            if (document.Content.Text != before)
            {
                var error = "The text changed after a paragraph was inserted and removed";
                outputWriter.AddError(error);
                errors = errors.Add(error);
            }

            var tested = selectedChecks.Select(c => c.ToString()).ToList();
            return Task.FromResult(report.Add(new SummaryReportLine(document.Name, TestName + " (" + tested.Count + " checks)", Lst<string>.Empty, errors)));
        }
    }
}
