/*
 * These handlers run bulk fixes, automated multi-document test runs and two text reports in the
 * task pane. FixButton_Click confirms a Fix All, unless the warning has been turned off, then
 * reads the shared iCountCantFix counter to warn about locations it could not fix.
 * StartButton_Click works through each check's result lists, fixes each eligible item and appends
 * before/after selection text to strDatabase; in multi-doc mode it undoes each fix and records the
 * result through MultiDocWriter. CycleTestsButton_Click opens each configured test file, runs the
 * selected test type and rewrites PiDatabase.txt after every file. ReportButton_Click and
 * ClickCommentsReportButton build text from shared totals and check data and show it through
 * DispatchAndCatch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.WD;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Ardalis.GuardClauses;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Gather;
using TorvoTor.PerfectIt.Interop;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using LanguageExt;
using Microsoft.Win32;
using Newtonsoft.Json;
using NLog;
using PerfectIt.DataTypes;
using PerfectIt.Databases;
using PerfectIt.Dynamic;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.MultiDoc.Results;
using PerfectIt.Properties;
using PerfectIt.UI.WPF.Resources;
using TracerAttributes;
using Task = System.Threading.Tasks.Task;
using Word = TorvoTor.PerfectIt.Interop.Word;
using Rectangle = System.Drawing.Rectangle;

namespace PerfectIt
{
  public partial class PerfectItTaskPane
  {
    #region Button Clicks

    private async void FixButton_Click(object sender, EventArgs e)
    {
      // The counter is reset first so that, when it is read after AmendClick returns, it does not
      // include counts from an earlier run.
      iCountCantFix = 0;

      // While the warning is still enabled, a confirmation dialog guards the fix, and declining it
      // does nothing.
      if (ignoreFixWarning == false)
      {


        using var confirmBox = new ConfirmBox("Are you sure you want to fix all suggestions before checking each?", true, "Are you sure?", false, "Fix All");
        confirmBox.StartPosition = FormStartPosition.CenterParent;

        if (DialogHelper.IsYesOrOK(confirmBox.ShowDialog()))
        {
          // The stop-showing choice is kept only after a confirmed Fix All, so cancelling the
          // dialog never turns the warning off.
          ignoreFixWarning = confirmBox.StopShowingCheckbox;

          Cursor.Current = Cursors.WaitCursor;
          // The wait cursor covers the whole awaited fix and is put back to the default only when
          // AmendClick completes.
          await AmendClick(FixButtonAction.FixAll, e);
          Cursor.Current = Cursors.Default;

          if (iCountCantFix > 0)
          {
            // Plural example: a count of 1 gives " location" and a count of 3 gives " locations",
            // so the message reads "found 3 locations that could not be fixed".
            string strLocs = " location";
            if (iCountCantFix > 1)
              strLocs += "s";

            DialogHelper.ShowBox(this, String.Format("{0} found {1}{2} that could not be fixed. Please check manually. All other locations were fixed.", applicationName, iCountCantFix, strLocs));
          }
        }
      }
      else
      {
        // When the warning is turned off, the same fix and message run without the dialog.
        Cursor.Current = Cursors.WaitCursor;
        await AmendClick(FixButtonAction.FixAll, e);
        Cursor.Current = Cursors.Default;

        if (iCountCantFix > 0)
        {
          string strLocs = " location";
          if (iCountCantFix > 1)
            strLocs += "s";

          DialogHelper.ShowBox(this, String.Format("{0} found {1}{2} that could not be fixed. Please check manually. All other locations were fixed.", applicationName, iCountCantFix, strLocs));
        }
      }
    }

    private async Task StartButton_Click(object sender, EventArgs e)
    {
      Model.CurrentCheck = CheckType.Empty;
      Model.cycleAllTests = false;

      await startButton();

      // With no result counts there is nothing to fix, so only the active document is stored as
      // docTesting.
      if (Model.GetCurrentCheckDataModel().arrResultsCount == null)
      {
        Model.docTesting = WordApp.Application.ActiveDocument;
        return;
      }

      // GetUpperBound(0) is -1 for an empty array, so this branch needs at least one result count.
      if (Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0) > -1)
      {
        // The loop ends only once Model.CurrentCheck reaches TypoAckwledgement, so something
        // called inside it has to move the current check forward.
        while (Model.CurrentCheck.Id < TorvoTor.PerfectIt.Core.Checks.CheckTypeId.TypoAckwledgement)
        {
          // Two passes run, over the main list and then the reverse list, when the alternative
          // radio button is visible; otherwise one pass runs.
          int maxReverse = 2;


          if (FixContainer.AlternativeRadioButton.Visible == false)
            maxReverse = 1;

          for (int i = 0; i < maxReverse; i++)
          {
            string reverse = "Main";
            if (i is 1)
            {
              reverse = "Reverse";
              // Before the second pass the alternative option is selected and RadioButtonClicked
              // is awaited, so the reverse list is the one that is read.
              FixContainer.AlternativeRadioButton.Checked = true;
              await RadioButtonClicked();
            }

            ListBox listContainer;

            if (FixContainer.AlternativeRadioButton.Visible)
            {
              if (FixContainer.AlternativeRadioButton.Checked)
                listContainer = TaskListContainer.ReverseMatchListbox;
              else
                listContainer = TaskListContainer.MainMatchListbox;
            }
            else
              listContainer = TaskListContainer.MainMatchListbox;

            for (int listAdv = 0; listAdv < listContainer.Items.Count; listAdv++)
            {
              // Any exception for a single item is swallowed, so the remaining items in the list
              // are still processed.
              try
              {
                // The list item's text is kept as context only in multi-doc mode, where it goes
                // into the fix result.
                var context = String.Empty;

                if (Settings.Default.MultiDoc)
                {
                  context = listContainer.Items[listAdv].ToString();
                }

                listContainer.SelectedIndex = listAdv;
                // The original text is read after the item is selected and the changed text after
                // the fix, so each record pairs the before and after selection text.
                var original = WordApp.Application.Selection.Text;
                // Only items with ShowButton set are fixed; the others are still logged, without a
                // fix being applied between the two reads.
                if (((ErrorItem)listContainer.Items[listAdv]).ShowButton)
                  await AmendClick(FixButtonAction.Fix, e);
                var changed = WordApp.Application.Selection.Text;

                // Each record joins document name, check, Main or Reverse, point in function,
                // original and changed text with "|" and ends with "\r".
                strDatabase += Model.docTesting.Name + "|" + Model.CurrentCheck + "|" + reverse + "|" + Model.PointInFunctionOnScreen + "|" + original + "|" + changed + "\r";

                if (Settings.Default.MultiDoc)
                {
                  var result = new DefinitionFixResultItem
                  {
                    Context = context,
                    Original = original,
                    Fixed = changed,
                  };

                  if (((ErrorItem)listContainer.Items[listAdv]).ShowButton)
                  {
                    // In multi-doc mode each fixed item is undone again, and the selection text
                    // after the undo is stored as Undone.
                    await AmendClick(FixButtonAction.Undo, e);
                    result.Undone = WordApp.Application.Selection.Text;
                  }

                  // The pass index maps to a location type: pass 0 (Main) becomes 1 and pass 1
                  // (Reverse) becomes 2.
                  MultiDocWriter.AddFixResult(Model.CurrentCheck, Model.PointInFunctionOnScreen, (LocationTypes)(i + 1), result);
                }
              }
              catch (Exception) { }
            }
          }

          if (Model.CurrentCheck.Id < TorvoTor.PerfectIt.Core.Checks.CheckTypeId.TypoAckwledgement)
          {
            // DisplayResults is dispatched only while the current check is still below
            // TypoAckwledgement.
            await DispatchAndCatch(DisplayResults);
          }

          Refresh();

        }
      }
    }

    private async Task CycleTestsButton_Click(object sender, EventArgs e)
    {
      var databasePath = FileHelper.FullFilePath("PiDatabase.txt");

      SetWordApp();

      // Any open document is closed without saving, and errors from the close are ignored.
      try
      {
        WordApp.Application.ActiveDocument.Close(WdSaveOptions.wdDoNotSaveChanges);
      }
      catch (Exception)
      {

      }

      if (MultiDocSettings.TestType == MultiDocTestType.Gather)
      {
        // For Gather runs, strDatabase restarts with a header row that names the pipe-separated
        // columns.
        strDatabase = "Document|Para number|Para Type|Para text|Name of Type|Should be|\r";
      }

      var report = SummaryReport.New();
      // The output folder is the base folder, then the version, then a yyyy-MM-dd-HHmmss
      // timestamp, so each run gets its own folder to the second.
      var outputPath = System.IO.Path.Combine(FileHelper.FullFilePath(String.Empty), VersionHelper.VersionForLogs, DateTime.Now.ToString("yyyy-MM-dd-HHmmss"));
      Directory.CreateDirectory(outputPath);
      MultiDocWriter.OutputPath = outputPath;
      // Output goes to an in-memory stream unless the run is Dynamic, which writes dynamic_log.txt
      // instead; the stream is closed once, after all files.
      Stream stream = new MemoryStream();

      if (MultiDocSettings.TestType == MultiDocTestType.Dynamic)
      {
        stream = new FileStream(System.IO.Path.Combine(outputPath, "dynamic_log.txt"), FileMode.Create, FileAccess.Write);
      }

      var outputWriter = new StreamingSummaryReportWriter(stream);

      // A COMException for one file is logged and the loop moves on to the next file; other
      // exception types are not caught here.
      foreach (var file in MultiDocSettings.TestFiles())
      {
        try
        {
          // Per-file state is cleared before each document so that results do not carry over
          // between files.
          MultiDocWriter.Clear();
          Model.ResetDocumentData();

          // Start off the doc.

          if (MultiDocSettings.TestType != MultiDocTestType.Dynamic)
            WordApp.Application.Documents.Open(file);

          WordApp.Application.Activate();
          WordApp.Application.ActiveDocument.ActiveWindow.View.ShowParagraphs = true;

          // Each file's record starts with its path, and the test type then appends to it.
          strDatabase += file + "|";

          var type = MultiDocSettings.TestType;

          switch (type)
          {
            case MultiDocTestType.Fix:
              await LoopThroughFixDatabase(e);
              break;
            case MultiDocTestType.Gather:

              strDatabase += "\r";
              await LoopThroughGatherDatabase(e);

              break;
            case MultiDocTestType.Dynamic:
              // The same report object is passed into every RunFor call and replaced by its
              // result, so it builds up across files and is saved after the loop.
              report = await TestRunner.RunFor(Model, WordApp.Application, file,
                Model.SelectedChecks, report, outputWriter, outputPath, LicenseModel);
              break;
            case MultiDocTestType.Error:
              await LoopThroughBuildDatabase();
              break;
          }

          if (MultiDocSettings.TestType != MultiDocTestType.Gather)
          {
            // Every type except Gather ends the file's record with "|\n".
            strDatabase += "|\n";
          }

          // The whole accumulated strDatabase overwrites the file after every document, so the
          // file holds results up to the last processed file.
          using (StreamWriter outfile = new StreamWriter(databasePath))
          {
            outfile.WriteLine(strDatabase);
            outfile.Close();
          }

          string docType = Model.docTesting?.Name;
          // The preferences name is the document name without its extension.
          // Model.docTesting?.Name can be null, and preferences are then not saved for this file.
          if (docType != null)
          {
            // For example, "Report.docx" gives the preferences name "Report".
            docType = docType.SafeSubstring(0, docType.LastIndexOf("."));

            MultiDocWriter.AddPreferences(
                DefinitionPreferences.FromProSettings(PreferencesService, Model.GetCurrentCheckDataModel().StyleResults?.TextSectionPreferences))
              .Save(docType, $"{PreferencesService.CurrentStyle}");
          }

          try
          {
            // The tested document is closed without saving, and a failed close is ignored.
            Model.docTesting.Close(WdSaveOptions.wdDoNotSaveChanges);
          }
          catch (Exception)
          {
          }
        }
        catch (COMException ex)
        {
          Logger.LogDebug("File won't open" + file, ex);
        }
      }

      stream.Close();

      if (MultiDocSettings.TestType == MultiDocTestType.Dynamic)
      {
        // Only Dynamic runs write the accumulated summary report as JSON to the output folder.
        JsonSummaryReportWriter.Save(outputPath, report);
      }
    }

    #endregion

    #region Report Buttons

    private void ReportButton_Click(object sender, EventArgs e)
    {
      // Each nonzero total adds one line made of label, padding spaces, count and "\r"; totals of
      // zero are left out.
      string reportText = "";
      if (iSpellingTotal > 0)
      {
        reportText += MessageMaps.CheckTypesSpelling + "          " + iSpellingTotal + "\r";
      }
      if (iHyphenationTotal > 0)
      {
        reportText += MessageMaps.CheckTypesHyphenation + "       " + iHyphenationTotal + "\r";
      }
      if (iQuotationsTotal > 0)
      {
        reportText += MessageMaps.CheckTypesQuotationMarks + "     " + iQuotationsTotal + "\r";
      }
      if (iNumberTotal > 0)
      {
        reportText += MessageMaps.CheckTypesNumbers + "            " + iNumberTotal + "\r";
      }
      if (iDashTotal > 0)
      {
        reportText += MessageMaps.CheckTypesDash + "               " + iDashTotal + "\r";
      }
      if (iPunctuationTotal > 0)
      {
        reportText += MessageMaps.CheckTypesPunctuation + "         " + iPunctuationTotal + "\r";
      }
      if (iApostrophesTotal > 0)
      {
        reportText += MessageMaps.CheckTypesApostrophes + "        " + iApostrophesTotal + "\r";
      }
      if (iCapitalisationTotal > 0)
      {
        reportText += MessageMaps.CheckTypesCapitalization + "   " + iCapitalisationTotal + "\r";
      }
      if (iLanguageTotal > 0)
      {
        reportText += MessageMaps.CheckTypesLanguage + "          " + iLanguageTotal + "\r";
      }
      if (iRepeatTotal > 0)
      {
        reportText += MessageMaps.CheckTypesRepeatedWords + "      " + iRepeatTotal + "\r";
      }
      if (iRepeatSentTotal > 0)
      {
        reportText += MessageMaps.CheckTypesRepeatedPhrases + "    " + iRepeatSentTotal + "\r";
      }
      if (iTypoTotal > 0)
      {
        reportText += MessageMaps.CheckTypesPossibleMisspelledWords + "        " + iTypoTotal + "\r";
      }
      if (iDefinitionTotal > 0)
      {
        reportText += MessageMaps.CheckTypesDefined + "      " + iDefinitionTotal + "\r";
      }
      if (iSpaceTotal > 0)
      {
        reportText += MessageMaps.CheckTypesSpacing + "" + iSpaceTotal + "\r";
      }

      if (iGrammarTotal > 0)
      {
        reportText += MessageMaps.CheckTypesGrammar + "" + iGrammarTotal + "\r";
      }
      if (iPlainEnglishTotal > 0)
      {
        reportText += MessageMaps.CheckTypesPlainEnglish + "" + iPlainEnglishTotal + "\r";
      }

      if (iSuspectedWrongWordTotal > 0)
      {
        reportText += "" + MessageMaps.CheckTypesPossibleWrongWord + "       " + iSuspectedWrongWordTotal + "\r";
      }

      // Multi-doc report text is added only on the first report, and FullReportCreated is set
      // afterwards, so later clicks show the totals alone.
      if (FullReportCreated == false)
      {
        reportText += MultiDocReportText();
      }
      FullReportCreated = true;

      void Action()
      {
        // "\r" line ends are widened to "\r\n" for the display window.
        ReportDisplay reportDisplay = new ReportDisplay(reportText.Replace("\r", "\r\n"), "Summary Report");
        reportDisplay.Show();
      }

      DispatchAndCatch(Action);
    }

    private async void ClickCommentsReportButton(object sender, EventArgs e)
    {

      Dictionary<ReportItem, List<string>> reportDictionary = new Dictionary<ReportItem, List<string>>();

      // Each collection is checked for null, and CommentLocations runs on every item before the
      // original comments are collected.
      if (Model.GetCurrentCheckDataModel().termsToCheck != null)
      {
        foreach (TermCase item in Model.GetCurrentCheckDataModel().termsToCheck)
        {
          item.CommentLocations();
        }
      }

      if (Model.GetCurrentCheckDataModel().regExps != null)
      {
        foreach (RegExFormula item in Model.GetCurrentCheckDataModel().regExps)
        {
          item.CommentLocations();
        }
      }

      if (Model.GetCurrentCheckDataModel().abbreviationsToCheck != null)
      {
        foreach (Acronyms item2 in Model.GetCurrentCheckDataModel().abbreviationsToCheck)
        {
          item2.CommentLocations();
        }
      }

      if (Model.GetCurrentCheckDataModel().hyphenBase != null)
      {
        foreach (Prefix item3 in Model.GetCurrentCheckDataModel().hyphenBase)
        {
          item3.CommentLocations();
        }
      }

      // A failure inside CheckOriginalCommentAsync is ignored, and the report is then built from
      // whatever entries the dictionary holds, possibly only the header.
      try
      {
        // CheckOriginalCommentAsync is awaited so the dictionary is filled before the report is
        // built below.
        await CheckOriginalCommentAsync(reportDictionary);
      }
      catch (Exception)
      {
      }

      StringBuilder stringbuilder = new StringBuilder();
      stringbuilder.Append(ReportText.ListOfLocations);

      // Each dictionary entry becomes one formatted line: type, location, description, then its
      // strings joined with ", ".
      foreach (KeyValuePair<ReportItem, List<string>> item1 in reportDictionary)
      {
        stringbuilder.AppendFormat(MessageMaps.ReportFormatString,
          item1.Key.type, item1.Key.location, item1.Key.description,
          string.Join(", ", item1.Value.ToArray()));
      }

      var commentsReport = stringbuilder.ToString();

      void Action()
      {
        ReportDisplay reportDisplay = new ReportDisplay(commentsReport, "Comments");
        reportDisplay.Show();
      }

      DispatchAndCatch(Action);
    }
    
    #endregion
  }
}
