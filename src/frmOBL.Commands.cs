/*
 * Validates the ocean bill of lading job entered on the form, saves or deletes it, and switches
 * which controls are enabled. The Save button calls SaveTradingPartner and then SaveJobData.
 * SaveJobData either deletes the whole job (lDel set, and CheckJobStatus finds no OBLList rows) or
 * runs SaveNewExistData, which calls CheckMandatory, then SaveToXML, then UpdateRelXML. The flags
 * lEdit, lAdd, lAdd_tab1, lDel, lSaveData, bSent and IsCheckMandatory are shared with the closing
 * handler, along with oblxml.JobInfo.IsComplete. Confirming a cancel while closing a New job sets
 * lDel and calls SaveJobData so the job is removed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using SolvoRio.eManifest.OBLXml;
using SolvoRio.RACryptography;
using Infragistics.Win;
namespace SolvoRio.eManifest.OceanBL
{
    public partial class frmOBL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Has two kinds of failure. Hard stops (job no, declaration type, Ocean BL or Booking Ref,
        /// invalid SA, PSA or traders) show a message, focus the box and return false without
        /// touching IsCheckMandatory. Blank fields are collected and reported together at the end.
        /// It returns true only when nothing was collected.
        /// </summary>
        private bool CheckMandatory()
        {
            bool lCheck = false;
            // Collects one newline-terminated label per blank field. Whether it is empty at the
            // end decides the result.
            StringBuilder sb = new StringBuilder();
            if (txtJobNo.Text.Trim().Equals(""))
            {
                MessageBox.Show("Job No is empty. Please key in Job No.", "Information", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                txtJobNo.Focus();
                return false;
            }
            if (cmbDeclType.Text.Trim().Equals(""))
            {
                MessageBox.Show("Declaration Type is empty. Please key in Declaration Type", "Information", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                cmbDeclType.Focus();
                return false;
            }
            if (txtSCN.Text.Trim().Equals("")) sb.Append("SCN No\n");
            if (txtVesselID.Text.Trim().Equals("")) sb.Append("Vessel ID\n");
            if (txtNat.Text.Trim().Equals("")) sb.Append("Nationality\n");
            if (txtShip.Text.Trim().Equals("")) sb.Append("Ship Flag No\n");
            if (cmbCS.Text.Trim().Equals("")) sb.Append("Custom Station\n");
            if (txtVoyage.Text.Trim().Equals("")) sb.Append("Voyage No\n");
            // Origin and the header cargo description are only required when MessageType is not
            // "NIL".
            if (MessageType != "NIL")
            {
                if (cmbOrigin.Text.Trim().Equals("")) sb.Append("Origin\n");
            }
            if (MessageType != "NIL" && txtHeaderCargoDesc.Text.Trim().Equals("")) sb.Append("Cargo Description at Header \n");
            if (txtLoad.Text.Trim().Equals("")) sb.Append("Loading Port\n");
            if (cmbPort.Text.Trim().Equals("")) sb.Append("Port Operator\n");

            // Branches on the combo's Value rather than the Text tested above. Codes other than
            // the four listed add no type-specific checks.
            switch (cmbDeclType.Value.ToString())
            {
                // 28 and 28A share the discharge, transshipment and second-carrier requirements.
                // The inner test chooses the label for txtOCBL and whether the notify party is
                // needed.
                case "28":
                case "28A":
                    if (cmbDeclType.Value.ToString().Equals("28"))
                    {
                        if (txtOCBL.Text.Trim().Equals(""))
                        {
                            MessageBox.Show("Ocean BL is empty. Please key in Ocean BL", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            txtOCBL.Focus();
                            return false;
                        }
                        if (txtNotify.Text.Trim().Equals("")) sb.Append("Notify Party Code\n");
                        if (txtNotifyName.Text.Trim().Equals("")) sb.Append("Notify Party Name\n");
                        if (txtNotifyAdd1.Text.Trim().Equals("")) sb.Append("Notify Party Address 1\n");
                    }
                    else if (cmbDeclType.Value.ToString().Equals("28A"))
                    {
                        // For 28A the same txtOCBL box holds the Booking Ref No, so only the
                        // message differs.
                        if (txtOCBL.Text.Trim().Equals(""))
                        {
                            MessageBox.Show("Booking Ref No is empty. Please key in Booking Ref No", "Information", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            txtOCBL.Focus();
                            return false;
                        }
                    }
                    // Both 28 and 28A need every second-carrier field, even though
                    // EnableControl2ndCarrier(false) blanks them all.
                    if (txtDisch.Text.Trim().Equals("")) sb.Append("Discharge Port\n");
                    if (txtTrans.Text.Trim().Equals("")) sb.Append("Transshipment Port\n");
                    if (txtSCN2.Text.Trim().Equals("")) sb.Append("SCN No for Second Carrier\n");
                    if (txtVesselID2.Text.Trim().Equals("")) sb.Append("Vessel ID for Second Carrier\n");
                    if (cmbNationality2.Text.Trim().Equals("")) sb.Append("Nationality for Second Carrier\n");
                    if (cmbShipFlag2.Text.Trim().Equals("")) sb.Append("Ship Flag No for Second Carrier\n");
                    if (txtDisch2.Text.Trim().Equals("")) sb.Append("Discharge Port for Second Carrier\n");
                    if (txtVoy2.Text.Trim().Equals("")) sb.Append("Voyage No for Second Carrier\n");
                    break;
                // Discharge Port is appended before the Ocean BL hard stop. If the stop fires, sb
                // is never shown, so that entry is not reported.
                case "23":
                    if (txtDisch.Text.Trim().Equals("")) sb.Append("Discharge Port\n");
                    if (txtOCBL.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Ocean BL is empty. Please key in Ocean BL", "Information", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        txtOCBL.Focus();
                        return false;
                    }
                    if (txtNotify.Text.Trim().Equals("")) sb.Append("Notify Party Code\n");
                    if (txtNotifyName.Text.Trim().Equals("")) sb.Append("Notify Party Name\n");
                    if (txtNotifyAdd1.Text.Trim().Equals("")) sb.Append("Notify Party Address 1\n");
                    break;
                // Type 22 needs the discharge port and the Booking Ref, but no notify party.
                case "22":
                    if (txtDisch.Text.Trim().Equals("")) sb.Append("Discharge Port\n");
                    if (txtOCBL.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Booking Ref No is empty. Please key in Booking Ref No", "Information", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        txtOCBL.Focus();
                        return false;
                    }
                    break;
            }

            // With a SATRADER row, an entered code equal to that row's agent_code (passed through
            // symnCry.Decrypting) skips the TRADER lookup. Example: category "P" and txtPSACode
            // equal to the code means neither chkSA nor chkPSA runs. Without rows, both lookups
            // run, PSA first.
            if (dsSCN.Tables["SATRADER"].Rows.Count > 0)
            {
                // The result is compared with the untrimmed text box contents, so trailing spaces
                // make the codes differ and force the lookup.
                string SAFromSCN = symnCry.Decrypting(dsSCN.Tables["SATRADER"].Rows[0]["agent_code"].ToString());
                // The SA check is skipped entirely when the first row's category is "P" or "S".
                if (!(dsSCN.Tables["SATRADER"].Rows[0]["category"].ToString().Equals("P") || dsSCN.Tables["SATRADER"].Rows[0]["category"].ToString().Equals("S")))
                {
                    if (SAFromSCN != txtSACode.Text.ToString())
                    {
                        if (!chkSA())
                        {
                            MessageBox.Show("Invalid Shipping Agent", "eManifest Enterprise");
                            txtSACode.Focus();
                            return false;
                        }
                    }
                }

                // The PSA comparison runs whatever the category is.
                if (SAFromSCN != txtPSACode.Text.ToString())
                {
                    if (!chkPSA())
                    {
                        MessageBox.Show("Invalid Principal Shipping Agent", "eManifest Enterprise");
                        txtPSACode.Focus();
                        return false;

                    }
                }
            }
            else
            {
                if (!chkPSA())
                {
                    MessageBox.Show("Invalid Principal Shipping Agent", "eManifest Enterprise");
                    txtPSACode.Focus();
                    return false;
                }

                if (!chkSA())
                {
                    MessageBox.Show("Invalid Shipping Agent", "eManifest Enterprise");
                    txtSACode.Focus();
                    return false;
                }                
            }


            // Blank SA/PSA fields are only listed once the validity checks above have passed.
            if (txtSACode.Text.Trim().Equals("")) sb.Append("SA Code\n");
            if (txtSAName.Text.Trim().Equals("")) sb.Append("SA Name\n");
            if (txtSAAdd1.Text.Trim().Equals("")) sb.Append("SA Address 1\n");
            if (txtSAAdd2.Text.Trim().Equals("")) sb.Append("SA Address 2\n");
            if (txtSAAgent.Text.Trim().Equals("")) sb.Append("SA Agent Code\n");
            if (txtPSACode.Text.Trim().Equals("")) sb.Append("PSA Code\n");
            if (txtPSAName.Text.Trim().Equals("")) sb.Append("PSA Name\n");
            if (txtPSAAdd1.Text.Trim().Equals("")) sb.Append("PSA Address 1\n");
            if (txtPSAAdd2.Text.Trim().Equals("")) sb.Append("PSA Address 2\n");
            if (txtPSAAgent.Text.Trim().Equals("")) sb.Append("PSA Agent Code\n");
            if (MessageType != "NIL")
            {
                // Trader validity is checked in a fixed order (local, oversea, notify), and the
                // first failure stops the method before any blank trader fields are collected.
                if (!chkLocalTrader())
                {
                    MessageBox.Show("Invalid Local Trader", "eManifest Enterprise");
                    txtLocal.Focus();
                    return false;
                }
                if (!chkOverseaTrader())
                {
                    MessageBox.Show("Invalid Oversea Trader", "eManifest Enterprise");
                    txtOversea.Focus();
                    return false;
                }
                if (!chkNotifyParty())
                {
                    MessageBox.Show("Invalid Notify Party", "eManifest Enterprise");
                    txtNotify.Focus();
                    return false;
                }
                if (txtLocal.Text.Trim().Equals("")) sb.Append("Local Trader Code\n");
                if (txtLocalName.Text.Trim().Equals("")) sb.Append("Local Trader Name\n");
                if (txtLocalAdd1.Text.Trim().Equals("")) sb.Append("Local Trader - Address 1\n");
                if (txtLocalAdd2.Text.Trim().Equals("")) sb.Append("Local Trader - Address 2\n");
                if (txtOversea.Text.Trim().Equals("")) sb.Append("Oversea Trader Code\n");
                if (txtOverseaName.Text.Trim().Equals("")) sb.Append("Oversea Trader Name\n");
                if (txtOverseaAdd1.Text.Trim().Equals("")) sb.Append("Oversea Trader - Address 1\n");
                if (txtOverseaAdd2.Text.Trim().Equals("")) sb.Append("Oversea Trader - Address 2\n");
            }
            if (MessageType == "NIL")
            {
                // The NIL cargo checks append their labels to the same builder by reference, so
                // they appear in the one message.
                CheckMandatoryNilManifestCargo(ref sb);
            }
            if (sb.ToString() == "")
            {
                // Success also marks the XML job complete and sets IsCheckMandatory, which lets
                // SaveNewExistData go on to UpdateRelXML.
                lCheck = true;
                oblxml.JobInfo.IsComplete = true;
                IsCheckMandatory = true;
            }
            if (!lCheck)
            {
                // Answering No means save anyway: IsCheckMandatory becomes true and the job is
                // saved as incomplete. Answering Yes sets it false, so SaveNewExistData writes the
                // XML but returns before UpdateRelXML, leaving the form open.
                if (DialogResult.No ==
                    MessageBox.Show(
                        "The following mandatory fields are blank :\n\n" + sb.ToString() + "\n" +
                        " Do you want to key in the mandatory field(s) now ?", "Information",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk)) IsCheckMandatory = true; else IsCheckMandatory = false;
                lCheck = false;
                // The job is recorded as incomplete whichever answer is given.
                oblxml.JobInfo.IsComplete = false;
            }
            return lCheck;
        }

        /// <summary>
        /// A code of "?" (after trimming) bypasses the lookup. Otherwise a TRADER row must match
        /// the code, the trimmed name and CATEGORY '2'. Single quotes are doubled for the
        /// DataTable.Select literal, e.g. A'B becomes 'A''B'. The code itself is not trimmed, so
        /// trailing spaces prevent a match.
        /// </summary>
        private bool chkLocalTrader()
        {
            if (txtLocal.Text.Trim() != "?")
            {
                DataRow[] rows = dsRef.Tables["TRADER"].Select(
                   "TRADER='" + txtLocal.Text.Replace("'", "''") + "' AND NAME='" + txtLocalName.Text.Trim().Replace("'", "''") + "' AND CATEGORY='2'");
                if (rows.Length == 0)
                {
                    return false;
                }

            }
            return true;
        }
        /// <summary>
        /// Same rule as chkLocalTrader but the row must have CATEGORY '1'.
        /// </summary>
        private bool chkOverseaTrader()
        {
            if ((txtOversea.Text.Trim() != "?"))
            {
                DataRow[] rows = dsRef.Tables["TRADER"].Select(
                  "TRADER='" + txtOversea.Text.Replace("'", "''") + "' AND NAME='" + txtOverseaName.Text.Trim().Replace("'", "''") + "' AND CATEGORY='1'");
                if (rows.Length == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The notify party is optional. When both code and name are blank it passes, and otherwise
        /// code and name must match a TRADER row of any category.
        /// </summary>
        private bool chkNotifyParty()
        {
            if (txtNotify.Text.Trim() != "" || txtNotifyName.Text.Trim() != "")
            {
                if (txtNotify.Text.Trim() != "?")
                {
                    DataRow[] rows = dsRef.Tables["TRADER"].Select(
                      "TRADER='" + txtNotify.Text.Replace("'", "''") + "' AND NAME='" + txtNotifyName.Text.Trim().Replace("'", "''") + "'");

                    if (rows.Length == 0)
                    {
                        return false;
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Only the code is matched, not the name, and CATEGORY '6' or '3' is accepted. "?" passes
        /// without a lookup.
        /// </summary>
        private bool chkPSA()
        {
            if (txtPSACode.Text.Trim() != "?")
            {
                DataRow[] rows = dsRef.Tables["TRADER"].Select(
                    "TRADER='" + txtPSACode.Text.Replace("'", "''") + "' AND  (CATEGORY='6' OR CATEGORY='3')");
                if (rows.Length == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Like chkPSA but only CATEGORY '3' is accepted.
        /// </summary>
        private bool chkSA()
        {
            if (txtSACode.Text.Trim() != "?")
            {
                DataRow[] rows = dsRef.Tables["TRADER"].Select("TRADER='" + txtSACode.Text.Replace("'", "''") + "' AND  (CATEGORY='3')");
                if (rows.Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///  Event for Save button
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The trading partner is only saved when a job number exists, but SaveJobData always
            // runs.
            if (txtJobNo.Text.Trim() != "") SaveTradingPartner(txtJobNo.Text.Trim());
            SaveJobData();
        }

        /// <summary>
        ///  Event for Cancel button
        ///  <param name="sender">Form Sender</param>
        ///  <param name="e">Form Event</param>
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///  Event for Exit button
        ///  <param name="sender">Form Sender</param>
        ///  <param name="e">Form Event</param>
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Do you want to exit?", "eManifest Enterprise", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) Close();
        }

        /// <summary>
        /// Save Job Data
        /// </summary>
        private void SaveJobData()
        {
            // The delete path needs CheckJobStatus to be true. Otherwise nothing is saved or
            // deleted.
            if (lDel)
            {
                if (CheckJobStatus()) DeleteWholeJob();
            }
            else SaveNewExistData();
        }

        /// <summary>
        /// Check job status
        /// </summary>
        private bool CheckJobStatus()
        {

            bool res = true;
            // Returns false when the query fails or finds any OBLList row for this job, so
            // deletion happens only after a successful query with no rows.
            if (!sql.OpenOBLList(" where a.Job_No='" + txtJobNo.Text.Trim().Replace("'", "''") + "'")) return false;
            if (sql.dsUser.Tables["OBLList"].Rows.Count > 0) res = false;

            return res;

        }

        /// <summary>
        /// Delete whole XML if canceled at the beginning
        /// </summary>
        private bool DeleteWholeJob()
        {
            // Fills oblxml's job number and response header before handing it to
            // UpdateMASTERJOBFILE_DELETE. SendCode takes the untrimmed job number, while JobNo is
            // trimmed. SaveJobData ignores the returned flag.
            bool b = false;
            oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();
            oblxml.Resp.SysID = "EME";
            oblxml.Resp.DocID = "OBL";
            oblxml.Resp.ResType = "01P";
            oblxml.Resp.ResCounter = 1;
            oblxml.Resp.SendCode = txtJobNo.Text;

            if (!(b = sql.UpdateMASTERJOBFILE_DELETE("DELETE", oblxml)))
                MessageBox.Show(sql.GetErrorMsg);
            return b;
        }

        /// <summary>
        /// Mode is EDIT when lEdit is set, or when lAdd and lAdd_tab1 are both set. It is INSERT
        /// for a first add, which first requires CheckExist to pass. With neither flag, mode stays
        /// "" when passed to UpdateRelXML.
        /// </summary>
        private void SaveNewExistData()
        {
            string mode = "";
            if (lEdit)
            {
                mode = "EDIT";
            }
            else if (lAdd)
            {

                if (lAdd_tab1)
                    mode = "EDIT";
                else
                {
                    mode = "INSERT";
                    if (!CheckExist())
                    {
                        lSaveData = false;
                        return;
                    }
                }
            }

            // A failed mandatory check does not stop the save. lSaveData is cleared only when
            // IsCheckMandatory is false, i.e. the user chose to fill in fields or a hard stop
            // fired while it was already false.
            if (!(CheckMandatory()))
            {
                if (!IsCheckMandatory)
                {
                    lSaveData = false;
                    oblxml.JobInfo.IsComplete = false;
                }
            }

            // SaveToXML runs even after a failed mandatory check, so partly filled data is kept.
            if (!SaveToXML())
            {
                lSaveData = false;
                return;
            }
            else
            {
                // Skips UpdateRelXML and the close, leaving the form open for the user to key in
                // the listed fields.
                if (!IsCheckMandatory) return;
                if (UpdateRelXML(mode))
                {
                    MessageBox.Show("Update successfully !", "Information", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    lSaveData = true;
                    // IsCheckMandatory is true here, so the closing handler closes without asking.
                    Close();
                }
                else MessageBox.Show(sql.GetErrorMsg);
            }
        }

        /// <summary>
        ///  Event for closing dialog box (unload)
        /// </summary>
        private void frmOBL_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A New job closed before IsCheckMandatory is set asks for confirmation. Yes clears
            // lAdd and sets lDel so SaveJobData takes the delete path, and No keeps the form open.
            if (lblMode.Text.Equals("New"))
            {
                if (!IsCheckMandatory)
                    if (DialogResult.Yes == MessageBox.Show("You are about to cancel.\nDo you still want to continue? ",
                                                                "eManifest Enterprise", MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question))
                    {

                        e.Cancel = false;
                        lAdd = false;
                        lDel = true;
                        SaveJobData();
                    }
                    else e.Cancel = true;
            }
            else
            {
                // Other modes only ask when the job is not sent and IsCheckMandatory is false, and
                // never delete.
                if (!bSent)
                {
                    if (!IsCheckMandatory)
                        if (DialogResult.Yes == MessageBox.Show("You are about to cancel.\nDo you still want to continue? ",
                                                                    "eManifest Enterprise", MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Question))
                            e.Cancel = false;
                        else e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// enable or disable control
        /// </summary>
        private void EnableControlChk(bool bEnable)
        {

        }

        /// <summary>
        /// enable or disable control
        /// </summary>
        private void EnableControl(bool bEnable)
        {
            // Passing true makes the job number read-only.
            txtJobNo.ReadOnly = bEnable;
        }

        /// <summary>
        /// enable or disable control
        /// </summary>
        private void EnableControlButton(bool bEnable)
        {
            // These follow bSent, not bEnable. bEnable only switches the mode label to "View",
            // which the closing handler then treats as not New.
            btnSave.Enabled = !bSent;
            btnFinish.Enabled = !bSent;
            ugEqpm.Enabled = !bSent;
            ugEqpmItem.Enabled = !bSent;
            gbButtonCont.Enabled = !bSent;
            gbCargo.Enabled = !bSent;
            btnSaveContainerised.Enabled = !bSent;
            btnSaveContainerisedALL.Enabled = !bSent;
            btnDelContainerised.Enabled = !bSent;
            btnDelContainerisedALL.Enabled = !bSent;
            if (bEnable) lblMode.Text = "View";
        }

        /// <summary>
        /// enable or disable control
        /// </summary>
        private void EnableControlButtonCont(bool bEnable)
        {
            // Exactly one set is enabled at a time: New/Edit/Delete while browsing, or Save/Cancel
            // while editing a container.
            btnNewCont.Enabled = bEnable;
            btnEditCont.Enabled = bEnable;
            btnDelCont.Enabled = bEnable;
            btnSaveCont.Enabled = !bEnable;
            btnCancelCont.Enabled = !bEnable;
        }

        /// <summary>
        /// enable or disable control
        /// </summary>
        private void EnableTxtContNo(bool bReadOnly, Color cColor)
        {
            // Lets callers lock the container number and colour it in one call.
            txtEqNo.ReadOnly = bReadOnly;
            txtEqNo.Appearance.BackColor = cColor;
        }

        /// <summary>
        /// enable or disable control
        /// </summary>
        private void EnableControlButtonCargo(bool bEnable)
        {
            btnNewCargo.Enabled = bEnable;
            btnEditCargo.Enabled = bEnable;
            btnDeleteCargo.Enabled = bEnable;

            btnSaveCargo.Enabled = !bEnable;
            btnCancelCargo.Enabled = !bEnable;

        }

        /// <summary>
        /// Event for checkbox of default values
        /// </summary>
        private void chkDefault_CheckedChanged(object sender, EventArgs e)
        {
            // A checked default disables the manual vessel, voyage and agent inputs.
            if (chkDefault.Checked) EnableControlTextBox(false);
            else EnableControlTextBox(true);
        }

        /// <summary>
        /// Enable or disable control
        /// </summary>
        private void EnableControlTextBox(bool bEnable)
        {
            txtSCN.Enabled = bEnable;
            btnVesselID.Enabled = bEnable;
            cmbNationality.Enabled = bEnable;
            btnNat.Enabled = bEnable;
            cmbShipFlag.Enabled = bEnable;
            btnShip.Enabled = bEnable;
            txtVoyage.Enabled = bEnable;

            gbSA.Enabled = bEnable;
            gbPSA.Enabled = bEnable;

        }

        /// <summary>
        /// Event for checkbox of default values for the 2nd carrier
        /// </summary>
        private void chkDefault2_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the second carrier's inputs.
            if (chkDefault2.Checked) EnableControlTextBox2(false);
            else EnableControlTextBox2(true);
        }

        /// <summary>
        /// enable or disable control of the 2nd carrier
        /// </summary>
        private void EnableControlTextBox2(bool bEnable)
        {
            txtSCN2.Enabled = bEnable;
            btnVesselID2.Enabled = bEnable;
            cmbNationality2.Enabled = bEnable;
            btnNat2.Enabled = bEnable;
            cmbShipFlag2.Enabled = bEnable;
            btnShip2.Enabled = bEnable;
            txtVoy2.Enabled = bEnable;
        }

        /// <summary>
        /// Enable or disable control for 2nd carrier
        /// </summary>
        private void EnableControl2ndCarrier(bool bEnable)
        {
            // Disabling also clears every second-carrier field and its label, so no stale values
            // remain.
            gb2ndCarrier.Enabled = bEnable;
            if (!bEnable)
            {
                cmbNationality2.Text = "";
                lblNat2.Text = "";
                txtSCN2.Text = "";
                cmbShipFlag2.Text = "";
                lblShip2.Text = "";
                txtDisch2.Text = "";
                lblDisch2.Text = "";
                txtVesselID2.Text = "";
                lblVID2.Text = "";
                txtVoy2.Text = "";
            }
        }

        /// <summary>
        /// Enable or disable control in Equipment
        /// </summary>
        private void EnableControlGroupBox(bool bEnable)
        {
            // The detail groups and the equipment grid are mutually exclusive, so the grid cannot
            // be used while a record is being edited.
            gb1.Enabled = bEnable;
            gb2.Enabled = bEnable;
            gb3.Enabled = bEnable;
            ugEquipment.Enabled = !bEnable;
            if (bEnable) txtEqNo.Focus();
        }

        /// <summary>
        /// Enable or disable control in Cargo
        /// </summary>
        private void EnableControlCargo(bool bEnable)
        {
            // While a cargo item is being edited, its grid is disabled. gbDG and pnDG take
            // opposite states, and the vehicle controls are always disabled.
            ugCargo.Enabled = !bEnable;
            gbCargoDtls.Enabled = bEnable;
            gbPack.Enabled = bEnable;
            gbMark.Enabled = bEnable;
            ugEqpm.Enabled = bEnable;
            ugEqpmItem.Enabled = bEnable;
            btnSaveContainerised.Enabled = bEnable;
            btnDelContainerised.Enabled = bEnable;
            btnSaveContainerisedALL.Enabled = bEnable;
            btnDelContainerisedALL.Enabled = bEnable;
            gbDG.Enabled = !bEnable;
            pnDG.Enabled = bEnable;
            EnableControlVehicle(false, false);
            if (bEnable) uItemQty.Focus();
        }

        /// <summary>
        /// Captions for the Save and Cancel buttons, which the designer leaves without text or image
        /// </summary>
        private void SetUI()
        {
            btnSave.Text = "Save";
            btnCancel.Text = "Cancel";
        }
    }
}
