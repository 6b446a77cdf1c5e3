/*
 * Event handlers for a form that edits style tables, one tab per EditorMode. Switching tabs calls
 * egz to set the mode, then UpdateControls points shared slots at that tab's controls: ebf (filter
 * combo), ebg and ebh (dropdowns), ebm and ebn (entry boxes) and ebi and ebj (buttons).
 * PopulateGrids then refills the grid. Grid selection changes go through UpdateTextboxes, which
 * copies the selected row's MatchAfter, ReturnValue and DisplayName into those slots, and dirty
 * rows are saved from the RowValidated handlers under a wait cursor. Handlers such as
 * DeleteSelectedEntry and UpdateText read the slots, so they rely on UpdateControls having run for
 * the current mode. Flags pass state between events: ect goes from KeyUp to RowEnter, blnLoaded
 * from CellBeginEdit to ValidateCell, and ecs, ecp and ecu are changed while UpdateTextboxes
 * writes into controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;

using PerfectIt.Helpers;

namespace PerfectIt
{

    /// <summary>
    /// Form used to edit the values in the style tables.
    /// </summary>
    public partial class StyleSheetEditor : Form
    {
        private void UpdateControls(EditorMode mode)
        {
            // The slots are nulled first so that a mode which doesn't assign one leaves it null,
            // and UpdateTextboxes and tabControl_SelectedIndexChanged test ebg and ebf for null or
            // by mode. ebm and ebn are not cleared, so in CertainTests and Spelling they keep the
            // controls of the previous mode.
            ebf = null;
            ebg = null;
            ebh = null;
            ebi = null;
            ebj = null;
            // egv is given the tab's grid and egx its table. Both are reset first so Spelling,
            // which passes only a table, keeps no grid from the previous tab.
            egv(null);
            egx(null);
            switch (mode)
            {
                case EditorMode.Editors:
                    ebf = eez;
                    if (eez.Items.Count > 0)
                    {
                        // UpdateText reads ebf, so it has to follow the assignment above. It shows
                        // the first editor entry without firing the combo's change handler.
                        UpdateText(eez.Items[0].ToString());
                    }

                    ebm = eet;
                    ebn = eeu;
                    
                    ebi = eer;
                    ebj = ees;
                    egv(efe);
                    egx(ebv);
                    break;
                case EditorMode.CertainTests:
                    ebf = edw;
                    ebh = edz;
                    ebg = edy;
                    ebi = edv;
                    ebj = eex;
                    egv(edg);
                    egx(ebs);
                    break;
                case EditorMode.BuildingAStyle:
                    ebf = ecy;
                    ebm = eej;
                    ebn = edh;
                    ebi = edb;
                    ebj = eda;
                    egv(efa);
                    egx(ebq);
                    break;
                case EditorMode.Abbreviations:
                    ebf = edr;
                    ebm = edq;
                    ebi = edo;
                    ebj = edp;
                    egv(efb);
                    egx(ebr);
                    break;
                case EditorMode.CompoundWords:
                    ebh = eef;
                    ebm = eek;
                    ebi = eec;
                    ebj = eed;
                    egv(efc);
                    egx(ebt);
                    break;
                case EditorMode.Italics:
                    ebh = eep;
                    ebm = een;
                    ebi = eel;
                    ebj = eem;
                    egv(efd);
                    egx(ebu);
                    break;
                case EditorMode.Superscript:
                    ebh = egh;
                    ebm = egf;
                    ebi = egd;
                    ebj = ege;
                    egv(egc);
                    egx(ebx);
                    break;
                case EditorMode.Spelling:
                    // Spelling binds only its table; ebf stays null, so
                    // tabControl_SelectedIndexChanged populates its grid with an empty filter.
                    egx(ebw);
                    break;
            }
        }

        /// <summary>
        /// Stores the table that egw currently returns into the mode's own field. These are the
        /// same fields UpdateControls passes to egx, so each mode's pair must stay in step for a
        /// tab to get its stored table back.
        /// </summary>
        private void UpdateDataSource(EditorMode mode)
        {
            switch (mode)
            {
                case EditorMode.Editors:
                    ebv = egw();
                    break;
                case EditorMode.CertainTests:
                    ebs = egw();
                    break;
                case EditorMode.BuildingAStyle:
                    ebq = egw();
                    break;
                case EditorMode.Abbreviations:
                    ebr = egw();
                    break;
                case EditorMode.CompoundWords:
                    ebt = egw();
                    break;
                case EditorMode.Italics:
                    ebu = egw();
                    break;
                case EditorMode.Superscript:
                    ebx = egw();
                    break;
                case EditorMode.Spelling:
                    ebw = egw();
                    break;
            }
        }

        /// <summary>
        /// Checks the numeric settings and the range setting, telling the user what is wrong.
        /// </summary>
        /// <returns>True when the settings are valid.</returns>
        private bool ValidateSettings()
        {
            // The three ranges are checked in order and only the first failure is reported. For
            // example, ega = 1 shows the first message and egk and egt are not checked.
            bool invalid = false;
            if (ega.Value < 2 || ega.Value > 20)
            {
                DialogHelper.ShowBox(this, aa.nq(1132453857), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                invalid = true;
            }
            else if (egk.Value < 1 || egk.Value > 30)
            {
                DialogHelper.ShowBox(this, aa.nq(1132453789), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                invalid = true;
            }
            else if (egt.Value < 4 || egt.Value > 5)
            {
                DialogHelper.ShowBox(this, aa.nq(1132450029), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                invalid = true;
            }

            if (!invalid)
            {
                // An empty range box is accepted. Otherwise the text is split at the first
                // separator: the part before is the lower bound and the part after is the upper
                // bound, and each is trimmed and must convert to Int32.
                if (!string.IsNullOrEmpty(efv.Text))
                {
                    int separator = efv.Text.IndexOf(aa.nq(1132416049));
                    if (separator == -1)
                    {
                        // A missing separator makes the result false without a message, because
                        // the message box below is only reached in the branch that tried to parse.
                        invalid = true;
                    }
                    else
                    {
                        try
                        {
                            // Substring(separator + 1, Length - separator - 1) takes everything
                            // after the separator. For text "5?12" with the separator at index 1,
                            // that is Substring(2, 2), giving "12". The values are only parsed to
                            // test that conversion succeeds; any format or overflow exception is
                            // caught below.
                            int upper = Convert.ToInt32(efv.Text.Substring(separator + 1, efv.Text.Length - separator - 1).Trim());
                            int lower = Convert.ToInt32(efv.Text.Substring(0, separator).Trim());
                        }
                        catch
                        {
                            invalid = true;
                        }

                        if (invalid)
                        {
                            DialogHelper.ShowBox(this, aa.nq(1132449909), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                }
            }
            return !invalid;
        }

        /// <summary>
        /// Shows the message of a failure unless it is a silent one.
        /// </summary>
        /// <param name="failure"></param>
        private void ShowFailure(Failure failure)
        {
            // Silent failures show nothing; Error and any other FailureType show the failure's
            // message.
            switch (failure.FailureType)
            {
                case FailureType.Silent:
                    break;
                case FailureType.Error:
                default:
                    DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    break;
            }
        }

        private void dataGridView_Table_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Saves only when the current grid row was edited. e.RowIndex indexes ebq directly, so
            // this relies on the grid listing ebq's rows in the same order.
            if (efa.IsCurrentRowDirty)
            {
                DataRow row = ebq.Rows[e.RowIndex];
                string matchValue = row[aa.nq(1132446541)].ToString();
                string returnValue = row[aa.nq(1132446557)].ToString();
                // An empty cell counts as false; any other value than "True" or "False" throws.
                string anywhereValue = row["MatchAnyWhere"].ToString();
                bool matchAnywhere = !string.IsNullOrEmpty(anywhereValue) && Convert.ToBoolean(anywhereValue);
                // The values are read before the wait cursor starts and are captured by the lambda
                // along with the row.
                FormExtension.CursorWait(this, new Action(() => ehy(row, matchValue, returnValue, matchAnywhere)));
            }
        }

        private void dataGridView_Abbreviations_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (efb.IsCurrentRowDirty)
            {
                DataRow row = ebr.Rows[e.RowIndex];
                FormExtension.CursorWait(this, new Action(() => ehz(row)));
            }
        }

        private void dataGridView_Checks_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (edg.IsCurrentRowDirty)
            {
                // The row, ebg's selected item and eik's result are captured here before the wait
                // cursor starts. The delegate run by CursorWait is bound to this object, so it
                // sees exactly these values.
                StyleSheetEditor.kq closure = new StyleSheetEditor.kq();
                closure.eoo = this;
                closure.eol = ebs.Rows[e.RowIndex];
                // The "as" cast yields null when nothing is selected or the item is of another
                // type.
                closure.eom = ebg.SelectedItem as cf;
                closure.eon = eik();
                FormExtension.CursorWait(this, new Action(closure.eop));
            }
        }

        private void dataGridView_CompoundWords_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (efc.IsCurrentRowDirty)
            {
                StyleSheetEditor.kp closure = new StyleSheetEditor.kp();
                closure.eoj = this;
                closure.eoh = ebt.Rows[e.RowIndex];
                closure.eoi = eik();
                FormExtension.CursorWait(this, new Action(closure.eok));
            }
        }

        private void dataGridView_Editors_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (efe.IsCurrentRowDirty)
            {
                StyleSheetEditor.kw closure = new StyleSheetEditor.kw();
                closure.eph = this;
                closure.epg = ebv.Rows[e.RowIndex];
                FormExtension.CursorWait(this, new Action(closure.epi));
            }
        }

        /// <summary>
        /// Removes the selected entry, or resets it where entries can't be removed.
        /// </summary>
        private void DeleteSelectedEntry()
        {
            try
            {
                int selectedRow = -1;
                bool matchByText = false;
                int testId = 0;
                // In BuildingAStyle, Abbreviations, Editors and Spelling, the entry is found by
                // typed text when there is any, and otherwise by the grid selection. The other
                // four modes always use the grid selection.
                if (egy() != EditorMode.CertainTests && egy() != EditorMode.Italics && egy() != EditorMode.CompoundWords && egy() != EditorMode.Superscript)
                {
                    testId = eir(string.Empty);
                    // For test IDs 35 and 6 outside Abbreviations, the ReturnValue box ebn is the
                    // key instead of the MatchAfter box ebm.
                    if (!(testId == 35 || testId == 6) || egy() == EditorMode.Abbreviations)
                    {
                        if (!string.IsNullOrEmpty(ebm.Text)) matchByText = true;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ebn.Text)) matchByText = true;
                    }

                    if (!matchByText) selectedRow = eiy();
                }
                else
                {
                    selectedRow = eiy();
                }

                int rowIndex = 0;
                foreach (DataRow row in egw().Rows)
                {
                    try
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // With & binding tighter than |, this reads (not by text and a row is
                            // selected) or (by text and the row's column equals the filter ebz).
                            // Both sides are evaluated for every row because the operators don't
                            // short-circuit.
                            if (!matchByText & selectedRow > -1 | matchByText & row[aa.nq(1132446834)].ToString() == ebz)
                            {
                                // These three modes remove rows; the remaining modes keep their
                                // rows and reset them in the else branch below.
                                if (egy() == EditorMode.BuildingAStyle | egy() == EditorMode.Abbreviations | egy() == EditorMode.Editors)
                                {
                                    if (matchByText)
                                    {
                                        if (!(testId == 35 || testId == 6) || egy() == EditorMode.Abbreviations)
                                        {
                                            string value = row["MatchAfter"].ToString();
                                            // The comparison ignores case through ToUpper. The
                                            // first match is deleted, both entry boxes are cleared
                                            // and the loop stops.
                                            if (value.ToUpper() == ebm.Text.ToUpper())
                                            {
                                                row.Delete();
                                                ebm.Text = string.Empty;
                                                ebn.Text = string.Empty;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            string returnValue = row["ReturnValue"].ToString();
                                            if (returnValue.ToUpper() == ebn.Text.ToUpper())
                                            {
                                                row.Delete();
                                                ebm.Text = string.Empty;
                                                ebn.Text = string.Empty;
                                                break;
                                            }
                                        }
                                    }
                                    else if (rowIndex == selectedRow)
                                    {
                                        row.Delete();
                                        ebm.Text = string.Empty;
                                        ebn.Text = string.Empty;
                                        // Deleting the row at the last index also disables ebj.
                                        if (rowIndex == egw().Rows.Count - 1) ebj.Enabled = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Here the row whose MatchAfter equals ebg's text is reset to
                                    // fixed values instead of being deleted. ebh shows the reset
                                    // value, and both buttons are disabled.
                                    if (row["MatchAfter"].ToString() == ebg.Text)
                                    {
                                        row["ReturnValue"] = aa.nq(1132452095);
                                        row[aa.nq(1132450295)] = 0;
                                        ebh.Text = aa.nq(1132452095);
                                        ebj.Enabled = false;
                                        ebi.Enabled = false;
                                        break;
                                    }
                                }
                            }
                            rowIndex++;
                        }
                    }
                    catch (DeletedRowInaccessibleException)
                    {
                        rowIndex--;
                    }
                }

                // testId stays 0 in the four modes that skip the lookup, so they always refresh
                // through eiq.
                if (testId == 35 || testId == 6) eiw(); else eiq();
            }
            catch (Exception ex)
            {
                // Any failure during the delete logs the exception, sets HitError, shows a message
                // prefixed with ebp and closes the form.
                ebb.LogDebug((object)ex);
                HitError = true;
                DialogHelper.ShowBox(this, ebp + aa.nq(1132447567), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                Close();
            }
        }

        /// <summary>
        /// Restores the general settings to the values they had when loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            // Each control is restored from the string it had when loaded.
            efm.Text = ecg;
            efq.Text = ecf;
            efn.Text = ece;
            efk.Text = ecc;
            efv.Text = ech;
            egm.Text = eci;
            // A blank stored value gives false; any other text must be "True" or "False", or
            // Convert throws out of this handler.
            efs.Checked = !string.IsNullOrWhiteSpace(ecd) && Convert.ToBoolean(ecd);
            efx.Checked = !string.IsNullOrWhiteSpace(eck) && Convert.ToBoolean(eck);
            egq.Checked = !string.IsNullOrWhiteSpace(eco) && Convert.ToBoolean(eco);
            // A blank stored value gives 0. Each value is set and then its control is focused in
            // turn, so egp ends up with the focus.
            ega.Value = string.IsNullOrWhiteSpace(ecl) ? 0 : Convert.ToInt32(ecl);
            ega.Focus();
            egk.Value = string.IsNullOrWhiteSpace(ecm) ? 0 : Convert.ToInt32(ecm);
            egk.Focus();
            egt.Value = string.IsNullOrWhiteSpace(ecn) ? 0 : Convert.ToInt32(ecn);
            egt.Focus();
            egp.Value = string.IsNullOrWhiteSpace(ecj) ? 0 : Convert.ToInt32(ecj);
            egp.Focus();
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            // Changes are applied under the wait cursor only when VerifyEntry accepts the sender's
            // entry.
            if (VerifyEntry(sender))
            {
                FormExtension.CursorWait(this, new Action(enf));
            }
        }

        private void IgnoredEvent1(object sender, EventArgs e)
        {
        }

        private void IgnoredEvent2(object sender, EventArgs e)
        {
        }

        private void IgnoredEvent3(object sender, EventArgs e)
        {
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the caller of ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // If the help call fails, the exception is logged, HitError is set and the whole
                // form closes.
                Help.BuildingAStyle();
            }
            catch (Exception ex)
            {
                HitError = true;
                ebb.LogDebug((object)ex);
                Close();
            }
        }

        private void Entry_TextChanged1(object sender, EventArgs e)
        {
            // All of the Entry_TextChanged handlers route to eiv.
            eiv();
        }

        /// <summary>
        /// Marks the anchored setting as changed when its check box changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChangedCheck(object sender, EventArgs e)
        {
            // eih gets the setting key together with the control that changed; the literal key
            // names the setting.
            eih("Anchored", sender as CheckBox);
        }

        /// <summary>
        /// Marks the closed compound setting as changed when its check box changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChangedChanged(object sender, EventArgs e)
        {
            eih("singleNumericAcceptClosedCompound", sender as CheckBox);
        }

        private void comboBox_Tables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ebz keeps the current filter text, and the delete code compares rows against it.
            ebz = ecy.Text;
            PopulateGrids(ebz);
        }

        /// <summary>
        /// Repopulates the grids when the editors selection changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEditors__SelectedIndexChanged(object sender, EventArgs e)
        {
            ebz = eez.Text;
            PopulateGrids(ebz);
        }

        private void comboBox_Abbrevs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ebz = edr.Text;
            PopulateGrids(ebz);
        }

        /// <summary>
        /// Event handler for when the selectoin given has changed selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Checks_Checks_SelectedIndexChanged(object sender, EventArgs e)
        {
            ebz = edw.Text;
            PopulateGrids(ebz);
            // CertainTests also refills its dropdowns for the newly selected check.
            eis(EditorMode.CertainTests);
        }

        private void RunEntryAction(object sender, EventArgs e)
        {
            eiu();
        }

        private void Entry_TextChanged2(object sender, EventArgs e)
        {
            eiv();
        }

        private void Entry_TextChanged3(object sender, EventArgs e)
        {
            eiv();
        }

        private void Entry_TextChanged4(object sender, EventArgs e)
        {
            eiv();
        }

        private void Entry_TextChanged5(object sender, EventArgs e)
        {
            eiv();
        }

        private void Entry_TextChanged6(object sender, EventArgs e)
        {
            eiv();
        }

        private void Entry_TextChanged7(object sender, EventArgs e)
        {
            eiv();
        }

        private void Grid_CellValidating1(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ValidateCell(sender, e);
        }

        private void Grid_CellValidating2(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ValidateCell(sender, e);
        }

        private void Grid_CellValidating3(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ValidateCell(sender, e);
        }

        private void Grid_CellValidating4(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ValidateCell(sender, e);
        }

        /// <summary>
        /// Cancels the edit of a cell when its entry doesn't verify.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validating fires whenever a cell loses focus, even a cell that wasn't edited.
            // blnLoaded, set by the CellBeginEdit handlers, limits VerifyEntry to the first
            // validation after an edit began. Setting e.Cancel keeps the user in the cell.
            if (blnLoaded)
            {
                if (!VerifyEntry(sender)) e.Cancel = true;
                blnLoaded = false;
            }
        }

        private void Grid_CellBeginEdit1(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void Grid_CellBeginEdit2(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void Grid_CellBeginEdit3(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void Grid_CellBeginEdit4(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void dataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // ect is set by dataGridView_KeyUp for the Up and Down arrows. The text boxes are
            // refreshed once from eiy's row (e is null), and then the flag is cleared.
            if (ect) UpdateTextboxes(sender, null);
            ect = false;
        }

        /// <summary>
        /// Sets the text of the current filter without raising its selection handler.
        /// </summary>
        /// <param name="newPage"></param>
        private void UpdateText(string newPage)
        {
            // The handler is picked from ebf's control name. If no name matches, handler stays
            // null, and adding or removing a null delegate leaves the event unchanged.
            System.EventHandler handler = null;
            string control = ebf.Name;
            switch (control)
            {
                case "comboBox_Editors":
                    handler = new System.EventHandler(this.comboBoxEditors__SelectedIndexChanged);
                    break;
                case "comboBox_AbbrevsAnyWhere":
                    handler = new System.EventHandler(this.comboBox_Abbrevs_SelectionChangeCommitted);
                    break;
                case "comboBox_Checks_Checks":
                    handler = new System.EventHandler(this.comboBox_Checks_Checks_SelectedIndexChanged);
                    break;
                case "comboBox_Tables":
                    handler = new System.EventHandler(this.comboBox_Tables_SelectedIndexChanged);
                    break;
            }
            // Removal works because a new delegate for the same method on this object compares
            // equal to the subscribed one. Without the detach, setting Text would run the handler
            // and repopulate the grids again.
            ebf.SelectedIndexChanged -= handler;
            ebf.Text = newPage;
            ebf.SelectedIndexChanged += handler;

            // ehd receives the text the combo actually holds after the assignment, which can
            // differ from newPage.
            ehd(ebf.Text);
        }

        /// <summary>
        /// Populates text boxes if for control submission.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void UpdateTextboxes(object sender, DataGridViewCellEventArgs e)
        {
            // The four modes listed fill their dropdowns from the selected grid row; the rest fill
            // ebm and ebn. egy is called once for each operand because | does not short-circuit.
            if (egy() == EditorMode.CertainTests | egy() == EditorMode.CompoundWords | egy() == EditorMode.Italics | egy() == EditorMode.Superscript)
            {
                ecs = true;
                int rowno_Selected = eiy();

                if(ebf != null)
                {
                    // Only CertainTests has a filter combo in this branch; CompoundWords, Italics
                    // and Superscript leave ebf null.
                    UpdateText(egu().Rows[rowno_Selected].Cells["DisplayName"].Value.ToString());
                    ebz = ebf.Text;
                }

                // Populates the dropdowns.
                eis(egy());

                ecp = true;

                string strCurVal = egu().Rows[rowno_Selected].Cells["MatchAfter"].Value.ToString();
                // Straight quotes are swapped for curly ones only when the text contains a
                // straight double quote. For example, say "it's" becomes say ”it’s”, but it's
                // alone stays unchanged.
                if (strCurVal.IndexOf("\"") > -1)
                {
                    strCurVal = strCurVal.Replace("\"", "”");
                    strCurVal = strCurVal.Replace("'", "’");
                }

                // CertainTests puts the value in the ebg dropdown; the other three modes put it in
                // the ebm entry box.
                if (ebg != null) ebg.Text = strCurVal;
                else if (ebm != null) ebm.Text = strCurVal;

                int iPopCode = eir(string.Empty);
                // For code 60, ebh's item list is emptied before its text is set from the row.
                if(iPopCode == 60)
                {
                    ebh.Items.Clear();
                }

                // refresh values from grids.
                ebh.Text = egu().Rows[rowno_Selected].Cells["ReturnValue"].Value.ToString();
                ecs = false;
            }
            else
            {
                // e is null when the call comes from dataGridView_RowEnter, so the row then comes
                // from eiy.
                int rowno_Selected = -1;

                if (e != null)
                {
                    rowno_Selected = e.RowIndex;
                }
                else
                {
                    rowno_Selected = eiy();
                }

                if (rowno_Selected > -1)
                {
                    ecu = false;

                    ebm.Text = egu().Rows[rowno_Selected].Cells["MatchAfter"].Value.ToString();

                    // ReturnValue is copied only when its box is shown on the current tab.
                    if (ebn.Visible == true)
                    {
                        ebn.Text = egu().Rows[rowno_Selected].Cells["ReturnValue"].Value.ToString();
                    }

                    UpdateText(egu().Rows[rowno_Selected].Cells["DisplayName"].Value.ToString());
                    ebz = ebf.Text;

                    try
                    {
                        // This reads the test ID of the selected row into strTestID.
                        string strTestID = egu().Rows[rowno_Selected].Cells["TestID"].Value.ToString();

                        Int32 iTest = Convert.ToInt32(strTestID);
                        // Tests 8 and 6 show edi and edj and set edi from MatchAnyWhere, with a
                        // blank cell giving unchecked. Every other test hides both and unchecks
                        // edi. A TestID or flag that fails to convert leaves the boxes as they
                        // were.
                        if (iTest == 8 || iTest == 6)
                        {
                            edi.Visible = true;

                            edj.Visible = true;

                            string strApplyAnywhere = egu().Rows[rowno_Selected].Cells["MatchAnyWhere"].Value.ToString();
                            if (!string.IsNullOrEmpty(strApplyAnywhere))
                            {
                                bool blnApplyAnywhere = Convert.ToBoolean(strApplyAnywhere);
                                edi.Checked = blnApplyAnywhere;
                            }
                            else
                            {
                                edi.Checked = false;
                            }
                        }
                        else
                        {
                            edi.Visible = false;
                            edj.Visible = false;
                            edi.Checked = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // eiv runs even when no row is selected, and ecu is set back to true only after
                // it.
                eiv();
                ecu = true;
            }
            // ecp is cleared on both branches, including after the dropdown branch set it.
            ecp = false;
        }

        private void dataGridView_Build_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        private void dataGridView_Abbrevs_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        private void dataGridView_Check_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        private void dataGridView_Capitalise_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        private void dataGridView_Bracket_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        private void dataGridView_Number_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        private void dataGridView_LargeNum_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTextboxes(sender, e);
        }

        /// <summary>
        /// Flags that the selection was moved with the arrow keys.
        /// </summary>
        /// <param name="sender"></param> Event Sender
        /// <param name="e"></param> Event Arguments
        private void dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue /*Key.Up*/ == 38 || e.KeyValue /*Key.Down*/ == 40)
            {
                ect = true;
            }
        }

        private void UpdateCregexPreference(object sender, EventArgs e)
        {
            cf selected = ebg.SelectedItem as cf;
            int checkInt = eir(string.Empty);

            // For check 14, ebh's items are rebuilt from the preferences of that check's option
            // type. Each preference's key, as an int, and its value are handed to a new item. With
            // no preferences the list is left empty.
            if (checkInt == 14)
            {
                ebh.Items.Clear();
                CheckOptionType checkPreference = CheckOptionTypeExtensions.FromKey(
                    ak.tj((CheckId)checkInt),
                    selected.ahb());
                for (int index = 0; index <= checkPreference.Preferences.Count - 1; index++)
                {
                    CheckPreferenceType preference = checkPreference.Preferences[index];
                    cf choice = new cf();
                    choice.ahc((int)preference.Value.Key);
                    choice.aha(preference.Value.Value);
                    ebh.Items.Add(choice);
                }
            }

            // The first grid row whose MatchAfter matches the selected item's agz() value,
            // ignoring case, selects its ReturnValue in ebh. Later matches are ignored.
            foreach (DataGridViewRow viewRow in egu().Rows)
            {
                if (viewRow.Cells["MatchAfter"].Value.ToString().ToLower() == selected.agz().ToLower())
                {
                    string returnvalue = viewRow.Cells["ReturnValue"].Value.ToString();

                    ebh.SelectedValue = returnvalue;
                    break;
                }
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Passes the changed number control to eih under a fixed setting key.
            eih(aa.nq(1132455681), sender as NumericUpDown);
        }

        private void Settings_Changed(object sender, EventArgs e)
        {
            // ecb is only ever set to true in this handler.
            ecb = true;
        }

        private void ReturnValue_Changed(object sender, EventArgs e)
        {
            eiw();
        }

        /// <summary>
        /// Switches the editor mode to the selected tab and repopulates its grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indexes 0 to 7 map to modes in tab order; any other index leaves the mode
            // unchanged.
            if (edk.SelectedIndex == 0)
            {
                egz(EditorMode.BuildingAStyle);
            }
            else if (edk.SelectedIndex == 1)
            {
                egz(EditorMode.Abbreviations);
            }
            else if (edk.SelectedIndex == 2)
            {
                egz(EditorMode.CertainTests);
            }
            else if (edk.SelectedIndex == 3)
            {
                egz(EditorMode.CompoundWords);
                // This tab has no filter combo, so ebz takes the display name of a Test built for
                // the compound words check. The Italics and Superscript tabs do the same for their
                // own checks.
                Test compoundTest = new Test(CheckTypes.CompoundWords, CheckRunTypes.SingleFile, string.Empty, eba, ebb);
                ebz = compoundTest.Data.TestType.DisplayName;
            }
            else if (edk.SelectedIndex == 4)
            {
                egz(EditorMode.Italics);
                Test italicsTest = new Test(CheckTypes.Italics, CheckRunTypes.SingleFile, string.Empty, eba, ebb);
                ebz = italicsTest.Data.TestType.DisplayName;
            }
            else if (edk.SelectedIndex == 5)
            {
                egz(EditorMode.Superscript);
                Test superscriptTest = new Test(CheckTypes.Superscript, CheckRunTypes.SingleFile, string.Empty, eba, ebb);
                ebz = superscriptTest.Data.TestType.DisplayName;
            }
            else if (edk.SelectedIndex == 6)
            {
                egz(EditorMode.Editors);
            }
            else if (edk.SelectedIndex == 7)
            {
                egz(EditorMode.Spelling);
                ebz = string.Empty;
            }

            // UpdateControls has to run before ebf is read below, because it binds ebf to the new
            // tab's combo.
            UpdateControls(egy());
            // These four modes are the ones that assign ebf, so ebz follows their combo. The other
            // modes keep the ebz set above but populate the grid with an empty filter.
            if (egy() == EditorMode.Abbreviations || egy() == EditorMode.BuildingAStyle || egy() == EditorMode.CertainTests || egy() == EditorMode.Editors)
            {
                ebz = ebf.Text;
                PopulateGrids(ebz);
            }
            else
            {
                PopulateGrids(string.Empty);
            }
        }

        private void KeepValueFocus_BuildingAStyle(object sender, EventArgs e)
        {
            // In BuildingAStyle ebm is eej itself, so this puts the focus back in the value box
            // whenever the event fires while that box isn't focused.
            if (!eej.Focused) ebm.Focus();
        }

        private void RefreshState1(object sender, EventArgs e)
        {
            // All the RefreshState handlers route to eiq.
            eiq();
        }

        private void RefreshState2(object sender, EventArgs e)
        {
            eiq();
        }

        private void RefreshState3(object sender, EventArgs e)
        {
            eiq();
        }

        private void RefreshState4(object sender, EventArgs e)
        {
            eiq();
        }

        private void RefreshState5(object sender, EventArgs e)
        {
            eiq();
        }

        private void RefreshState6(object sender, EventArgs e)
        {
            eiq();
        }

        private void KeepValueFocus_Abbreviations(object sender, EventArgs e)
        {
            if (!edq.Focused) ebm.Focus();
        }

        private void KeepValueFocus_CompoundWords(object sender, EventArgs e)
        {
            if (!eek.Focused) ebm.Focus();
        }

        private void KeepValueFocus_Superscript(object sender, EventArgs e)
        {
            if (!egf.Focused) ebm.Focus();
        }

        private void KeepValueFocus_Editors(object sender, EventArgs e)
        {
            if (!eet.Focused) ebm.Focus();
        }

        private void KeepReturnValueFocus_Editors(object sender, EventArgs e)
        {
            // In Editors ebn is eeu, so this returns the focus to the ReturnValue box.
            if (!eeu.Focused) ebn.Focus();
        }

        private void SettingText_Changed1(object sender, EventArgs e)
        {
            // Each SettingText handler passes its own text box to eih with a fixed key; efv is the
            // range box that ValidateSettings parses.
            eih(aa.nq(1132446741), efn);
        }

        private void SettingText_Changed2(object sender, EventArgs e)
        {
            eih(aa.nq(1132446787), efm);
        }

        private void SettingText_Changed3(object sender, EventArgs e)
        {
            eih(aa.nq(1132446755), efq);
        }

        private void SettingText_Changed4(object sender, EventArgs e)
        {
            eih(aa.nq(1132460205), efv);
        }

        private void SettingText_Changed5(object sender, EventArgs e)
        {
            eih(aa.nq(1132447120), egm);
        }

        protected override void Dispose(bool disposing)
        {
            // ecx is disposed only on an explicit Dispose call, and base.Dispose runs in both
            // cases.
            if (disposing && ecx != null)
            {
                ecx.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
