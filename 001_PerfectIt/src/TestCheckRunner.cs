/*
 * Runs one check against a Word document outside the interactive flow: it builds a fresh TestData,
 * loads the document text into the supplied GatherData, and hands both to the shared check runner
 * with callbacks that do nothing. On success, the runner's four-part result is reshaped into
 * cleanup data, updated gather data and test data, and a failure passes through unchanged.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using PerfectIt.MultiDoc;
using System.Threading.Tasks;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt
{
    internal static class TestCheckRunner
    {
        public static async Task<Either<Failure, (GatherData cleanupData, GatherData gatherData, TestData testData)>> RunCheck(
    TorvoTor.PerfectIt.Interop.Word.Document document,
    CheckType check,
    GatherData gatherData,
    SectionsData sectionsData,
    GatherInfo gather,
    PerfectIt.Shared.Licensing.LicenseDataModel license)
        {
            var testData = new TestData();

            testData.TestType = check;
            testData.CheckRunType = CheckRunTypes.SingleFile;
            testData.inAspose = true;
            testData.arrTestsPassed = new bool[59];
            testData.cycleAllTests = false;

            // The full document text is written onto the caller's gatherData, so that object is
            // changed before the check runs.
            gatherData.DocumentText = document.Range().Text;
            testData.docTextForRegex = gatherData.DocumentText.Replace("\r\u0007", "\r");

            return await PerfectIt.Word.Services.CheckRunnerService.RunCheckImpl(
                error => error,
                text => { },
                (count, topValue, proportionOfBar, countDirect) => { },
                PerfectIt.Word.Configuration.SingletonServices.Logger,
                PerfectIt.Word.Configuration.SingletonServices.SpellingService,
                gather,
                gatherData,
                sectionsData,
                testData,
                StyleDefinition.Empty,
                document,
                document.Range(),
                16,
                false,
                new MultiDocSettingsModel(),
                data => { },
                license,
                false
            ).MapAsync(checkResult =>
            {
                // The runner's second element is discarded, and the tuple is reordered so gather
                // data comes before test data.
                var (cleanupData, _, checkedTestData, checkedGatherData) = checkResult;
                return (cleanupData, checkedGatherData, checkedTestData);
            });
        }

    }
}
