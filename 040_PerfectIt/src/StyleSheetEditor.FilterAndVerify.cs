/*
 * Filters the editor's grid rows against what is typed in its input controls, recomputes which
 * action controls are enabled, and checks a candidate entry against per-check text rules.
 * FilterRowsByName and FilterRowsByReplacement show or hide rows of the grid returned by egu() and
 * then call Verify. Verify reads the current mode from egy(), the input texts and the table from
 * egw(), then sets the caption and Enabled state of ebi and the Enabled state of ebj. VerifyEntry
 * collects name, find, replace and comment values from the input controls or from the grid's
 * current row, and hands them to CheckTextOfEntry, which returns false and may show a message when
 * a rule fails. The flags ecs, ecu, readOnly and ecr are shared by these methods and gate
 * filtering, hiding, enabling and warnings.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Helpers;
using PerfectIt.Helpers;

namespace PerfectIt
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Shows only the grid rows whose categoryValue cell equals ebz and whose name cell, after
        /// substitution, equals ebg.Text, sends every other row through HideRow, and then runs
        /// Verify. The method does nothing while ecs is set. Any exception is logged, HitError is
        /// set, a message built from ebp is shown, and the form closes.
        /// </summary>
        private void FilterRowsByName()
        {
            try
            {
                if (!ecs)
                {
                    // In Combined mode, choosing the Punctuation check clears ebh's items and
                    // rebuilds ecq: BespokeOptions for the check with a zero argument when
                    // ebg.Text differs from a fixed string, HighlightColors when it matches.
                    if (egy() == EditorMode.Combined)
                    {
                        int intCheckId = eir(string.Empty);
                        if (intCheckId == (int)CheckId.Punctuation)
                        {
                            ebh.Items.Clear();
                            var punctuationSigns = new PunctuationSigns();
                            if (ebg.Text != aa.nq(1132420003))
                                ecq = punctuationSigns.BespokeOptions((CheckId)intCheckId, 0);
                            else
                                ecq = punctuationSigns.HighlightColors();
                        }
                    }

                    // An empty ebg.Text skips the row loop, so row visibility stays as it was, but
                    // Verify below still runs.
                    string strSelectedName = ebg.Text;
                    if (!string.IsNullOrEmpty(strSelectedName))
                    {
                        // Selection and the current cell are cleared before any row changes
                        // visibility, so no row being hidden is the grid's current row.
                        egu().ClearSelection();
                        egu().CurrentCell = null;
                        foreach (DataGridViewRow row in egu().Rows)
                        {
                            // shouldIgnore marks a row that must stay visible. Rows left false
                            // fall through to HideRow at the end of the loop.
                            bool shouldIgnore = false;
                            var categoryValue = string.Empty;
                            if (row.Cells[aa.nq(1132447491)].Value != null)
                                categoryValue = row.Cells[aa.nq(1132447491)].Value.ToString();
                            // When ebz is empty no row can match, so every row is handed to
                            // HideRow.
                            if (!string.IsNullOrEmpty(ebz))
                            {
                                if (ebz == categoryValue)
                                {
                                    var name = string.Empty;
                                    if (row.Cells[aa.nq(1132446472)].Value != null)
                                    {
                                        name = row.Cells[aa.nq(1132446472)].Value.ToString();
                                        // Both substitutions apply only when the name contains the
                                        // first search string. The second Replace never runs on a
                                        // name without it. The substituted form is what gets
                                        // compared to ebg.Text.
                                        if (name.IndexOf(aa.nq(1132412421)) > -1)
                                        {
                                            name = name.Replace(aa.nq(1132412421), aa.nq(1132447372));
                                            name = name.Replace(aa.nq(1132405050), aa.nq(1132405453));
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(name))
                                    {
                                        // The comparison is exact and case-sensitive, unlike the
                                        // uppercase comparisons Verify uses against the table.
                                        if (name == strSelectedName)
                                        {
                                            // Matching rows are made visible through the row
                                            // index, which also restores rows that an earlier
                                            // filter had hidden.
                                            egu().Rows[row.Index].Visible = true;
                                            shouldIgnore = true;
                                        }
                                    }
                                }
                            }

                            if (!shouldIgnore)
                            {
                                HideRow(row);
                            }
                        }
                    }

                    // Verify runs after every filter pass, including the pass where ebg.Text was
                    // empty, so the action controls follow the current inputs.
                    Verify();
                }
            } catch (Exception err)
            {
                // The catch handles any failure in filtering or in Verify. Closing the form ends
                // editing after the message is shown.
                ebb.LogDebug(err);
                HitError = true;
                DialogHelper.ShowBox(this, ebp + aa.nq(1132447567), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                Close();
            }
        }

        /// <summary>
        /// Returns nothing; its results are the caption and Enabled state of ebi and the Enabled
        /// state of ebj. It first decides whether the current inputs differ from a stored entry,
        /// then whether a row is selected that can be deleted. readOnly keeps both controls
        /// disabled.
        /// </summary>
        private void Verify()
        {
            // Set the state of the update and add buttons
            bool blnChanged = false;
            // blnBaseValid first records whether the mode or ebz allows adding at all. It is
            // reused further down to mean that a matching stored entry exists.
            bool blnBaseValid = false;

            // Determine if the base row is valid
            if (egy() == EditorMode.Capitalization || egy() == EditorMode.Transform || egy() == EditorMode.Phrases)
            {
                // These three modes count as valid without looking at ebz.
                blnBaseValid = true;
            }
            else if (!string.IsNullOrEmpty(ebz) && ebz != aa.nq(1132446819))
            {
                // Other modes need a non-empty ebz that also differs from a fixed string.
                blnBaseValid = true;
            }

            // Add/Update button
            if (blnBaseValid)
            {
                // The default caption is set first. A matching stored row may switch it to the
                // alternate caption in the loop below.
                if (egy() == EditorMode.Wordlist || egy() == EditorMode.Replacement || egy() == EditorMode.TextTransform)
                {
                    ebi.Text = aa.nq(1132396894);
                    if (egy() == EditorMode.Wordlist)
                    {
                        // In Wordlist mode the entry counts as changed only when ebm is non-empty
                        // and no live row holds the same value ignoring case. For example, a
                        // stored "colour" and ebm "COLOUR" leave blnChanged false and ebi
                        // disabled.
                        if (!string.IsNullOrEmpty(ebm.Text))
                        {
                            blnChanged = true;

                            var strMatch = ebm.Text.ToUpper();
                            foreach (DataRow row in egw().Rows)
                            {
                                // The RowState test skips deleted rows. The catch also swallows
                                // DeletedRowInaccessibleException for a row whose state changes
                                // during the read.
                                try
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        var strMyName = row[aa.nq(1132425360)].ToString();
                                        if (strMyName.ToUpper() == strMatch)
                                        {
                                            blnChanged = false;
                                            break;
                                        }
                                    }
                                }
                                catch (DeletedRowInaccessibleException)
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        // The first loop over the table only changes the caption. It stops at the
                        // first live row for ebz whose key column matches the input ignoring case.
                        int intCheckId = eir(string.Empty);

                        if (egw() != null)
                        {
                            foreach (DataRow row in egw().Rows)
                            {
                                try
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (row[aa.nq(1132446834)].ToString() == ebz)
                                        {
                                            // Groups and UnusuallyCapitalized key entries on the
                                            // replacement column compared with ebn. Every other
                                            // check keys on the find column compared with ebm.
                                            if (intCheckId != (int)CheckId.Groups && intCheckId != (int)CheckId.UnusuallyCapitalized)
                                            {
                                                var strData = row[aa.nq(1132425360)].ToString();
                                                if (strData.ToUpper() == ebm.Text.ToUpper())
                                                {
                                                    ebi.Text = aa.nq(1132447456);
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                var strDataFind = row[aa.nq(1132425333)].ToString();
                                                if (strDataFind.ToUpper() == ebn.Text.ToUpper())
                                                {
                                                    ebi.Text = aa.nq(1132447456);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (DeletedRowInaccessibleException)
                                {
                                }
                            }
                        }

                        // blnChanged starts true. Checks other than the four listed also require a
                        // non-empty ebn.
                        blnChanged = true;
                        if (intCheckId != (int)CheckId.Wordlist && intCheckId != (int)CheckId.Wordy && intCheckId != (int)CheckId.ConsecutiveSpaces && intCheckId != (int)CheckId.NumbersIncomplete)
                        {
                            if (string.IsNullOrEmpty(ebn.Text))
                                blnChanged = false;
                        }

                        if (egw() != null)
                        {
                            // The second loop is matched by the row's check id column rather than
                            // by ebz. It compares the stored replacement for the first row whose
                            // find value equals ebm ignoring case. Groups and UnusuallyCapitalized
                            // skip this comparison.
                            foreach (DataRow row in egw().Rows)
                            {
                                try
                                {
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        if (intCheckId != (int)CheckId.Groups && intCheckId != (int)CheckId.UnusuallyCapitalized)
                                        {
                                            var strFindWord = row[aa.nq(1132425360)].ToString();
                                            if (strFindWord.ToUpper() == ebm.Text.ToUpper())
                                            {
                                                var checkId = Convert.ToInt32(row[aa.nq(1132447504)].ToString());
                                                if (checkId == intCheckId)
                                                {
                                                    var strReplaceWord = row[aa.nq(1132425333)].ToString();
                                                    // An empty ebn, or a stored replacement equal to ebn
                                                    // with the same case, means nothing has changed.
                                                    if (string.IsNullOrEmpty(ebn.Text))
                                                        blnChanged = false;
                                                    else if (strReplaceWord == ebn.Text)
                                                    {
                                                        blnChanged = false;
                                                        // For NumbersFully, a stored boolean that differs
                                                        // from edi.Checked still counts as a change. For
                                                        // example, a stored "True" with edi unchecked
                                                        // re-enables ebi even though the text is the same.
                                                        if (intCheckId == (int)CheckId.NumbersFully)
                                                        {
                                                            var strOutput = row[aa.nq(1132452067)].ToString();
                                                            if (!string.IsNullOrEmpty(strOutput))
                                                            {
                                                                var boolOutput = Convert.ToBoolean(strOutput);
                                                                if (boolOutput != edi.Checked)
                                                                {
                                                                    blnChanged = true;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // The loop stops at the first row matching both find
                                                    // text and check id. When that row's replacement
                                                    // differs, blnChanged stays true.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (DeletedRowInaccessibleException)
                                {
                                }
                            }
                        }
                    }
                }
                else if (egy() == EditorMode.Combined)
                {
                    // Combined mode counts a change only when ebg and ebh are both non-empty, a
                    // current row is found, and that row's cell differs from ebh.
                    if (!string.IsNullOrEmpty(ebg.Text))
                    {
                        if (!string.IsNullOrEmpty(ebh.Text))
                        {
                            int intCurrentRow = CalculateCurrentRow();
                            if (intCurrentRow != -1)
                            {
                                var strLook = egu().Rows[intCurrentRow].Cells[aa.nq(1132446913)].Value.ToString();
                                if (strLook != ebh.Text)
                                    blnChanged = true;
                            }
                        }
                    }
                }
                else if (egy() == EditorMode.Capitalization || egy() == EditorMode.Transform || egy() == EditorMode.Phrases)
                {
                    // In these three modes blnChanged is set true once ebm and ebh are non-empty.
                    // With no current row it stays true and keeps the default caption.
                    if (!string.IsNullOrEmpty(ebm.Text))
                    {
                        if (!string.IsNullOrEmpty(ebh.Text))
                        {
                            var strButtonText = aa.nq(1132396894);
                            int intCurrentRow = CalculateCurrentRow();
                            blnChanged = true;
                            if (intCurrentRow != -1)
                            {
                                var strLook = egu().Rows[intCurrentRow].Cells[aa.nq(1132446913)].Value.ToString();
                                var strName = egu().Rows[intCurrentRow].Cells[aa.nq(1132446472)].Value.ToString();
                                // Only Capitalization applies the same name substitution that
                                // FilterRowsByName uses before comparing.
                                if (egy() == EditorMode.Capitalization)
                                {
                                    strName = strName.Replace(aa.nq(1132412421), aa.nq(1132447372));
                                    strName = strName.Replace(aa.nq(1132405050), aa.nq(1132405453));
                                }

                                // When the row's cell differs from ebh and ebm names that row (raw
                                // or substituted, ignoring case), the alternate caption is used.
                                // When the cell equals ebh and ebm names the row, nothing has
                                // changed and ebi is disabled.
                                if (strLook != ebh.Text)
                                {
                                    if (ebm.Text.ToUpper() == egu().Rows[intCurrentRow].Cells[aa.nq(1132446472)].Value.ToString().ToUpper())
                                        strButtonText = aa.nq(1132447427);
                                    else if (ebm.Text.ToUpper() == strName.ToUpper())
                                        strButtonText = aa.nq(1132447427);
                                }
                                else
                                {
                                    if (ebm.Text.ToUpper() == egu().Rows[intCurrentRow].Cells[aa.nq(1132446472)].Value.ToString().ToUpper())
                                        blnChanged = false;
                                    else if (ebm.Text.ToUpper() == strName.ToUpper())
                                        blnChanged = false;
                                }
                            }

                            ebi.Text = strButtonText;
                        }
                    }
                }
            }

            // readOnly disables ebi whatever the comparison found.
            ebi.Enabled = (blnChanged && !readOnly);

            // Determine if there is a row to delete
            bool blnSelected = false;
            // blnSelected becomes true if any row is selected. It also becomes true if any
            // unselected row is met while the grid has a current cell with a row index of zero or
            // more.
            foreach (DataGridViewRow row in egu().Rows)
            {
                if (row.Selected)
                {
                    blnSelected = true;
                }
                else if (egu().CurrentCell != null)
                {
                    int intCurrentRow = egu().CurrentCell.RowIndex;
                    if (intCurrentRow > -1)
                    {
                        blnSelected = true;
                    }
                }
            }

            // Visible rows are counted only when nothing counted as selected. Exactly one visible
            // row, for example the single row left by a filter, counts as a selection. Two or more
            // do not.
            int intVisibleRows = 0;
            if (!blnSelected)
            {
                foreach (DataGridViewRow row in egu().Rows)
                {
                    if (row.Visible)
                        intVisibleRows++;
                }
            }

            if (intVisibleRows == 1)
                blnSelected = true;

            // When nothing counts as selected, ebj is left in whatever state it already had.
            if (blnSelected)
            {
                var intCheckId = eir(string.Empty);

                bool blnReadyToDelete = false;
                // In these four modes, deletion depends on the first live row for ebz whose name
                // column equals ebg.Text (Combined) or ebm (other modes). That row is deletable
                // when its other column differs from a fixed string.
                if (egy() == EditorMode.Combined || egy() == EditorMode.Transform || egy() == EditorMode.Capitalization || egy() == EditorMode.Phrases)
                {
                    var strParameter = string.Empty;

                    if (egy() == EditorMode.Combined)
                        strParameter = ebg.Text;
                    else
                        strParameter = ebm.Text;

                    foreach (DataRow row in egw().Rows)
                    {
                        try
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                if (row[aa.nq(1132446834)].ToString() == ebz)
                                {
                                    var findWord = row[aa.nq(1132446472)].ToString();
                                    if (findWord == strParameter)
                                    {
                                        findWord = row[aa.nq(1132446913)].ToString();
                                        if (findWord != aa.nq(1132452095))
                                            blnReadyToDelete = true;
                                        // The loop stops at the first name match even when that
                                        // row is not deletable.
                                        break;
                                    }
                                }
                            }
                        }
                        catch (DeletedRowInaccessibleException)
                        {
                        }
                    }
                }
                else if (!(intCheckId == (int)CheckId.Groups || intCheckId == (int)CheckId.UnusuallyCapitalized) || egy() == EditorMode.Wordlist)
                {
                    if (string.IsNullOrEmpty(ebm.Text))
                        blnReadyToDelete = true;
                }
                else
                {
                    if (string.IsNullOrEmpty(ebn.Text))
                        blnReadyToDelete = true;
                }

                // In Combined mode, a row that is not ready disables ebj at once without the
                // search below.
                if (blnReadyToDelete && !readOnly)
                    ebj.Enabled = true;
                else if (egy() == EditorMode.Combined)
                    ebj.Enabled = false;
                else
                {
                    // blnBaseValid is reused here to record whether the typed input names an
                    // existing live entry for ebz.
                    blnBaseValid = false;

                    // Determine if there is an entry chosen
                    if (egw() != null)
                    {
                        foreach (DataRow row in egw().Rows)
                        {
                            try
                            {
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    if (row[aa.nq(1132446834)].ToString() == ebz)
                                    {
                                        // The column choice follows the same split as the
                                        // readiness test: the name column against ebm for the
                                        // three modes, the find column against ebm for most
                                        // checks, and the replacement column against ebn for
                                        // Groups and UnusuallyCapitalized. All comparisons ignore
                                        // case.
                                        if (egy() == EditorMode.Capitalization
                                            || egy() == EditorMode.Transform
                                            || egy() == EditorMode.Phrases)
                                        {
                                            var findWord = row[aa.nq(1132446472)].ToString();
                                            if (findWord.ToUpper() == ebm.Text.ToUpper())
                                            {
                                                blnBaseValid = true;
                                                break;
                                            }
                                        }
                                        else if (!(intCheckId == (int)CheckId.Groups || intCheckId == (int)CheckId.UnusuallyCapitalized) || egy() == EditorMode.Wordlist)
                                        {
                                            var strData = row[aa.nq(1132425360)].ToString();
                                            if (strData.ToUpper() == ebm.Text.ToUpper())
                                            {
                                                blnBaseValid = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            var strData = row[aa.nq(1132425333)].ToString();
                                            if (strData.ToUpper() == ebn.Text.ToUpper())
                                            {
                                                blnBaseValid = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (DeletedRowInaccessibleException)
                            {
                            }
                        }
                    }

                    // ebj is enabled only when such an entry exists and the editor is not
                    // read-only.
                    if (blnBaseValid && !readOnly)
                        ebj.Enabled = true;
                    else
                        ebj.Enabled = false;
                }
            }
        }

        /// <summary>
        /// For Groups and UnusuallyCapitalized, restricts the grid to rows of the current check id
        /// and uses ebn to look for matching replacements. For every other check it only runs
        /// Verify. ecb is set after the work completes, including when ecs skips it, but not when
        /// an exception occurs. Failures are handled as in FilterRowsByName.
        /// </summary>
        private void FilterRowsByReplacement()
        {
            try
            {
                if (!ecs)
                {
                    int intCheckId = eir(string.Empty);
                    if (intCheckId == (int)CheckId.Groups || intCheckId == (int)CheckId.UnusuallyCapitalized)
                    {
                        string strReplace = ebn.Text;
                        bool blnFound = false;
                        // Both arrays are indexed by row.Index and sized to the row count at this
                        // moment. checkRows marks rows of the current check, and matchingRows
                        // marks those whose replacement equals ebn ignoring case.
                        bool[] matchingRows = new bool[egu().Rows.Count];
                        bool[] checkRows = new bool[egu().Rows.Count];
                        if (!string.IsNullOrEmpty(strReplace))
                        {
                            foreach (DataGridViewRow row in egu().Rows)
                            {
                                if (row.Cells[aa.nq(1132447504)].Value != null)
                                {
                                    string strRowCheckId = row.Cells[aa.nq(1132447504)].Value.ToString();
                                    // The check id cell is compared as text to intCheckId
                                    // converted to a string, so 12 matches "12" but not "012".
                                    if (strRowCheckId == Convert.ToString(intCheckId))
                                    {
                                        checkRows[row.Index] = true;
                                        if (row.Cells[aa.nq(1132425333)].Value != null)
                                        {
                                            string strValue = row.Cells[aa.nq(1132425333)].Value.ToString();
                                            if (strValue.ToUpper() == strReplace.ToUpper())
                                            {
                                                matchingRows[row.Index] = true;
                                                blnFound = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // Visibility changes only while ecu is set. Otherwise the marks are
                            // computed and discarded.
                            if (ecu)
                            {
                                foreach (DataGridViewRow row in egu().Rows)
                                {
                                    // In both cases rows of the current check are shown and all
                                    // others hidden. When a match exists, hiding goes through
                                    // HideRow. When none does, Visible is set false directly and
                                    // any exception from that is ignored.
                                    if (blnFound)
                                    {
                                        if (matchingRows[row.Index])
                                            row.Visible = true;
                                        else if (checkRows[row.Index])
                                            row.Visible = true;
                                        else
                                            HideRow(row);
                                    }
                                    else if (checkRows[row.Index])
                                        row.Visible = true;
                                    else
                                    {
                                        try
                                        {
                                            row.Visible = false;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An empty ebn only reveals every row of the current check and hides
                            // nothing, whether or not ecu is set.
                            foreach (DataGridViewRow row in egu().Rows)
                            {
                                if (row.Cells[aa.nq(1132447504)].Value != null)
                                {
                                    string strRowCheckId = row.Cells[aa.nq(1132447504)].Value.ToString();
                                    if (strRowCheckId == Convert.ToString(intCheckId))
                                        row.Visible = true;
                                }
                            }
                        }
                    }

                    Verify();
                }

                ecb = true;
            }
            catch (Exception err)
            {
                ebb.LogDebug(err);
                HitError = true;
                DialogHelper.ShowBox(this, ebp + aa.nq(1132447567), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                Close();
            }
        }

        /// <summary>
        /// Hides a grid row only while ecu is set. It clears the selection and current cell and
        /// suspends binding on the grid's CurrencyManager first, because a data-bound DataGridView
        /// refuses to hide the row at the currency position. If hiding still raises
        /// InvalidOperationException, the row stays visible.
        /// </summary>
        private void HideRow(DataGridViewRow row)
        {
            if (ecu)
            {
                egu().ClearSelection();
                egu().CurrentCell = null;

                var currencyManager = (CurrencyManager)BindingContext[egu().DataSource];
                currencyManager.SuspendBinding();

                try
                {
                    row.Visible = false;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Returns the row index of the grid's current cell. When there is none, it falls back to a
        /// visible row. Outside Combined mode it returns the last visible row. In Combined mode it
        /// returns the first visible row whose name cell equals ebg.Text, or the last visible row
        /// if none matches. It returns -1 when nothing is visible. For example, with rows 1 and 3
        /// visible and ebg matching row 1, Combined mode gives 1 and other modes give 3.
        /// </summary>
        private int CalculateCurrentRow()
        {
            int intCurrentRow = egu().CurrentCellAddress.Y;
            if (intCurrentRow == -1)
            {
                foreach (DataGridViewRow row in egu().Rows)
                {
                    if (row.Visible)
                    {
                        intCurrentRow = row.Index;

                        if (egy() == EditorMode.Combined)
                        {
                            if (row.Cells[aa.nq(1132446472)] != null)
                            {
                                if ((row.Cells[aa.nq(1132446472)].Value != null))
                                {
                                    if (ebg.Text == row.Cells[aa.nq(1132446472)].Value.ToString())
                                    {
                                        //Found it
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return intCurrentRow;
        }

        /// <summary>
        /// Returns true at once in Combined mode. Otherwise it gathers the name, find, replace and
        /// comment values to validate and passes them to CheckTextOfEntry with warnings on. When
        /// sender is ebi the values come from the input controls; for any other sender they come
        /// from the grid row chosen by CalculateCurrentRow.
        /// </summary>
        public bool VerifyEntry(object sender)
        {
            bool blnCheck = false;

            if (egy() != EditorMode.Combined)
            {
                var strCurrentName = string.Empty;
                var strCurrentFind = string.Empty;
                var strCurrentReplace = string.Empty;
                var strCurrentComment = string.Empty;

                if (sender == ebi)
                {
                    // From the input controls the comment stays empty. The replacement is ebn for
                    // Wordlist, Replacement and TextTransform, ebh for Capitalization, Transform
                    // and Phrases, and empty in any other mode.
                    strCurrentName = ebz;
                    strCurrentFind = ebm.Text;
                    if (egy() == EditorMode.Wordlist
                        || egy() == EditorMode.Replacement
                        || egy() == EditorMode.TextTransform)
                        strCurrentReplace = ebn.Text;
                    else if (egy() == EditorMode.Capitalization || egy() == EditorMode.Transform || egy() == EditorMode.Phrases)
                        strCurrentReplace = ebh.Text;
                }
                else
                {
                    var currentRow = CalculateCurrentRow();
                    if (currentRow > -1)
                    {
                        // The loop finds the row whose index equals currentRow and reads its cells
                        // by column name. Null cell values leave the matching string empty.
                        foreach (DataGridViewRow row in egu().Rows)
                        {
                            if (row.Index == currentRow)
                            {
                                if (row.Cells[aa.nq(1132447491)].Value != null) strCurrentName = row.Cells[aa.nq(1132447491)].Value.ToString();
                                // The find value comes from the find column in Wordlist,
                                // TextTransform and Replacement modes, and from the name column
                                // otherwise.
                                if (egy() == EditorMode.Wordlist
                                    || egy() == EditorMode.TextTransform
                                    || egy() == EditorMode.Replacement)
                                {
                                    if (row.Cells[aa.nq(1132425360)] != null)
                                    {
                                        if (row.Cells[aa.nq(1132425360)].Value != null) strCurrentFind = row.Cells[aa.nq(1132425360)].Value.ToString();
                                    }
                                }
                                else
                                {
                                    if (row.Cells[aa.nq(1132446472)] != null)
                                    {
                                        if (row.Cells[aa.nq(1132446472)].Value != null) strCurrentFind = row.Cells[aa.nq(1132446472)].Value.ToString();
                                    }
                                }

                                // TextTransform and Replacement read the replacement column.
                                // Wordlist continues to the next row, leaving the replacement
                                // empty. The other modes read the column that Verify compares with
                                // ebh.
                                if (egy() == EditorMode.TextTransform || egy() == EditorMode.Replacement)
                                {
                                    if (row.Cells[aa.nq(1132425333)].Value != null) strCurrentReplace = row.Cells[aa.nq(1132425333)].Value.ToString();
                                }
                                else
                                {
                                    if (egy() == EditorMode.Wordlist)
                                    {
                                        continue;
                                    }

                                    if (row.Cells[aa.nq(1132446913)].Value != null) strCurrentReplace = row.Cells[aa.nq(1132446913)].Value.ToString();
                                }
                            }
                        }
                    }

                    // Once blnLoaded is set, the current cell's uncommitted EditedFormattedValue
                    // replaces one of the values by column index. Column 3 supplies find, column 4
                    // supplies replace and column 5 supplies comment. In Wordlist mode only column
                    // 4 is used, as find. This is the only path that supplies a comment; for
                    // example, typing 1600 characters into column 5 in Replacement mode fails the
                    // comment length rule.
                    if (blnLoaded)
                    {
                        if (egy() == EditorMode.Replacement || egy() == EditorMode.TextTransform)
                        {
                            if (egu().CurrentCell.ColumnIndex == 3)
                                strCurrentFind = egu().CurrentCell.EditedFormattedValue.ToString();
                            else if (egu().CurrentCell.ColumnIndex == 4)
                                strCurrentReplace = egu().CurrentCell.EditedFormattedValue.ToString();
                            else if (egu().CurrentCell.ColumnIndex == 5)
                                strCurrentComment = egu().CurrentCell.EditedFormattedValue.ToString();
                        }
                        else if (egy() == EditorMode.Wordlist)
                        {
                            if (egu().CurrentCell.ColumnIndex == 4)
                                strCurrentFind = egu().CurrentCell.EditedFormattedValue.ToString();
                        }
                        else if (egy() == EditorMode.Capitalization || egy() == EditorMode.Transform || egy() == EditorMode.Phrases)
                        {
                            if (egu().CurrentCell.ColumnIndex == 3)
                                strCurrentFind = egu().CurrentCell.EditedFormattedValue.ToString();
                            else if (egu().CurrentCell.ColumnIndex == 4)
                                strCurrentReplace = egu().CurrentCell.EditedFormattedValue.ToString();
                            else if (egu().CurrentCell.ColumnIndex == 5)
                                strCurrentComment = egu().CurrentCell.EditedFormattedValue.ToString();
                        }
                    }
                }

                blnCheck = CheckTextOfEntry(strCurrentName, strCurrentFind, strCurrentReplace, strCurrentComment, true);
            }
            else
            {
                blnCheck = true;
            }

            return blnCheck;
        }

        /// <summary>
        /// Returns true when the entry passes every rule for its check and mode. Otherwise it
        /// returns false and, when displayWarning is set and ecr is not, shows the reason from the
        /// last rule that failed. Rules run in order: wildcard text, unknown check, required fields
        /// and comment length, first character, then the paired-string rules for the check id.
        /// </summary>
        public bool CheckTextOfEntry(string strTestName, string strFindWord, string strReplaceWord, string strComment, bool displayWarning)
        {
            var noError = true;
            if (egy() != EditorMode.TextTransform)
            {
                // Text is trimmed in every mode except TextTransform, so leading and trailing
                // spaces count there and are ignored elsewhere.
                strFindWord = strFindWord.Trim();
                strReplaceWord = strReplaceWord.Trim();
            }

            // strChecked is only used for the wildcard test. For NumbersAppendix a fixed string is
            // removed from it first, so occurrences of that string cannot trigger the test.
            var strChecked = strFindWord ?? string.Empty;
            var strReason = string.Empty;

            var intCheckId = eir(strTestName);
            if (intCheckId == (int)CheckId.NumbersAppendix)
            {
                strChecked = strChecked.Replace(aa.nq(1132426317), string.Empty);
            }

            var isRegexEntry = false;
            // Combined mode, ConsecutiveSpaces and NumbersIncomplete are never treated as wildcard
            // entries. NumbersFully, Quotes and Thousands count as wildcard entries when either of
            // two fixed strings appears. Other checks use ContainsWildcards, except in Wordlist
            // mode.
            if (egy() != EditorMode.Combined)
            {
                if (intCheckId != (int)CheckId.ConsecutiveSpaces && intCheckId != (int)CheckId.NumbersIncomplete)
                {
                    if (intCheckId != (int)CheckId.NumbersFully && intCheckId != (int)CheckId.Quotes && intCheckId != (int)CheckId.Thousands)
                    {
                        if (egy() != EditorMode.Wordlist)
                            isRegexEntry = strChecked.ContainsWildcards();
                    }
                    else
                    {
                        if (strChecked.IndexOf(aa.nq(1132405032)) > -1 || strChecked.IndexOf(aa.nq(1132456916)) > -1)
                            isRegexEntry = true;
                    }
                }
            }

            var blnNoCompare = false;
            var noName = false;
            var noCompare = false;
            // A wildcard entry skips every other rule and goes to the else branch at the end,
            // which always marks it as failing with its own reason.
            if (!isRegexEntry)
            {
                // An undefined check id fails with a message that embeds ebp.
                if (intCheckId == (int)CheckId.UnDefined)
                {
                    noName = true;
                    strReason = aa.nq(1132452041) + ebp + aa.nq(1132452013);
                }
                else if (egy() == EditorMode.Wordlist)
                {
                    // Wordlist mode only requires a non-empty find word.
                    if (string.IsNullOrEmpty(strFindWord))
                    {
                        noName = true;
                        strReason = aa.nq(1132451986);
                    }
                }
                else
                {
                    // A comment of 1501 characters or more fails, and 1500 passes. A later failing
                    // rule can still overwrite strReason, so the message shown is the last one
                    // assigned.
                    if (!string.IsNullOrEmpty(strComment))
                    {
                        if (strComment.Length > 1500)
                        {
                            noName = true;
                            strReason = aa.nq(1132451911);
                        }
                    }

                    // Groups and UnusuallyCapitalized may leave the find word empty because they
                    // key on the replacement.
                    if (intCheckId != (int)CheckId.Groups && intCheckId != (int)CheckId.UnusuallyCapitalized)
                    {
                        if (string.IsNullOrEmpty(strFindWord))
                        {
                            noName = true;
                            strReason = aa.nq(1132452327);
                        }
                    }

                    // The replacement is required unless an earlier rule already failed or the
                    // check is one of the four listed.
                    if (!noName)
                    {
                        if (intCheckId != (int)CheckId.Wordlist && intCheckId != (int)CheckId.Wordy && intCheckId != (int)CheckId.ConsecutiveSpaces && intCheckId != (int)CheckId.NumbersIncomplete)
                        {
                            if (string.IsNullOrEmpty(strReplaceWord))
                            {
                                noName = true;
                                strReason = aa.nq(1132452311);
                            }
                        }
                    }
                }

                // The first-character and paired-string rules apply only to these five modes and
                // only when every earlier rule passed.
                if (egy() == EditorMode.Replacement
                    || egy() == EditorMode.TextTransform
                    || egy() == EditorMode.Capitalization
                    || egy() == EditorMode.Transform
                    || egy() == EditorMode.Phrases)
                {
                    if (!noName)
                    {
                        if (intCheckId != (int)CheckId.ConsecutiveSpaces && intCheckId != (int)CheckId.NumbersIncomplete)
                        {
                            // The find word must start with an English, foreign or Greek letter or
                            // a number. In Phrases mode, either of two fixed leading strings is
                            // also accepted.
                            if (!string.IsNullOrEmpty(strFindWord))
                            {
                                var findWord = strFindWord.First();
                                if (!findWord.IsEnglishLetter())
                                {
                                    if (!findWord.IsForeignLetter())
                                    {
                                        if (!findWord.IsNumeric())
                                        {
                                            if (!findWord.IsGreekLetter())
                                            {
                                                if (!(egy() == EditorMode.Phrases
                                                      && (strFindWord.Substring(0, 1) == aa.nq(1132412722) || strFindWord.Substring(0, 1) == aa.nq(1132452226))))
                                                {
                                                    noCompare = true;
                                                    strReason = aa.nq(1132452245);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (intCheckId == (int)CheckId.Groups || intCheckId == (int)CheckId.UnusuallyCapitalized)
                            {
                                // When the find word is empty, which only Groups and
                                // UnusuallyCapitalized allow, the replacement's first character is
                                // tested instead, without the Greek case. The replacement cannot
                                // be empty here because the rule above would already have failed.
                                var replaceWord = strReplaceWord.First();
                                if (!replaceWord.IsEnglishLetter())
                                {
                                    if (!replaceWord.IsForeignLetter())
                                    {
                                        if (!replaceWord.IsNumeric())
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452245);
                                        }
                                    }
                                }
                            }
                        }

                        // strm and strr hold the find and replacement words with the check's fixed
                        // strings removed, for comparisons that ignore those strings.
                        var strm = string.Empty;
                        var strr = string.Empty;

                        // Find and replacement must differ after trimming. The comparison is
                        // case-sensitive, so entries that differ only in case go on to the
                        // check-specific rules.
                        if (strFindWord != strReplaceWord) //Don't reprocess
                        {
                            switch (intCheckId)
                            {
                                case (int)CheckId.SerialComma:
                                case (int)CheckId.Abbreviations:
                                case (int)CheckId.Units:
                                case (int)CheckId.Bias:
                                    // SerialComma, Abbreviations and Units require the first fixed
                                    // string somewhere in find or replace. Units also requires the
                                    // second. For all three, the last occurrence of the first
                                    // string must not start at the final character of either word.
                                    if (intCheckId != (int)CheckId.Bias)
                                    {
                                        if ((strFindWord + strReplaceWord).IndexOf(aa.nq(1132416049)) == -1)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452165);
                                        }
                                        else if ((strFindWord + strReplaceWord).IndexOf(aa.nq(1132401347)) == -1 && intCheckId == (int)CheckId.Units)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452105);
                                        }

                                        if (strFindWord.LastIndexOf(aa.nq(1132416049)) == strFindWord.Length - 1
                                            || strReplaceWord.LastIndexOf(aa.nq(1132416049)) == strReplaceWord.Length - 1)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452575);
                                        }
                                    }
                                    else
                                    {
                                        // Bias requires the second and third fixed strings
                                        // somewhere in find or replace. The last occurrence of the
                                        // second string must not start at the final character of
                                        // either word.
                                        if ((strFindWord + strReplaceWord).IndexOf(aa.nq(1132401347)) == -1)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452105);
                                        }
                                        else if ((strFindWord + strReplaceWord).IndexOf(aa.nq(1132407365)) == -1)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452462);
                                        }

                                        if (strFindWord.LastIndexOf(aa.nq(1132401347)) == strFindWord.Length - 1
                                            || strReplaceWord.LastIndexOf(aa.nq(1132401347)) == strReplaceWord.Length - 1)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132452403);
                                        }
                                    }

                                    // All three fixed strings are removed from both words. If no
                                    // earlier rule failed, what remains must be equal ignoring
                                    // case, so the two words may differ only in where those
                                    // strings sit and in case.
                                    strm = strFindWord.Replace(aa.nq(1132416049), string.Empty);
                                    strr = strReplaceWord.Replace(aa.nq(1132416049), string.Empty);
                                    strm = strm.Replace(aa.nq(1132407365), string.Empty);
                                    strr = strr.Replace(aa.nq(1132407365), string.Empty);
                                    strm = strm.Replace(aa.nq(1132401347), string.Empty);
                                    strr = strr.Replace(aa.nq(1132401347), string.Empty);
                                    if (!noCompare)
                                    {
                                        if (strm.ToUpper() != strr.ToUpper())
                                        {
                                            noCompare = true;
                                            if (intCheckId == (int)CheckId.SerialComma ||
                                                intCheckId == (int)CheckId.Abbreviations)
                                                strReason = aa.nq(1132452812);
                                            else
                                                strReason = aa.nq(1132452704);
                                        }
                                    }

                                    if (!noCompare)
                                    {
                                        // SerialComma and Bias then require the third fixed string
                                        // in find or replace, while Abbreviations and Units must
                                        // not contain it anywhere.
                                        if (intCheckId == (int)CheckId.SerialComma || intCheckId == (int)CheckId.Bias)
                                        {
                                            if ((strFindWord + strReplaceWord).IndexOf(aa.nq(1132407365)) == -1)
                                            {
                                                noCompare = true;
                                                if (intCheckId == (int)CheckId.SerialComma) strReason = aa.nq(1132452666);
                                                else strReason = aa.nq(1132453049);
                                            }
                                        }
                                        else
                                        {
                                            if ((strFindWord + strReplaceWord).IndexOf(aa.nq(1132407365)) > -1)
                                            {
                                                noCompare = true;
                                                if (intCheckId == (int)CheckId.Abbreviations) strReason = aa.nq(1132452917);
                                                else strReason = aa.nq(1132453289);
                                            }
                                        }
                                    }

                                    break;
                                // GlobalReplacements removes a fixed string from both words. If
                                // find has accents, replace must equal find with accents removed.
                                // If only replace has accents, find must equal the accentless
                                // replacement. If neither has accents, the entry fails. These
                                // comparisons are case-sensitive, and the message includes the
                                // expected accentless form.
                                case (int)CheckId.GlobalReplacements:
                                    strm = strFindWord.Replace(aa.nq(1132426317), string.Empty);
                                    strr = strReplaceWord.Replace(aa.nq(1132426317), string.Empty);
                                    if (strm.ContainsAccents())
                                    {
                                        var strAccentless = strm.RemoveAccents();
                                        if (strr != strAccentless)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132453157) + strAccentless + aa.nq(1132412715);
                                        }
                                    }
                                    else if (strr.ContainsAccents())
                                    {
                                        var strAccentless = strr.RemoveAccents();
                                        if (strm != strAccentless)
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132453126) + strAccentless + aa.nq(1132412715);
                                        }
                                    }
                                    else
                                    {
                                        noCompare = true;
                                        strReason = aa.nq(1132453600);
                                    }
                                    break;
                                // NumbersAppendix accepts the entry when the words, with a fixed
                                // string removed, are equal ignoring case.
                                case (int)CheckId.NumbersAppendix:
                                    strm = strFindWord.Replace(aa.nq(1132426317), string.Empty);
                                    strr = strReplaceWord.Replace(aa.nq(1132426317), string.Empty);
                                    if (strm.ToUpper() != strr.ToUpper())
                                    {
                                        noCompare = true;
                                        strReason = aa.nq(1132455182);
                                    }
                                    break;
                                // With a non-empty find word, both words must be equal ignoring
                                // case. For example, "nasa" to "NASA" passes, while "nasa" to
                                // "NASDAQ" fails.
                                case (int)CheckId.UnusuallyCapitalized:
                                case (int)CheckId.Groups:
                                    if (!string.IsNullOrEmpty(strFindWord))
                                    {
                                        if (strFindWord.ToUpper() != strReplaceWord.ToUpper())
                                        {
                                            noCompare = true;
                                            strReason = aa.nq(1132453567);
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            noCompare = true;
                            strReason = aa.nq(1132455485);
                        }
                    }
                }
            }
            else
            {
                blnNoCompare = true;
                strReason = aa.nq(1132453410);
            }

            // Any failure flag makes the result false. ecr or a false displayWarning only
            // suppresses the message, not the failure.
            if ((isRegexEntry) || (noName) || (blnNoCompare) || (noCompare))
            {
                noError = false;
                if (displayWarning)
                {
                    if (!ecr)
                        DialogHelper.ShowBox(this, strReason, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            return noError;
        }
    }
}
