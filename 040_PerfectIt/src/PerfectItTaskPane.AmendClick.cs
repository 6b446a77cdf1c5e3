/*
 * Applies the Fix, Fix All and Undo buttons to the result rows of the check shown in the task
 * pane. doToggleIgnore picks either the selected row or every row, trims the row's Word range, and
 * changes the document in a way that depends on the current check id, mostly through
 * Ranges.ReplaceFunction. For Fix it records undo text and marks each changed row
 * "**Incomplete**"; for Undo it restores that text and puts the row back to amber. Every per-row
 * array is indexed as [Model.PointInFunctionOnScreen, row]. RunFixButtonActionAsync is awaited
 * once, after all rows are done.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using Word = Microsoft.Office.Interop.Word;

using TorvoTor.Controls.Forms;
using static PerfectIt.Models.AppModelExtensions;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.DataTypes;
using PerfectIt.Properties;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;

namespace PerfectIt
{
  public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
  {

    #region Toggle Ignore
    /// <summary>
    /// Handles one button press; action selects the Fix, FixAll or Undo branch below, and any other
    /// value leaves the document unchanged before the final follow-up call.
    /// </summary>
    private async Task doToggleIgnore(FixButtonAction action)
    {
      // Stays true through the whole operation, including the awaited follow-up, and is cleared
      // only on the method's last line.
      isRefreshing = true;

      // Each array returned here is indexed [PointInFunctionOnScreen, row]: extrasArray holds the
      // Word ranges, originalStringArray the suggested texts, and strUndoString the texts saved
      // for Undo.
      var (listBoxFunction, extrasArray, originalStringArray, strUndoString, strRangeProperties) = GetActiveListBoxData();

      // A single Ranges helper is built here and shared by every replacement in the loop.
      Ranges rng = new Ranges(FeaturesService, SpellingService, Logger, StyleService, this.wordApp, this.issueCount, Model.docTesting);

      // The selected index is read before SyncCheckTexts is called with the arrays that the loop
      // reads afterwards.
      int firstI = listBoxFunction.SelectedIndex;
      SyncCheckTexts(listBoxFunction, strUndoString, extrasArray, strRangeProperties);

      // By default the loop covers one row; a selected index of 3 gives firstIFunction 3 and
      // endIFunction 4, so only i = 3 runs.
      int firstIFunction = firstI;
      int endIFunction = firstIFunction + 1;

      // Fix All widens the range to every list item, so with 5 items i runs from 0 to 4.
      if (action == FixButtonAction.FixAll)
      {
        firstIFunction = 0;
        endIFunction = listBoxFunction.Items.Count;


        // For these two abbreviation checks row 0 is left out, so 5 items give i = 1 to 4.
        if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice || this.Model.CurrentCheck == CheckTypes.AbbrevNotUsed)
          firstIFunction = 1;
      }

      for (int i = firstIFunction; i < endIFunction; i++)
      {
        // Rows whose text is empty or "**Terminated**" are not touched and fall to the skipped-row
        // message at the end of the loop.
        string str = strRangeProperties.arrListBoxCurrentText[this.Model.PointInFunctionOnScreen, i];
        if (str != "" && str != "**Terminated**")
        {
          // With Fix All, the Word document's undo stack is cleared before each row is fixed.
          if(action == FixButtonAction.FixAll) Model.docTesting.UndoClear();

          bool errorInFind = false;
          bool abortFunction = false;
          // The range may be null; the fix path then reports an error, and the undo path does
          // nothing.
          Word.Range r = extrasArray[Model.PointInFunctionOnScreen, i];
          if (r != null && !string.IsNullOrEmpty(r.Text))
          {
            #region Adjust Range to Exclude Trailing and Leading Spaces
            var checkType = Model.CurrentCheck;

            // For the Wildcards check the range is used exactly as stored, with no trimming.
            if (checkType != CheckTypes.Wildcards)
            {
              // A range of exactly one or four spaces is left as it is; otherwise characters that
              // IsBelow32 reports are removed from the end one at a time, so three such trailing
              // characters take three MoveEnd steps.
              if (r.Text != " " && r.Text != "    ")
              {
                while (r.Text.Length > 0)
                {
                  string sT = r.Text.Substring(r.Text.Length - 1, 1);
                  if (sT.First().IsBelow32())
                  {
                    r.MoveEnd(Word.WdUnits.wdCharacter, -1);
                  }
                  else
                  {
                    break;
                  }
                }
              }
              if (r.Text != " " && r.Text != "    ")
              {
                // Leading characters are trimmed the same way with MoveStart; the loop bound is
                // re-read from the shrinking text on each pass.
                for (int j = 0; j < r.Text.Length; j++)
                {
                  string sT = r.Text.Substring(0, 1);
                  if (sT.First().IsBelow32())
                  {
                    r.MoveStart(Word.WdUnits.wdCharacter, 1);
                  }
                  else
                  {
                    break;
                  }
                }
              }
            }
            #endregion
          }

          // Snapshot of the trimmed text, taken before any fix; after the fix it is compared with
          // the range text to tell whether anything changed.
          string orginalText = r?.Text;

          #region Fix

          if (action == FixButtonAction.Fix || action == FixButtonAction.FixAll)
          {
            // A fix is skipped for a null range, for text containing character 5, for a range of
            // exactly one or four spaces, and for a single character that IsBelow32 reports.
            var doFix = r != null;
            if (!string.IsNullOrEmpty(orginalText))
            {
              if (orginalText.IndexOf(Convert.ToString(Convert.ToChar(5))) > -1) doFix = false;
              else if (r.Text == " " || r.Text == "    ") doFix = false;
              else if (r.Text.Length == 1)
              {
                if (r.Text.First().IsBelow32()) doFix = false;
              }
            }
            if (doFix)
            {
              // if not "Terminated" or "Incomplete"
              if (str != "**Terminated**" && str != "**Incomplete**")
              {
                // The text before the fix is saved for Undo. For Wildcards when IsSolriza is true,
                // an empty suggestion leaves the undo entry unchanged.
                if (Model.CurrentCheck != CheckTypes.Wildcards || !FeaturesService.IsSolriza()) strUndoString[Model.PointInFunctionOnScreen, i] = r.Text;
                else if (!string.IsNullOrEmpty(originalStringArray[this.Model.PointInFunctionOnScreen, i]))
                {
                  // When the suggestion contains the Wildcard_explain resource text, WildcardFR
                  // works out the undo text from the range and the suggestion instead of copying
                  // the range text.
                  if (originalStringArray[this.Model.PointInFunctionOnScreen, i].IndexOf(Properties.Resources.Wildcard_explain) == -1) strUndoString[this.Model.PointInFunctionOnScreen, i] = r.Text;
                  else
                  {
                    WildcardFR wildFR = new WildcardFR(FeaturesService, SpellingService, Logger, this.StyleService);
                    wildFR.docTesting = this.Model.docTesting;
                    strUndoString[this.Model.PointInFunctionOnScreen, i] = wildFR.GetUndoText(r, originalStringArray[this.Model.PointInFunctionOnScreen, i]);
                    wildFR = null;
                  }
                }
                try
                {
                  // Branches on the numeric id of the current check; each group of ids applies its
                  // fix differently.
                  switch ((int)Model.CurrentCheck.Id)
                  {
                    // These ids ask the user for a replacement that is prefilled with the range
                    // text. With MultiDoc set there is no prompt and the row is aborted; Cancel
                    // also aborts the row.
                    case 50:
                    case 51:
                    case 52:

                      var msg = string.Empty;
                      if (!Settings.Default.MultiDoc)
                      {
                        using (var inputBox = new InputBox("Type in a new spelling for this selected text...", r.Text))
                        {
                          inputBox.StartPosition = FormStartPosition.CenterParent;
                          if (DialogHelper.IsYesOrOK(inputBox.ShowDialog()))
                          {
                            msg = inputBox.TextInputted;
                          }
                          else
                          {
                            if (inputBox.DialogResult == DialogResult.Cancel) abortFunction = true;
                          }
                        }
                      }
                      else abortFunction = true;

                      if (!abortFunction)
                      {
                        // Entering the same text as is already there counts as an abort rather
                        // than a replacement, so no failure message is shown.
                        if (msg != r.Text) rng.ReplaceFunction(Model.CurrentCheck, ref r, msg);
                        else abortFunction = true;
                      }
                      break;
                    // For these ids the definition paragraph is read from column 3 of the results
                    // for AbbrevUsedBeforeDefinition and from column 1 for AbbrevDefinedTwice; the
                    // bracket paragraph is always read from column 4.
                    case 25:
                    case 27:
                      var strDefinedInPara = string.Empty;
                      var strBracketInPara = string.Empty;
                      if (Model.CurrentCheck == CheckTypes.AbbrevUsedBeforeDefinition)
                        strDefinedInPara = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 3];
                      else if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
                        strDefinedInPara = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 1];
                      strBracketInPara = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 4];

                      var abb = new AbbreviationsBase(Model.CurrentCheck);

                      var doAbb = false;
                      // CanAcroBeFixed is asked only for AbbrevDefinedTwice or when the last list
                      // item is selected; in every other case the fix goes ahead.
                      if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice || listBoxFunction.SelectedIndex == listBoxFunction.Items.Count - 1) doAbb = abb.CanAcroBeFixed(r.Text, strDefinedInPara, strBracketInPara);
                      else doAbb = true;
                      if (doAbb)
                      {
                        var originalText = string.Copy(originalStringArray[Model.PointInFunctionOnScreen, i]);

                        if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
                        {
                          // If the suggestion ends in ';' and the character just after the range
                          // is also ';', the suggestion's ';' is dropped so it is not doubled; for
                          // example, "ABC;" becomes "ABC". The range end is moved back afterwards.
                          if (originalText.Substring(originalText.Length - 1, 1) == ";")
                          {
                            r.MoveEnd(Word.WdUnits.wdCharacter, 1);
                            if (r.Text.Substring(r.Text.Length - 1, 1) == ";")
                            {
                              originalText = originalText.Substring(0, originalText.Length - 1);
                            }

                            r.MoveEnd(Word.WdUnits.wdCharacter, -1);
                          }
                        }
                        rng.ReplaceFunction(Model.CurrentCheck, ref r, originalText);
                        originalText = null;
                      }
                      break;
                    // Asks for a suggested spelling, prefilled with the stored suggestion. With
                    // MultiDoc set, or when the dialog is not confirmed, the text stays empty and
                    // the row is aborted.
                    case 29:
                      var msgBoth = string.Empty;
                      if (!Settings.Default.MultiDoc)
                      {
                        if (!string.IsNullOrEmpty(originalStringArray[Model.PointInFunctionOnScreen, i])) msgBoth = string.Copy(originalStringArray[Model.PointInFunctionOnScreen, i]);
                        using (var inputBox = new InputBox("Type in suggested spelling...", msgBoth))
                        {
                          inputBox.StartPosition = FormStartPosition.CenterParent;
                          if (DialogHelper.IsYesOrOK(inputBox.ShowDialog()))
                          {
                            msgBoth = inputBox.TextInputted;
                          }
                          else msgBoth = string.Empty;
                        }
                      }


                      if (msgBoth != string.Empty)
                      {
                        // Scans the StyleResults setting rows for the BoderBothSides resource key;
                        // any value other than "No" switches to the append-only form below.
                        var allGood = true;
                        if (Model.GetCurrentCheckDataModel().StyleResults != null)
                        {
                          for (int j = 0; j <= Model.GetCurrentCheckDataModel().StyleResults.Settings.GetUpperBound(0); j++)
                          {
                            if (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().StyleResults.Settings[j, 0]))
                            {
                              if (Model.GetCurrentCheckDataModel().StyleResults.Settings[j, 0] == Resources.BoderBothSides)
                              {
                                if (Model.GetCurrentCheckDataModel().StyleResults.Settings[j, 1] != "No")
                                {
                                  allGood = false;
                                  break;
                                }
                              }
                            }
                          }
                        }
                        // Append-only form: range "colour" with entry "color" becomes
                        // "colour[COMMENT:color]"; the wrapped form below gives
                        // "color[COMMENT:colour]". Word widens the range over inserted text, so
                        // the whole result is selected.
                        if (!allGood) r.InsertAfter("[COMMENT:" + msgBoth + "]");
                        else
                        {
                          r.InsertBefore(msgBoth + "[COMMENT:");
                          r.InsertAfter(@"]");
                        }
                        r.Select();
                      }
                      else abortFunction = true;
                      break;
                    // Same trailing ';' handling as the abbreviation case, then the stored
                    // suggestion replaces the range.
                    case 6:
                    case 7:
                    case 8:
                    case 21:
                    case 31:
                      var originalText1 = originalStringArray[Model.PointInFunctionOnScreen, i];
                      if (originalText1.Substring(originalText1.Length - 1, 1) == ";")
                      {
                        r.MoveEnd(Word.WdUnits.wdCharacter, 1);
                        if (r.Text.Substring(r.Text.Length - 1, 1) == ";")
                        {
                          originalText1 = originalText1.Substring(0, originalText1.Length - 1);
                        }

                        r.MoveEnd(Word.WdUnits.wdCharacter, -1);
                      }
                      rng.ReplaceFunction(Model.CurrentCheck, ref r, originalText1);
                      break;
                    case 14:
                      var doubleSpaceText = originalStringArray[Model.PointInFunctionOnScreen, i];
                      var replacementAllowed = true;

                      // Column 2 of the result counts is cast to StyleTypes to choose the
                      // sub-rule, and column 3 is also read for ordinals.
                      var pageCount = Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2];
                      switch ((StyleTypes)pageCount)
                      {
                        case StyleTypes.Ordinals:
                          // For ordinals, when column 3 is 2 or more the comparison ignores case,
                          // otherwise it is exact; a suggestion equal to the range text blocks the
                          // replacement.
                          if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] >= 2)
                          {
                            if (doubleSpaceText.ToLower() == r.Text.ToLower()) replacementAllowed = false;
                          }
                          else if (doubleSpaceText == r.Text) replacementAllowed = false;
                          break;
                        case StyleTypes.Percentages:
                          // For percentages, a suggestion that starts with '%' loses that '%' when
                          // the character before the range is already '%'; the range start is then
                          // moved back.
                          if (doubleSpaceText.Substring(0, 1) == "%")
                          {
                            r.Start--;
                            if (r.Text.Substring(0, 1) == "%") doubleSpaceText = doubleSpaceText.Substring(1, doubleSpaceText.Length - 1);
                            r.Start++;
                          }
                          break;
                      }

                      if (replacementAllowed) rng.ReplaceFunction(Model.CurrentCheck, ref r, doubleSpaceText);
                      // The superscript preference is applied when nothing was replaced, and also
                      // for ordinals with column 3 at 2 or more.
                      if (!replacementAllowed || (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] >= 2 && (StyleTypes)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2] == StyleTypes.Ordinals))
                      {
                        ApplySuperscriptPreference(ref r, false);
                      }
                      break;
                    case 42:
                      // If the range text lacks the FineWordWildcardBefore resource text, only the
                      // subscript preference is applied; otherwise the suggestion is written and
                      // made superscript, -1 being Word's true.
                      if (r.Text.IndexOf(Resources.FineWordWildcardBefore) == -1)
                      {
                        ApplySubscriptPreference(ref r, false);
                      }
                      else
                      {
                        rng.ReplaceFunction(Model.CurrentCheck, ref r, originalStringArray[Model.PointInFunctionOnScreen, i]);
                        r.Font.Superscript = -1;
                      }
                      break;
                    case 20:
                      // Word reports -1 for italic and 0 for not italic; any other value, such as
                      // the one for mixed formatting, takes the else path and the range becomes
                      // italic.
                      var checkItalics = r.Italic;
                      if (checkItalics == -1)
                      {
                        r.Italic = 0;
                      }
                      else
                      {
                        r.Italic = -1;
                      }
                      break;
                    default:
                      // All other checks write the stored suggestion; CapOfPhrases also rebuilds
                      // the list of capitalised phrases from the ignore box on the fix pane.
                      var originalText2 = originalStringArray[Model.PointInFunctionOnScreen, i];
                      rng.ReplaceFunction(Model.CurrentCheck, ref r, originalText2);
                      if (Model.CurrentCheck == CheckTypes.CapOfPhrases)
                      {
                        Model.CommonCheckData.strPhrasesInCaps = StringExtensions.NotACappedPhrase(this.GetFixPane().textBoxPhrasesToIgnore.Text, Model.CommonCheckData.strPhrasesInCaps);
                      }
                      break;
                  }
                }
                catch
                {
                  // Any exception raised while fixing marks the row as failed instead of leaving
                  // the method.
                  errorInFind = true;
                }
              }
            }
            // A null range is a failure and null text counts as success. Unchanged text is a
            // failure except for Italics and Superscript, for Wildcards when the suggestion holds
            // the explain marker, and for ordinal StylePoints with column 3 at 2 or more.
            if (r == null) errorInFind = true;
            else if (r.Text == null)
            {
            }
            else if (orginalText == r.Text)
            {
              if (Model.CurrentCheck != CheckTypes.Italics && Model.CurrentCheck != CheckTypes.Superscript)
              {
                if (Model.CurrentCheck == CheckTypes.Wildcards)
                {
                  if (originalStringArray[Model.PointInFunctionOnScreen, i].IndexOf(Properties.Resources.Wildcard_explain) == -1) errorInFind = true;
                }
                else if (Model.CurrentCheck == CheckTypes.StylePoints)
                {
                  if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] >= 2 && (StyleTypes)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2] == StyleTypes.Ordinals)
                  {
                    //do nothing
                  }
                  else errorInFind = true;
                }
                else errorInFind = true;
              }
            }
            if (errorInFind)
            {
              // Aborted rows report nothing. A single fix shows a message, unless MultiDoc is set,
              // and turns screen updating back on; Fix All only counts the failure, and only when
              // the row is not already "**Incomplete**".
              if (!abortFunction)
              {
                if (action != FixButtonAction.FixAll)
                {
                  if (!Settings.Default.MultiDoc)
                  {
                    DialogHelper.ShowBox(this, "PerfectIt was unable to perform this action, most likely because of a conflict with a previous selection.\r\nClick Refresh to see updated options.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    wordApp.ScreenUpdating = true;
                  }
                }
                else
                {
                  if (strRangeProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i] != "**Incomplete**")
                  {
                    this.errorCount = this.errorCount + 1;
                  }
                }
              }
            }
            else
            {
              // On success the row is replaced with a green "**Incomplete**" entry and the results
              // list is redrawn.
              AddOrReplaceErrorItem(listBoxFunction, "**Incomplete**", TrafficLight.Green, ErrorType.Check, AddOrReplace.Replace, strRangeProperties, true, i, null);
              RefreshResultsList(Model.CurrentCheck);
            }
          }
          #endregion

          #region Undo
          else if (action == FixButtonAction.Undo)
          {
            try
            {
              // Undo leaves ranges containing character 5 alone, and it reverses each fix
              // according to the current check.
              if (r != null && !string.IsNullOrEmpty(r.Text))
              {
                if (r.Text.IndexOf(Convert.ToString(Convert.ToChar(5))) == -1)
                {
                  // Italics are toggled back with the same -1 and 0 rule used for the fix.
                  if (Model.CurrentCheck == CheckTypes.Italics)
                  {
                    var checkItalics = r.Italic;
                    if (checkItalics == -1)
                    {
                      r.Italic = 0;
                    }
                    else
                    {
                      r.Italic = -1;
                    }
                  }
                  else if (Model.CurrentCheck == CheckTypes.StylePoints)
                  {
                    // StylePoints restores the saved text; for ordinals with column 3 at 2 or more
                    // it also reapplies the superscript preference with true, mirroring the false
                    // used for the fix.
                    rng.ReplaceFunction(Model.CurrentCheck, ref r, strUndoString[Model.PointInFunctionOnScreen, i]);

                    if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] >= 2 && (StyleTypes)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2] == StyleTypes.Ordinals)
                    {
                      this.ApplySuperscriptPreference(ref r, true);
                    }
                  }
                  else if (Model.CurrentCheck == CheckTypes.Superscript)
                  {
                    // Superscript mirrors the fix: without the FineWordWildcardBefore text the
                    // subscript preference is reapplied, otherwise the saved text is restored and
                    // superscript is cleared.
                    if (strUndoString[Model.PointInFunctionOnScreen, i].IndexOf(Resources.FineWordWildcardBefore) == -1)
                    {
                      this.ApplySubscriptPreference(ref r, true);
                    }
                    else
                    {
                      rng.ReplaceFunction(Model.CurrentCheck, ref r, strUndoString[Model.PointInFunctionOnScreen, i]);
                      r.Font.Superscript = 0;
                    }
                  }
                  else rng.ReplaceFunction(Model.CurrentCheck, ref r, strUndoString[Model.PointInFunctionOnScreen, i]);
                  // After an undo the row shows its original list text again, in amber.
                  AddOrReplaceErrorItem(listBoxFunction, strRangeProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, i], TrafficLight.Amber, ErrorType.Check, AddOrReplace.Replace, strRangeProperties, true, i, null);
                  RefreshResultsList(Model.CurrentCheck);
                }
              }
              else if (r != null)
              {
                // A range whose text has become empty still gets its saved text written back and
                // the row reset to amber.
                rng.ReplaceFunction(Model.CurrentCheck, ref r, strUndoString[Model.PointInFunctionOnScreen, i]);
                AddOrReplaceErrorItem(listBoxFunction, strRangeProperties.arrListBoxActualText[Model.PointInFunctionOnScreen, i], TrafficLight.Amber, ErrorType.Check, AddOrReplace.Replace, strRangeProperties, true, i, null);
                RefreshResultsList(Model.CurrentCheck);
              }
            }
            catch
            {
              // Any failure during undo is reported, unless MultiDoc is set, and the loop moves on
              // to the next row.
              if (!Settings.Default.MultiDoc)
              {
                DialogHelper.ShowBox(this, "PerfectIt was unable to undo this action, most likely because of a conflict with a previous selection.\r\nClick Refresh to see updated options.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
              }
            }
          }
          #endregion
        }
        else
        {
          // Reached for rows whose text is empty or "**Terminated**".
          if (!Settings.Default.MultiDoc)
          {
            DialogHelper.ShowBox(this, "The current row has been marked to be skipped.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
          }
        }
      }

      // After all rows are processed, the same action and arrays are passed to the shared
      // follow-up step.
      await RunFixButtonActionAsync(strRangeProperties, listBoxFunction, action);

      isRefreshing = false;
    }
    #endregion
  }
}
