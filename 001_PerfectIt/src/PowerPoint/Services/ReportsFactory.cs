/*
 * Produces report text for the PowerPoint add-in. For a changes report, it uses the model's main
 * and reverse report data together with the checks run. For a table of abbreviations, it uses the
 * acronym list built from the model and style results. A blank presentation shows a message box
 * and gives an empty string. Any other report type also gives an empty string.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Reports;
using ReportType = TorvoTor.PerfectIt.DataTypes.Reports.ReportType;
using TorvoTor.PerfectIt.DataTypes.Styles;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.PowerPoint.Reports;
using PerfectIt.Properties;
using PerfectIt.Shared.Reports;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using System.Windows;

namespace PerfectIt.PowerPoint.Services
{
    public static class ReportsFactory
    {
        #region Methods

        public static string GenerateReport(ReportType report, AppModel appModel, StyleId currentStyle = null, StyleResults styleResults = null)
        {
            // The blank-presentation check applies only when PresentationTesting is set; otherwise
            // report generation goes ahead.
            if (appModel.PresentationTesting != null)
            {
                if (appModel.PresentationTesting.IsBlankPresentation())
                {
                    MessageBox.Show(StringResource.blank_presentation);
                    return string.Empty;
                }
            }

            // The { } patterns never match null, so a null report type falls through to the
            // discard arm and returns an empty string.
            return report switch
            {
                { } changesReport when changesReport.IsChangesReport() => ChangesReportService.GenerateReport(appModel.MainReportData, appModel.ReverseReportData, appModel.ChecksRun, currentStyle),
                { } acronymsReport when acronymsReport.IsTableOfAcronymsReport() => TableOfAcronymsGenerator.GenerateTableOfAcronymsReport(ReportTypes.TableOfAbbreviations,
                                                                                                         TableOfAcronymsGenerator.GetAcronymList(appModel, styleResults)),
                _ => string.Empty,
            };
        }

        /// <summary>
        /// Extension helpers that compare against the ReportTypes values and serve as guards in the
        /// switch above.
        /// </summary>
        private static bool IsChangesReport(this ReportType reportType) => reportType == ReportTypes.ChangesReport;

        private static bool IsTableOfAcronymsReport(this ReportType reportType) => reportType == ReportTypes.TableOfAbbreviations;
        #endregion Methods
    }
}
