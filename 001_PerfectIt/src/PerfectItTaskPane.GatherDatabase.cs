/*
 * Appends one line per gathered paragraph to strDatabase after running startButton with the
 * current check reset. Each line holds the document name, paragraph index, expected paragraph type
 * and paragraph text, each followed by '|', and ends with a carriage return. If the check has no
 * count array, the active Word document becomes the document under test instead.
 */
using IOHelpers = TorvoTor.PerfectIt.Core.Checks.Helpers;
using IOConfig = TorvoTor.PerfectIt.Core.Checks.Configuration;
using IOService = TorvoTor.PerfectIt.Core.Services;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer;
using Word = TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core;
using System.Threading.Tasks;
using TorvoTor.PerfectIt.DataTypes;
using PerfectIt.Models;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    #region Gather Database
    public partial class PerfectItTaskPane
    {
        async Task LoopThroughGatherDatabase(EventArgs e)
        {
            Model.CurrentCheck = TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty;
            Model.cycleAllTests = false;
            await startButton();

            if (Model.GetCurrentCheckDataModel().arrResultsCount != null)
            {
                try
                {
                    var stringBuilder = new StringBuilder();

                    var gatherData = Model.CurrentGatherData;
                    // Index 0 is skipped, and the loop stops at the end of the shorter array so
                    // both indexes stay in range.
                    int para = 1;

                    while (para < gatherData.arrExpectedParaTypes.GetLength(0) && para < gatherData.arrParagraphStrings.GetLength(0))
                    {
                        var paraTxt = gatherData.arrParagraphStrings[para];
                        if (paraTxt == null)
                        {
                            paraTxt = string.Empty;
                        }
                        else if (paraTxt.Contains("\r") || paraTxt.Contains("\n"))
                        {
                            // Text holding line breaks is cleaned so that the record stays on one
                            // line; the cleaned text is also written back into the gathered data.
                            paraTxt = TorvoTor.PerfectIt.Core.Services.TextAdjuster.CleanUpParaText(paraTxt, false);
                        }
                        gatherData.arrParagraphStrings[para] = paraTxt;

                        var type = gatherData.arrExpectedParaTypes[para];

                        // For example, paragraph 2 of Report.docx with text Hello gives
                        // 'Report.docx|2|<type>|Hello|' followed by '\r'.
                        stringBuilder.Append($"{Model.docTesting.Name}|{para}|{type}|{paraTxt}|\r");

                        para++;
                    }

                    // The text is added only after the loop finishes, so an exception caught below
                    // leaves strDatabase unchanged, although paragraphs already cleaned stay
                    // rewritten.
                    strDatabase += stringBuilder.ToString();
                }
                catch (Exception)
                {
                }
            }
            else Model.docTesting = WordApp.Application.ActiveDocument;
        }
    }
    #endregion
}
