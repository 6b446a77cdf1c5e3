/*
 * Runs the document through the checks and reports their results in the task pane's status text.
 * ShowCorrectScreen first validates the document. If the current check data holds a result count
 * table, it formats each row of counts, adds the text to the last status and calls
 * MoveToNextCheck. It repeats this for each further check whose Id is below 57. SetData copies a
 * gathered input tuple into the shared Model, AnalyseText passes an argument's text to
 * RunAsyncWithMessage, and LoadResults selects the highlighted match before it refreshes the list
 * and reapplies the checks.
 */
using System;
using System.Threading.Tasks;
using AddinExpress.WD;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using PerfectIt.Models;
using TracerAttributes;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        /// <summary>
        /// Runs the checks one after another and adds the result counts of each check to the status text.
        /// </summary>
        public async Task ShowCorrectScreen()
        {
            // The current check is reset to Empty and cycling of all tests is turned off before
            // validation, so the run starts from the empty check state.
            Model.CurrentCheck = CheckType.Empty;
            Model.cycleAllTests = false;
            await ValidateDocumentAsync();
            if (Model.GetCurrentCheckDataModel().arrResultsCount != null)
            {
                if (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) >= -1)
                {
                    // Each row of arrResultsCount holds two counts, in column 0 and column 1. The
                    // text starts from a fixed resource prefix and gets one entry per row.
                    string resultText = ResourceStrings.GetString(384316020);
                    for (int firstIndex = 0; firstIndex <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); firstIndex++)
                    {
                        // For the two abbreviation checks, the two columns are merged into one
                        // number, so a row of 3 and 2 shows 4.
                        if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevUsedBeforeDefinition || Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevNotUsed)
                        {
                            //these checks need to display a different number for the first result.
                            resultText += (Model.GetCurrentCheckDataModel().arrResultsCount[firstIndex, 0] + Model.GetCurrentCheckDataModel().arrResultsCount[firstIndex, 1] - 1).ToString();
                        }
                        else
                        {
                            // Other checks show column 0. Column 1 follows after a separator
                            // resource only when it is positive, so a row of 3 and 0 shows just 3,
                            // while a row of 3 and 2 shows both numbers.
                            resultText += Model.GetCurrentCheckDataModel().arrResultsCount[firstIndex, 0].ToString();
                            if (Model.GetCurrentCheckDataModel().arrResultsCount[firstIndex, 1] > 0)
                                resultText = resultText + ResourceStrings.GetString(384366958) + Model.GetCurrentCheckDataModel().arrResultsCount[firstIndex, 1].ToString();
                        }
                        resultText += ResourceStrings.GetString(384367276);
                    }
                    // The text is compared with the bare prefix to tell whether any row was added.
                    // Only then is the last character dropped, which trims the end of the resource
                    // text added after the final row.
                    if (resultText != ResourceStrings.GetString(384316020))
                        resultText = resultText.Substring(0, resultText.Length - 1);
                    resultText += ResourceStrings.GetString(384319010);
                    // The status gains the row count, which is the upper bound plus one (2 rows
                    // give 2), followed by the formatted text.
                    SetLastStatus(GetLastStatus() + (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) + 1).ToString() + resultText);
                    MoveToNextCheck();

                    // Each later check is run and reported in turn. MoveToNextCheck advances
                    // CurrentCheck, and the loop stops once its Id reaches 57 or more.
                    while ((int)Model.CurrentCheck.Id < 57)
                    {
                        Refresh();
                        // The Id is tested again before the check runs and before it is reported,
                        // so a check reached at or beyond 57 is neither run nor reported.
                        if ((int)Model.CurrentCheck.Id < 57)
                            await RunCheckAsync();
                        if ((int)Model.CurrentCheck.Id < 57)
                        {
                            resultText = ResourceStrings.GetString(384316020);
                            for (int secondIndex = 0; secondIndex <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); secondIndex++)
                            {
                                // Unlike the first pass, rows whose column 0 is zero are left out
                                // of the text.
                                if (Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 0] > 0)
                                {
                                    if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevUsedBeforeDefinition)
                                    {
                                        resultText += (Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 0] + Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 1] - 1).ToString();
                                    }
                                    else if (Model.CurrentCheck == TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.AbbrevNotUsed)
                                    {
                                        // Here AbbrevNotUsed shows column 1 plus one, so a row of
                                        // 3 and 2 shows 3, where the first pass would show 4.
                                        resultText += (Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 1] + 1).ToString();
                                    }
                                    else
                                    {
                                        resultText += Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 0].ToString();
                                        if (Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 1] > 0)
                                            resultText = resultText + ResourceStrings.GetString(384366958) + Model.GetCurrentCheckDataModel().arrResultsCount[secondIndex, 1].ToString();
                                    }
                                    resultText += ResourceStrings.GetString(384367276);
                                }
                            }
                            // The same trimming, closing text and status update as for the first
                            // check apply here before the loop moves on.
                            if (resultText != ResourceStrings.GetString(384316020))
                                resultText = resultText.Substring(0, resultText.Length - 1);
                            resultText += ResourceStrings.GetString(384319010);
                            SetLastStatus(GetLastStatus() + (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) + 1).ToString() + resultText);
                            MoveToNextCheck();
                        }
                    }
                }
            }
            else //for No Error tab, set the doc. no var to pass to recalculation
            {
                // Without a result count table nothing is reported, and the active Word document
                // is kept in the model instead.
                Model.docTesting = wordApp.ActiveDocument;
            }
        }

        /// <summary>
        /// Given a common check data, translate it into a check specific data format
        /// </summary>
        private async Task SetData((GatherData GatherData, SectionsData SectionsData, TestData TestData) input)
        {
            // The gathered data and sections replace what the model held. The check-specific data
            // is stored under the test type Id and replaces any earlier entry for the same check.
            Model.CurrentGatherData = input.GatherData;
            Model.Sections = input.SectionsData;

            Model.CommonCheckData = input.TestData.ToCommonCheckDataModel();
            Model.CheckData.AddOrUpdate(input.TestData.TestType.Id, input.TestData.ToCheckDataModel());
        }

        private async void AnalyseText(object argument)
        {
            // The argument must not be null, because its ToString result is the message passed on.
            // As an async void method, it cannot be awaited by its caller.
            await RunAsyncWithMessage(argument.ToString());
        }

        [Trace(Target = TraceTarget.AddIn)]
        private async Task LoadResults()
        {
            int selectedIndex = GetTaskListPane().ejf.SelectedIndex;
            // A negative index means no row is selected. Otherwise, the match at the current
            // on-screen point and that index is selected in the document if it exists.
            if (selectedIndex >= 0)
            {
                //highlight term currently selected
                if (Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, selectedIndex] != null)
                    Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, selectedIndex].Select();
            }
            // After the selection, the list is rebuilt for CurrentCheck. ApplyChecksAsync is then
            // awaited, so LoadResults finishes only when that call completes.
            RefreshResultsList(Model.CurrentCheck);
            await ApplyChecksAsync();
        }
    }
}
