/*
 * Builds a text record of result counts for each check and appends it to strDatabase. It resets
 * the current check, runs startButton, and formats the current check's arrResultsCount rows. It
 * then repeatedly calls SetNextCheck and SkipButton, formatting each check reached, until the
 * check id reaches 57. Each check adds its row count, then a bracketed, comma-separated list, then
 * a trailing '|'. If the first check has no count array, nothing is recorded and the active Word
 * document becomes the document under test.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.Word;
using Microsoft.Win32;
using NLog.Filters;
using PerfectIt.Models;
using Task = System.Threading.Tasks.Task;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt
{
    #region Build Database
    public partial class PerfectItTaskPane
    {

        async Task LoopThroughBuildDatabase()
        {
            Model.CurrentCheck = TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty;
            Model.cycleAllTests = false;
            // startButton must finish before arrResultsCount is read, because the array read below
            // belongs to whatever check it leaves current.
            await startButton();
            if (Model.GetCurrentCheckDataModel().arrResultsCount != null)
            {
                if (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) >= -1)
                {
                    // Each row contributes column 0, plus ':' and column 1 when column 1 is
                    // positive; for example, rows (3,0) and (5,2) build ' (3,5:2,' before
                    // trimming.
                    string countString = " (";

                    for (int iCount = 0; iCount <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); iCount++)
                    {
                        if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevUsedBeforeDefinition || Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevNotUsed)
                        {
                            
                            // For the two abbreviation checks the entry is one number, summed as
                            // integers before it is appended: a row (3,2) gives 3 + 2 - 1 = 4.
                            countString += Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 0] + Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1] - 1;
                        }
                        else
                        {
                            countString += Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 0];
                            if (Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1] > 0)
                                countString += ":" + Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1];
                        }
                        countString += ",";
                    }
                    // Drops the trailing comma; an empty array leaves ' (' untouched, so the
                    // record becomes ' ()|'.
                    if (countString != " (") countString = countString.Substring(0, countString.Length - 1);
                    countString += ")|";
                    // The row count comes first, so the example rows give '2 (3,5:2)|' and an
                    // empty array gives '0 ()|'.
                    strDatabase += (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) + 1) + countString;
                    SetNextCheck();
                    // SkipButton moves on to the next check, and the id is tested again after it,
                    // so a check reached at id 57 or above is never formatted.
                    while ((int)Model.CurrentCheck.Id < 57)
                    {
                        this.Refresh();
                        if ((int)Model.CurrentCheck.Id >= 57) break;
                        await SkipButton();
                        if ((int)Model.CurrentCheck.Id < 57)
                        {
                            countString = " (";
                            for (int iCount = 0; iCount <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); iCount++)
                            {
                                // Unlike the first check, rows whose column 0 is zero are left out
                                // of the list here, but the row count prefixed below still
                                // includes them.
                                if (Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 0] > 0)
                                {
                                    if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevUsedBeforeDefinition)
                                    {
                                        countString += Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 0] + Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1] - 1;
                                    }
                                    else if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevNotUsed)
                                    {
                                        // For this check the entry is column 1 plus one, so a row
                                        // (3,2) gives 3.
                                        countString += Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1] + 1;
                                    }
                                    else
                                    {
                                        countString += Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 0];
                                        if (Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1] > 0)
                                            countString += ":" + Model.GetCurrentCheckDataModel().arrResultsCount[iCount, 1];
                                    }
                                    countString += ",";
                                }
                            }
                            if (countString != " (") countString = countString.Substring(0, countString.Length - 1);
                            countString += ")|";
                            strDatabase += (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) + 1) + countString;
                            SetNextCheck();
                        }
                    }
                    countString = null;
                }
            }
            else Model.docTesting = WordApp.Application.ActiveDocument;
        }
    }
    #endregion
}
