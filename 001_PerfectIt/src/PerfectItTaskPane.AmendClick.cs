/*
 * Applies or reverts the fixes that a proofreading check proposed, either for the selected list
 * row or, with Fix All, for the rows of the list. AmendClick takes the top list box and its
 * parallel arrays from NameOfTopListbox: Word ranges, proposed texts, saved originals and display
 * strings. For each row it trims control characters off the range, then branches on
 * Model.CurrentCheck to replace text through the Ranges helper, insert a definition, toggle
 * italics or superscript, or reassign a style. Before each edit the range's text is saved into
 * arrResultsReplace, which Undo later writes back. A fix that leaves the text unchanged is usually
 * treated as failed; successes are relabelled "Fixed", and undone rows get their earlier label
 * back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Pack.FormattingChecks.Checks;
using TorvoTor.Utilities;
using PerfectIt.Models;
using PerfectIt.Properties;
using PerfectIt.Shared.Hosts;

namespace PerfectIt
{
    public partial class PerfectItTaskPane: AddinExpress.WD.ADXWordTaskPane, IDocNamedTaskPane
    {
        #region amend click
        /// <summary>
        /// Handles Fix, Fix All and Undo for the current check. The sender argument picks the
        /// action and e is not read. Every results array is indexed as
        /// [Model.PointInFunctionOnScreen, row], and row runs over lstbox's items, so the tuple
        /// from NameOfTopListbox has to describe the list that lstbox shows.
        /// </summary>
        private async Task AmendClick(DataTypes.FixButtonAction sender, EventArgs e)
        {
            
            // Raised for the whole run and lowered only after MaybeHighlightNext. An exception
            // escaping the loop leaves it raised.
            fixRunning = true;

            // Get the name of the current Listbox
            var (lstbox, rngs, arrResults, arrResultsReplace, resStrings) = NameOfTopListbox();

            // ReplaceFunction takes the range by ref, so rng may refer to a different range after
            // each call, and later reads of rng.Text see whatever range it hands back.
            Ranges rangesDM = new Ranges(
                SpellingService,
                Logger,
                StyleService,
                WordApp.Application,
                gbLngWordVer,
                Model.docTesting);

            // The selected index is read before CheckBookmarkTextExists is given the list and
            // arrays, and it is the only row a single Fix or Undo acts on.
            int simpleInt = lstbox.SelectedIndex;

            CheckBookmarkTextExists(lstbox, arrResultsReplace, rngs, resStrings);

            // By default the loop covers exactly one row: with item 4 selected, i = 4 and q = 5.
            int i = simpleInt;
            int q = i + 1;

            // If AmendAll then start with the first one and go all the way to the end
            if (sender == DataTypes.FixButtonAction.FixAll)
            {
                // Fix All runs from row 0 to the last item, so for a list of 6 rows i takes the
                // values 0 to 5.
                i = 0;
                q = lstbox.Items.Count;
                if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice 
                    || Model.CurrentCheck == CheckTypes.AbbrevNotUsed)
                {
                    // For these two abbreviation checks Fix All starts at row 1, so in a 6-row
                    // list it works on rows 1 to 5 and leaves row 0 alone.
                    i = 1;
                }
            }

            for (; i < q; i++)
            {
                // The row's displayed label decides whether it can be acted on. Rows labelled
                // "Changed" or "No error found" go to the else branch at the end of the loop and
                // only get a message.
                var strInner = resStrings.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i];
                if (strInner != "Changed" && strInner != "No error found")
                {
                    TorvoTor.PerfectIt.Interop.Word.Range rng;

                    // During Fix All, Word's undo history for the checked document is cleared
                    // before every row, so these edits cannot be stepped back through Word's own
                    // undo list. The add-in's Undo path relies on arrResultsReplace instead.
                    if (sender == DataTypes.FixButtonAction.FixAll)
                        Model.docTesting.UndoClear();

                    // DontFix marks the row as not fixed. DontPopUp suppresses both the failure
                    // message and the Fix All failure count; it is set when the user cancels,
                    // declines to change the text, or no dialog is shown.
                    bool DontFix = false;
                    bool DontPopUp = false;
                    // rng may be null. In that case the trimming below is skipped and
                    // strOriginalRangeText falls back to an empty string.
                    rng = rngs[Model.PointInFunctionOnScreen, i];

                    if (rng != null)
                    {
                        if (!String.IsNullOrEmpty(rng.Text))
                        {
                            // Wildcards ranges are kept exactly as found, control characters
                            // included. Every other check trims them first.
                            if (Model.CurrentCheck != CheckTypes.Wildcards)
                            {
                                if (rng.Text != "\r\u0007" && rng.Text != "\r")
                                {
                                    // Trailing characters below code 32 are removed one at a time
                                    // by moving the end back one character. For example, "word\r"
                                    // becomes "word". The loop stops at the first printable
                                    // character.
                                    while (rng.Text.Length > 0)
                                    {
                                        var strJ = rng.Text.Substring(rng.Text.Length - 1, 1);
                                        if (strJ.First().IsBelow32())
                                            rng.MoveEnd(TorvoTor.PerfectIt.Interop.Word.WdUnits.wdCharacter, -1);
                                        else { break; }
                                    }
                                }

                                // Leading characters below code 32 are removed the same way, by
                                // moving the start forward one character per pass, so "\tword"
                                // becomes "word". The mark test is repeated because trimming the
                                // end may have changed the text.
                                if (rng.Text != "\r\u0007" && rng.Text != "\r")
                                {
                                    for (int a = 0; a < rng.Text.Length; a++)
                                    {
                                        var strK = rng.Text.Substring(0, 1);
                                        if (strK.First().IsBelow32())
                                            rng.MoveStart(TorvoTor.PerfectIt.Interop.Word.WdUnits.wdCharacter, 1);
                                        else
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // The trimmed text is captured here. After the edit it is compared with
                    // rng.Text to decide whether anything changed.
                    string strOriginalRangeText = rng?.Text ?? string.Empty;

                    if (sender == DataTypes.FixButtonAction.Fix || sender == DataTypes.FixButtonAction.FixAll)
                    {
                        // check here whether we want to fix it
                        bool ok = true;
                        // A range is refused when it contains character U+0005, is only a cell or
                        // paragraph mark, or is a single control character. Refused rows skip the
                        // edit and fall through to the unchanged-text test below.
                        if (!string.IsNullOrEmpty(strOriginalRangeText))
                        {
                            if (strOriginalRangeText.IndexOf('\u0005') > -1) ok = false;
                            else
                                if (rng.Text == "\r\u0007" || rng.Text == "\r") ok = false;
                            else if (rng.Text.Length == 1)
                                {
                                    if (rng.Text.First().IsBelow32()) ok = false;
                                }
                        }
                        if (ok)
                        {

                            // make sure the text isn't "No change necessary" or "Fixed"
                            if (strInner != "No change necessary" && strInner != "Fixed")
                            {
                                // Rows already labelled "No change necessary" or "Fixed" are not
                                // edited again. Any exception in this block, from Word or from
                                // string handling, is caught and becomes DontFix, so one failing
                                // row does not end a Fix All run.
                                try
                                {
                                    // The range's text before the edit is stored per row in
                                    // arrResultsReplace. The Undo branch below writes this value
                                    // back, so it has to be saved before any replacement.
                                    arrResultsReplace[Model.PointInFunctionOnScreen, i] = rng.Text;
                                    // Table and figure title checks let the user edit the heading
                                    // in a dialog that is prefilled with the current text.
                                    if (Model.CurrentCheck == CheckTypes.TableTitlesConsistency || Model.CurrentCheck == CheckTypes.TableTitlesMissing || Model.CurrentCheck == CheckTypes.TableBoxFigureOrder)
                                    {
                                        string str = string.Empty;
                                        // In multi-document mode no dialog is shown and DontPopUp
                                        // is set. The row is therefore left unchanged and counts
                                        // as not fixed, without any failure message.
                                        if (!PerfectIt.Properties.Settings.Default.MultiDoc)
                                            using (InputBox inputBox = new InputBox("Type or amend heading here:", rng.Text))
                                            {
                                                inputBox.StartPosition = FormStartPosition.CenterParent;
                                                if (inputBox.ShowDialog().IsYesOrOK())
                                                {
                                                    str = inputBox.TextInputted;
                                                }
                                                else
                                                {
                                                    // Cancel suppresses the failure message, so the row
                                                    // counts as not fixed but silently.
                                                    if (inputBox.DialogResult == DialogResult.Cancel) DontPopUp = true;
                                                }
                                            }
                                        else DontPopUp = true;
                                        if (!DontPopUp)
                                        {
                                            // Typing back the same heading is also a silent no-op
                                            // rather than a reported failure.
                                            if (str != rng.Text)
                                                rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, str);
                                            else DontPopUp = true;
                                        }
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.AbbrevUsedBeforeDefinition || Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
                                    {

                                        #region AMEND ABBREV - USED BEFORE DEF
                                        // Get the acronym based on selection from the view
                                        string strAbbreviated = string.Empty;
                                        string strDefinition = string.Empty;
                                        // The abbreviation comes from column 3 of arrResultsString
                                        // for used-before-definition and from column 1 for
                                        // defined-twice. The definition always comes from column
                                        // 4.
                                        if (Model.CurrentCheck == CheckTypes.AbbrevUsedBeforeDefinition)
                                            strAbbreviated = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 3];
                                        else if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
                                            strAbbreviated = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 1];

                                        strDefinition = Model.GetCurrentCheckDataModel().arrResultsString[Model.PointInFunctionOnScreen, 4];

                                        var Abbrs = new TorvoTor.PerfectIt.Core.Checks.Abbreviations.AbbreviationsBase(Model.CurrentCheck);
                                        bool fixIssue = false;
                                        // CanAcroBeFixed is consulted for every defined-twice row.
                                        // For used-before-definition rows it is consulted only
                                        // when the selected item is the last in the list;
                                        // otherwise the fix goes ahead. When it returns false
                                        // nothing is replaced, so the unchanged-text test reports
                                        // the row as failed.
                                        if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice || lstbox.SelectedIndex == lstbox.Items.Count -1)
                                            fixIssue = Abbrs.CanAcroBeFixed(rng.Text, strAbbreviated, strDefinition);
                                        else fixIssue = true;
                                        if (fixIssue)
                                        {
                                            var strLoc = string.Copy(arrResults[Model.PointInFunctionOnScreen, i]);

                                            // adjust fullstops
                                            if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
                                            {
                                                // If the replacement ends in a full stop and the
                                                // character just after the range is also a full
                                                // stop, the replacement's own stop is dropped to
                                                // avoid a doubled period. For example, "A.B.C."
                                                // placed before an existing "." is written as
                                                // "A.B.C". The end is moved out by one and back by
                                                // one, so rng ends where it started.
                                                if (strLoc.Substring(strLoc.Length - 1, 1) == ".")
                                                {
                                                    rng.MoveEnd(TorvoTor.PerfectIt.Interop.Word.WdUnits.wdCharacter, 1);
                                                    if (rng.Text.Substring(rng.Text.Length - 1, 1) == ".")
                                                    {
                                                        strLoc = strLoc.Substring(0, strLoc.Length - 1);
                                                    }
                                                    rng.MoveEnd(TorvoTor.PerfectIt.Interop.Word.WdUnits.wdCharacter, -1);
                                                }
                                            }

                                            rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, strLoc);
                                        }
                                        #endregion
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.AbbrevWithoutDefinitions)
                                    {

                                        #region AMAEND ABBREV - MISSING DEFS

                                        string strDef = string.Empty;
                                        // The definition prompt is shown only outside
                                        // multi-document mode, prefilled with the row's proposed
                                        // definition when there is one. In multi-document mode
                                        // strDef stays empty and the row is skipped silently.
                                        if (!PerfectIt.Properties.Settings.Default.MultiDoc)
                                        {
                                            if (arrResults[Model.PointInFunctionOnScreen, i].IsNotEmpty())
                                            {
                                                strDef = arrResults[Model.PointInFunctionOnScreen, i];
                                            }
                                            using (InputBox inputBox = new InputBox(StringResource.enter_definition, strDef))
                                            {
                                                inputBox.StartPosition = FormStartPosition.CenterParent;
                                                // Any dialog result other than OK or Yes discards
                                                // the typed text, which also sends the row down the
                                                // silent skip path.
                                                strDef = inputBox.ShowDialog().IsYesOrOK() ? inputBox.TextInputted : string.Empty;
                                            }
                                        }

                                        if (strDef != string.Empty)
                                        {
                                            // blnBefore defaults to true. The style settings
                                            // override it only when StyleResults is present.
                                            bool blnBefore = true;

                                            var rs = Model.GetCurrentCheckDataModel().StyleResults;
                                            if (rs != null)
                                            {
                                                blnBefore = TorvoTor.PerfectIt.Core.Checks.Helpers.AbbreviationsChecksHelpers.GetAbbreviationTermOrderFromSettings(Model.GetCurrentCheckDataModel().StyleResults.Settings);
                                            }

                                            // With blnBefore true the definition follows in
                                            // brackets, so "ABC" becomes "ABC (Alpha Beta Crew)".
                                            // Otherwise the definition leads and the abbreviation
                                            // is bracketed: "Alpha Beta Crew (ABC)". The range is
                                            // selected afterwards so the result is shown in the
                                            // document.
                                            if (blnBefore)
                                            {
                                                rng.InsertAfter(" (" + strDef + ")");
                                            }
                                            else
                                            {
                                                rng.InsertBefore(strDef + " (");
                                                rng.InsertAfter(")");
                                            }

                                            rng.Select();
                                        }
                                        else
                                        {
                                            // An empty definition, whether from Cancel or an empty
                                            // entry, leaves the text unchanged without a failure
                                            // message.
                                            DontPopUp = true;
                                        }
                                        #endregion
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.Wildcards 
                                        || Model.CurrentCheck == CheckTypes.PreferredSpelling 
                                        || Model.CurrentCheck == CheckTypes.AbbrevInTwoForms 
                                        || Model.CurrentCheck == CheckTypes.AbbrevNotUsed
                                        || Model.CurrentCheck == CheckTypes.ConfusedWords)
                                    {

                                        #region AMEND WILDCARD PREF SPEL 2FORM + ABBREV NOTDEFINED 2.

                                        // The row's proposed replacement comes from arrResults,
                                        // and the full-stop handling below works as in the
                                        // defined-twice branch. An empty replacement makes
                                        // Substring throw, and the catch turns that into DontFix.
                                        var strRepl = arrResults[Model.PointInFunctionOnScreen, i];

                                        if (strRepl.Substring(strRepl.Length - 1, 1) == ".")
                                        {
                                            rng.MoveEnd(TorvoTor.PerfectIt.Interop.Word.WdUnits.wdCharacter, 1);
                                            if (rng.Text.Substring(rng.Text.Length - 1, 1) == ".")
                                            {
                                                strRepl = strRepl.Substring(0, strRepl.Length - 1);
                                            }

                                            rng.MoveEnd(TorvoTor.PerfectIt.Interop.Word.WdUnits.wdCharacter, -1);
                                        }

                                        rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, strRepl);

                                        #endregion
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.StylePoints)
                                    {

                                        #region STYLEPOINTS

                                        var strThis = arrResults[Model.PointInFunctionOnScreen, i];

                                        bool boolReplace = true;
                                        // Column 2 of arrResultsCount holds the style type id that
                                        // picks the case below. Column 3 holds a count that
                                        // changes how ordinals are compared. Each case is a guard
                                        // comparing n with a type's Id, so the cast value itself
                                        // is not used.
                                        var n = Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2];

                                        switch ((TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)n)
                                        {
                                            // Decades and the number, currency and dash style
                                            // types are replaced as proposed, with no extra
                                            // handling.
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Decades.Id:
                                                break;
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Xfold.Id:
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.ThousandSeparator.Id:
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Decimals.Id:
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Currency.Id:
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.ConvertHyphenToEnDash.Id:
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.SpacingAroundDashes.Id:
                                                break;
                                            // For ordinals the replacement is skipped when it
                                            // already matches the range. The match is exact when
                                            // column 3 is below 2 and ignores case when it is 2 or
                                            // more, so "1st" against "1ST" counts as a match only
                                            // in the second case.
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Ordinals.Id:
                                                if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] < 2)
                                                {
                                                    if (strThis == rng.Text) boolReplace = false;
                                                }
                                                else
                                                {
                                                    if (strThis.ToLower() == rng.Text.ToLower())
                                                    {
                                                        boolReplace = false;
                                                    }
                                                }

                                                break;
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Percentages.Id:
                                                // A proposed percentage that starts with a space
                                                // loses that space when the document already has a
                                                // space just before the range, so the result does
                                                // not gain a second one. The start is moved back one
                                                // and then restored, leaving rng as it was.
                                                if (strThis.Substring(0, 1) == " ")
                                                {
                                                    rng.Start = rng.Start - 1;
                                                    if (rng.Text.Substring(0, 1) == " ")
                                                        strThis = strThis.Substring(1, strThis.Length - 1);
                                                    rng.Start = rng.Start + 1;
                                                }

                                                break;
                                            case var _ when n == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.AbbreviationFormat.Id:
                                                break;
                                        }

                                        // Only the ordinals case clears boolReplace. The font pass
                                        // below therefore runs only for ordinals rows: when
                                        // nothing was replaced, or whenever column 3 is 2 or more.
                                        // In that condition, && binds before ||.
                                        if (boolReplace)
                                            rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, strThis);

                                        // now re-align the ordinals formatting
                                        if (!boolReplace || Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] >= 2 && (TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2] == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Ordinals)
                                            MakeFontsRightForOrdinals(ref rng, false);

                                        #endregion
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.Superscript)
                                    {

                                        #region SUPERSCRIPT

                                        // Ranges without "^" are fixed by a font pass only, so
                                        // their text stays the same; that is why Superscript is
                                        // exempt from the unchanged-text test. Ranges containing
                                        // "^" get the proposed text and are then set to
                                        // superscript, where Word's -1 means true.
                                        if (rng.Text.IndexOf("^") == -1)
                                        {
                                            MakeFontsRightForSuperAndSubscripts(ref rng, false);
                                        }
                                        else
                                        {
                                            rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, arrResults[Model.PointInFunctionOnScreen, i]);
                                            rng.Font.Superscript = -1;
                                        }

                                        #endregion
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.Italics)
                                    {

                                        #region ITALICS

                                        // Italics toggles the formatting: -1 (italic) becomes 0,
                                        // and any other value, including Word's undefined value
                                        // for mixed formatting, becomes -1.
                                        var l = rng.Italic;
                                        if (l == -1)
                                            rng.Italic = 0;
                                        else
                                            rng.Italic = -1;

                                        #endregion
                                    }
                                    else if (Model.CurrentCheck == HeadingsWithModifiedFormat.CheckType)
                                    {
                                        // The style equal to the range's own style is looked up in
                                        // the active document's styles, falling back to rng.Style
                                        // itself, and assigned back to the range. The text does
                                        // not change, which is why this check is exempt from the
                                        // unchanged-text test.
                                        var style = WordApp.Application.ActiveDocument.Styles.Find((s) => (s == rng.Style)).IfNone(rng.Style);
                                        rng.Style = style;
                                    }
                                    else
                                    {

                                        #region EVERYTHING ELSE

                                        // All remaining checks replace the range with the row's
                                        // proposed text as it stands.
                                        var strInnerHoly = arrResults[Model.PointInFunctionOnScreen, i];
                                        rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, strInnerHoly);
                                        if (Model.CurrentCheck == CheckTypes.CapOfPhrases)
                                        {
                                            // After a capitalisation fix, PhrasesInCaps is
                                            // replaced with the result of NotACappedPhrase,
                                            // applied to the current collection and the
                                            // alternative radio button's text.
                                            Model.CommonCheckData.PhrasesInCaps = FixContainer.AlternativeRadioButton.Text.NotACappedPhrase(Model.CommonCheckData.PhrasesInCaps);
                                        }
                                        #endregion
                                    }
                                }
                                catch
                                {
                                    DontFix = true;
                                }
                            }
                        }

                        // When the text is unchanged and the check isn't formatting-only, the fix
                        // counts as failed. The exceptions are Wildcards whose replacement
                        // contains "¦", and StylePoints ordinals rows where only formatting
                        // changed. A null range skips this comparison.
                        if (rng?.Text != null && strOriginalRangeText == rng.Text && Model.CurrentCheck != CheckTypes.Italics && Model.CurrentCheck != CheckTypes.Superscript && Model.CurrentCheck != HeadingsWithModifiedFormat.CheckType)
                        {
                            if (Model.CurrentCheck == CheckTypes.Wildcards)
                            {
                                if (arrResults[Model.PointInFunctionOnScreen, i].IndexOf("¦") == -1)
                                {
                                    DontFix = true;
                                }
                            }
                            else if (Model.CurrentCheck == CheckTypes.StylePoints)
                            {
                                if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] < 2 || (TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2] != TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Ordinals)
                                {
                                    DontFix = true;
                                }
                            }
                            else
                            {
                                DontFix = true;
                            }
                        }

                        // no change has occurred check. or abbr defn issue
                        if (DontFix)
                        {
                            // For a single Fix outside multi-document mode, a failure shows a
                            // message and turns Word screen updating back on. During Fix All it
                            // only increments iCountCantFix, and not for rows already labelled
                            // "Fixed".
                            if (!DontPopUp)
                            {
                                // after any manual fix handling
                                if (sender != DataTypes.FixButtonAction.FixAll)
                                {
                                    if (!PerfectIt.Properties.Settings.Default.MultiDoc)  // if MDI we do this elsewhere, because the button is not on this window generally...
                                    {
                                        TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, "Fix has not been successful. Please make the change directly into Word");
                                        WordApp.SetScreenUpdating(true);
                                    }
                                }
                                else if (resStrings.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i] != "Fixed")
                                    iCountCantFix++;
                            }
                        }
                        else // result must have been fixed for us to get here, so report this fix into the list box
                        {
                            // Success relabels row i as "Fixed" with a green light, replacing the
                            // item in place, and refreshes the buttons for the current check.
                            // Italics, Superscript and heading-format rows reach this point even
                            // when their text is unchanged.
                            FillItem(lstbox, "Fixed", DataTypes.TrafficLight.Green, DataTypes.ErrorType.Check, AddOrReplace.Replace, resStrings, Model.CurrentCheck, true, i);
                            EnableButtons(Model.CurrentCheck);
                        }
                    }
                    else if (sender == DataTypes.FixButtonAction.Undo)
                    {
                        // Undo writes back the text saved in arrResultsReplace when the row was
                        // fixed. It then restores the row's earlier label from
                        // arrListBoxActualText with an amber light.
                        try
                        {
                            if (rng != null && !String.IsNullOrEmpty(rng.Text))
                            {
                                // Ranges containing U+0005 are left alone, and their list row is
                                // not updated.
                                if (rng.Text.IndexOf('\u0005') == -1)
                                {
                                    if (Model.CurrentCheck == CheckTypes.Italics)
                                    {
                                        // Italics undo uses the same toggle as the fix, so it
                                        // flips whatever state the range is in now.
                                        var strIoriginalRng = rng.Italic;
                                        if (strIoriginalRng == -1)
                                        {
                                            rng.Italic = 0;
                                        }
                                        else
                                        {
                                            rng.Italic = -1;
                                        }
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.StylePoints)
                                    {
                                        rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, arrResultsReplace[Model.PointInFunctionOnScreen, i]);
                                        // Ordinals rows with column 3 at 2 or more also have their
                                        // font pass reversed, mirroring the fix.
                                        if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] >= 2 && (TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 2] == TorvoTor.PerfectIt.Core.DataTypes.Configuration.StyleTypes.Ordinals)
                                        {
                                            MakeFontsRightForOrdinals(ref rng, true);
                                        }
                                    }
                                    else if (Model.CurrentCheck == CheckTypes.Superscript)
                                    {
                                        // Superscript undo is chosen by the saved original text.
                                        // Without "^" the font pass is reversed; with "^" the text
                                        // is restored and superscript is turned off.
                                        if (arrResultsReplace[Model.PointInFunctionOnScreen, i].IndexOf("^") == -1)
                                        {
                                            MakeFontsRightForSuperAndSubscripts(ref rng, true);
                                        }
                                        else
                                        {
                                            rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, arrResultsReplace[Model.PointInFunctionOnScreen, i]);
                                            rng.Font.Superscript = 0;
                                        }
                                    }
                                    else rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, arrResultsReplace[Model.PointInFunctionOnScreen, i]);
                                    FillItem(lstbox, resStrings.arrListBoxActualText[Model.PointInFunctionOnScreen, i], DataTypes.TrafficLight.Amber, DataTypes.ErrorType.Check, AddOrReplace.Replace, resStrings, Model.CurrentCheck, true, i);
                                    EnableButtons(Model.CurrentCheck);
                                }
                            }
                            else if (rng != null)
                            {
                                // An empty range, such as one whose text the fix removed, still
                                // gets the saved text written back and its label restored.
                                rangesDM.ReplaceFunction(Model.CurrentCheck, ref rng, arrResultsReplace[Model.PointInFunctionOnScreen, i]);

                                FillItem(lstbox, resStrings.arrListBoxActualText[Model.PointInFunctionOnScreen, i], DataTypes.TrafficLight.Amber, DataTypes.ErrorType.Check, AddOrReplace.Replace, resStrings, Model.CurrentCheck, true, i);
                                EnableButtons(Model.CurrentCheck);
                            }
                        }
                        catch
                        {
                            // Any exception during undo shows a message outside multi-document
                            // mode, and the row label is left as it was.
                            if (!PerfectIt.Properties.Settings.Default.MultiDoc) // if MDI we do this elsewhere, because the button is not on this window generally...
                            {
                                TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, "Undo has not been successful. Please make the change directly into Word");
                            }
                        }
                    }
                }
                else
                {
                    // Rows labelled "Changed" or "No error found" are never edited. Outside
                    // multi-document mode each one shows this message, so during Fix All it can
                    // appear once per such row.
                    if (!PerfectIt.Properties.Settings.Default.MultiDoc) // if MDI we do this elsewhere, because the button is not on this window generally...
                    {
                        TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, "This error has been adjusted and should be fixed manually");
                    }
                }
            }

            // Runs once after the loop with the same list and strings, whatever the outcome of the
            // individual rows.
            await MaybeHighlightNext(resStrings, lstbox, sender);

            fixRunning = false;
        }
        #endregion amend click
    }

}
