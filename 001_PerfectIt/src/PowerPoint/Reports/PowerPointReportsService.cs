/*
 * Builds the table of abbreviations for the current presentation and displays it, as an extension
 * on AppModel. It resolves the user's current style and takes that style's results for the
 * abbreviations-without-definitions check. It passes those results to the report factory. The
 * outcome is a message box, a report window, or nothing.
 */
using TorvoTor.Licensing.Core;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Services;
using PerfectIt.PowerPoint.Vsto;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using PerfectIt.Properties;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace PerfectIt.PowerPoint.Reports
{
    public static class PowerPointReportsService
    {
        public static void LoadTableOfAcronyms(this AppModel appModel)
        {
            // A missing style falls back to an empty definition, and missing check results fall
            // back to a new StyleResults, so report generation always runs.
            var styleDefinition = SingletonServices.StyleService
                .GetStyle(SingletonServices.UserPreferencesService.CurrentStyle).IfNone(StyleDefinition.Empty);

            var styleResults = styleDefinition
                .GetStyleResultsForCheck(CheckTypes.AbbrevWithoutDefinitions)
                .IfNone(new StyleResults());

            var tableOfAcronyms = ReportsFactory.GenerateReport(
                                                        ReportTypes.TableOfAbbreviations,
                                                        appModel, null, styleResults);

            // The "none found" message appears only for an empty report on a presentation under
            // test that is not blank. An empty report with no presentation, or with a blank one,
            // shows nothing.
            if (tableOfAcronyms.IsEmpty() && appModel.PresentationTesting != null && !VstoHelpers.IsBlankPresentation(appModel.PresentationTesting))
            {
                MessageBox.Show(StringResource.no_abbreviations_were_found);
            }
            else if (tableOfAcronyms.IsNotEmpty())
            {
                // The report window is titled with the localized table-of-abbreviations string.
                ReportDisplay reportDisplay = new ReportDisplay(tableOfAcronyms, StringResource.table_of_abbreviations);
                reportDisplay.Show();
            }
        }
    }
}
