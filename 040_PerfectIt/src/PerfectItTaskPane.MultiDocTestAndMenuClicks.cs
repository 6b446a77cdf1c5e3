/*
 * Runs a batch over every file in the multidoc folder list and handles two top menu clicks.
 * TestMultiDocs closes the active document, then for each matching file opens it in Word, runs the
 * configured test type, writes the running status to Folders.txt, saves the results through
 * MultiDocWriter and closes the file without saving. AbbreviationTable_Click validates the
 * document and shows its abbreviation table, but only while the current check is an ordinary
 * check. AlwaysPreferMenuItem_Click applies a style preference, then disables three menu items.
 * All of them share the wordApp field and Model state.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.WinForms.Wrappers;
using TorvoTor.DataTypes;
using TorvoTor.DataTypes.Extensions;
using TorvoTor.DataTypes.Support;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;
using PerfectIt.Configuration;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.MultiDoc;
using PerfectIt.MultiDoc.Results;
using PerfectIt.Presenters;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using Task = System.Threading.Tasks.Task;
using WdSaveOptions = Microsoft.Office.Interop.Word.WdSaveOptions;


namespace PerfectIt
{
  // ======================================================================
  public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
  {
    /// <summary>
    /// Check ids below this value are ordinary checks; at or above it the abbreviation click is
    /// passed to HandleEventAsync instead.
    /// </summary>
    private const int FirstNonCheckId = 57;

    // ======================================================================
    // Tests, rather than checks, every document in the folders defined in the multidoc settings.
    private async void TestMultiDocs(object sender, EventArgs e)
    {
      try
      {
        var foldersPath = FileHelper.FullFilePath("Folders.txt");

        wordApp = WordAppObj as Application;

        try
        {
          // Closes whatever document is active before the batch starts; the empty catch lets the
          // batch run even when this fails, for example with no document open.
          var previousDoc = wordApp.ActiveDocument;

          var inc = System.Type.Missing;
          var inc2 = System.Type.Missing;
          var inc3 = System.Type.Missing;

          previousDoc.Close(ref inc, ref inc2, ref inc3);
        }
        catch (Exception)
        {
        }

        if (multiDocSettings.TestType == MultiDocTestType.Gather)
        {
          SetLastStatus("Gathering");
        }

        foreach (var folder in multiDocSettings.FolderList)
        {
          // Blank entries in the folder list are skipped.
          if (string.IsNullOrEmpty(folder))
          {
            continue;
          }

          var files = Directory.GetFiles(folder);

          foreach (string fileCounter in files)
          {
            // The extension is taken as the last three characters, so "report.docx" gives "ocx"
            // and "a.doc" gives "doc".
            string fileExtension = fileCounter.Substring(fileCounter.Length - 3);
            // Any file whose path contains "$" is also skipped.
            if (!(fileExtension == "doc" || fileExtension == "ocx" || fileExtension == "dot" || fileExtension == "otx" || fileExtension == "txt" || fileExtension == ".docx") || !(fileCounter.IndexOf("$") == -1))
            {
              continue;
            }

            try
            {
              // The writer and the model's document data are reset per file so results from one
              // file don't carry into the next.
              MultiDocWriter.Clear();
              Model.ResetDocumentData();

              var wdDoc = wordApp.Documents;
              wdDoc.Open(fileCounter);

              wordApp.Activate();

              // The status keeps growing with each file name, so it lists every file handled so
              // far in the batch.
              SetLastStatus(GetLastStatus() + fileCounter + ", ");

              if (multiDocSettings.TestType == MultiDocTestType.Error)
              {
                await StartAsyncOperation();
              }
              else if (multiDocSettings.TestType == MultiDocTestType.Fix)
              {
                await ProcessEventAsync(e);
              }
              else if (multiDocSettings.TestType == MultiDocTestType.Gather)
              {
                SetLastStatus(GetLastStatus() + ", Starting - GatherProcessing");
                await HandleRefreshAsync(e);
              }

              if (multiDocSettings.TestType != MultiDocTestType.Gather)
              {
                SetLastStatus(GetLastStatus() + ", PerfectIt Finished");
              }

              // Folders.txt is overwritten after every file with the whole accumulated status, so
              // it shows progress up to the last file finished.
              using (var sw = new StreamWriter(foldersPath))
              {
                sw.WriteLine(GetLastStatus());
              }

              string thisResultsDir = FileHelper.FullFilePath(string.Empty);

              // Strips the extension: "Report.v2.docx" becomes "Report.v2"; it is null if no
              // document is under test.
              string fileNameToSave = Model.docTesting?.Name.Substring(0, Model.docTesting.Name.LastIndexOf('.'));

              var definitionPreferences = DefinitionPreferences
                .FromProSettings(PreferencesService,
                  Model.GetCurrentCheckDataModel().StyleResults?.TextSectionPreferences);

              MultiDocWriter
                .AddPreferences(definitionPreferences)
                .Save(fileNameToSave, PreferencesService.CurrentStyle.ToString(), VersionHelper.VersionForLogs,
                  thisResultsDir);

              var inc = System.Type.Missing;
              var inc2 = System.Type.Missing;
              // The first Close argument is SaveChanges, so wdDoNotSaveChanges here discards any
              // changes the test made to the file.
              object inc3 = WdSaveOptions.wdDoNotSaveChanges;

              Model.docTesting.Close(ref inc3, ref inc, ref inc2);

              thisResultsDir = null;
              fileNameToSave = null;
            }
            catch (COMException comEx)
            {
              // Only COM errors are caught per file, so the loop moves on to the next file; any
              // other exception reaches the outer catch and ends the batch.
              Logger.LogDebug($@"File caused issue {fileCounter}", comEx);
            }

            fileExtension = null;
          }

          files = null;
        }

        foldersPath = null;
      }
      catch (Exception ex)
      {
        ReportException(ex, sender, true);
      }
    }

    // ======================================================================
    // Validates the document and shows its abbreviation table.
    private async void AbbreviationTable_Click(object sender, EventArgs e)
    {
      try
      {
        // Checked again after the awaits below, because the current check can change while
        // validation runs.
        if ((int)Model.CurrentCheck.Id < FirstNonCheckId)
        {
          wordApp = WordAppObj as Application;

          // If the license or document check fails, nothing runs, but screen updating is still
          // turned back on.
          bool hasCheck = CheckLicenseAndDocument();

          if (hasCheck)
          {
            var context = new CheckRunContext();
            context.pane = this;

            // The dirty flag is held true only for the duration of validation.
            SetIsDirty(true);
            Model.cycleAllTests = false;

            await ValidateDocumentAsync();

            SetIsDirty(false);

            context.text = await GenerateAbbreviationTable();

            if ((int)Model.CurrentCheck.Id < FirstNonCheckId)
            {
              // dispatcher.Invoke runs the reset and the text display on the UI thread.
              dispatcher.Invoke(new Action(ResetToUnknownScreen));
            }

            // A null or empty table counts as no abbreviations.
            if (string.IsNullOrEmpty(context.text))
            {
              DialogHelper.ShowBox(this, "No abbreviations were found.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
              dispatcher.Invoke(new Action(context.ShowText));
            }
          }

          wordApp.ScreenUpdating = true;
        }
        else
        {
          // Not awaited, so this handler returns before the delegated event finishes.
          HandleEventAsync(sender, e);
        }
      }
      catch (Exception ex)
      {
        ReportException(ex, sender, true);
        // Cleared here too, since an exception can skip the normal reset after validation.
        SetIsDirty(false);

        try
        {
          // Wrapped in its own empty catch so a second failure while restoring screen updating
          // can't escape the handler.
          wordApp.ScreenUpdating = true;
        }
        catch
        {
        }
      }
    }

    // ======================================================================
    // Applies the chosen style preference for the current check.
    private async void AlwaysPreferMenuItem_Click(object sender, EventArgs e)
    {
      var customizationContext = new CustomizationContext();
      customizationContext.pane = this;

      var preparer = new StyleCustomizationPreparer(StyleService, SingletonServices.DefaultMyStyle);
      // The preparer raises CustomStyleCreated when it creates a custom style, and OnStyleCreated
      // handles it.
      preparer.CustomStyleCreated += OnStyleCreated;

      customizationContext.presenter = new CustomizationMenuPresenter(StyleService, Model.CurrentStyle, preparer);
      customizationContext.styleId = Model.CurrentStyle;

      if (Model.CurrentCheck.TestBespoke(EditorMode.Choice, FeaturesService.IsSolriza()))
      {
        if (Model.CurrentCheck == CheckTypes.Accents)
        {
          // For the Accents check, the main text at the current on-screen position (column 0) is
          // recorded as the last message before the choice is applied.
          SetLastMessage(Model.GetCurrentFixData().arrMainTextFromRanges[Model.PointInFunctionOnScreen, 0]);
        }

        await this.CursorWaitAsync(customizationContext.ApplyAlwaysPreferChoice);
      }
      else if (Model.CurrentCheck.TestBespoke(EditorMode.Setting, FeaturesService.IsSolriza()))
      {
        // A log buffer that starts with "prefix", in any letter case, selects the prefix path;
        // anything else applies the setting.
        if (GetLogTextBuffer().ToLower().StartsWith("prefix"))
        {
          await this.CursorWaitAsync(customizationContext.ApplyAlwaysPreferPrefix);
        }
        else
        {
          await this.CursorWaitAsync(customizationContext.ApplyAlwaysPreferSetting);
        }
      }

      // Runs even when neither mode matched, in which case styleId is still Model.CurrentStyle.
      ApplyStyleSelection(customizationContext.styleId);

      // The three preference menu items are disabled after every click, through a helper that
      // handles cross-thread calls.
      ThreadSafeHelpers.SetMenuItemEnabled(this, topMenu.AlwaysPreferMenuItem, false);
      ThreadSafeHelpers.SetMenuItemEnabled(this, topMenu.NeverFindMenuItem, false);
      ThreadSafeHelpers.SetMenuItemEnabled(this, topMenu.StyleMenuItem, false);
    }
  }
}
