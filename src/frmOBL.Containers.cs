/*
 * Manages container entry and containerised-cargo linking for the bill of lading form, and saves
 * shipment and trading-partner data when the user leaves a tab. Container buttons set exactly one
 * of the lAddCont, lEditCont and lDelCont flags. SaveContainer then validates the entry controls,
 * copies them into the shared oblxml object and passes it with a mode string to the sql layer.
 * Only after that succeeds does it update the local EQPMMASTER table or the active grid row and
 * reload the containerised grids. Linking works the same way, keyed on the text of
 * lblModeContrised. Every save in this file writes into the same oblxml, so its Save...XML step
 * must run just before its sql.Update... call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using SolvoRio;
using SolvoRio.raStandardLib.PIPs;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Xml.Serialization;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using SolvoRio.StdLib;
using SolvoRio.StdLib.StdMethod;



namespace SolvoRio.eManifest.OceanBL
{
    public partial class frmOBL : Form
    {
        #region ugEqiupment member functions

        /// <summary>
        /// Column settings are applied after CopyFrom, so the shared layout cannot overwrite them.
        /// The hidden columns still hold data: FillContData reads them into the entry controls, and
        /// the insert and update methods write them back.
        /// </summary>
        private void ugEquipment_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ugEquipment.DisplayLayout.CopyFrom(InfraCellValueUtil.GetUltraGridLayout());
            e.Layout.Bands[0].Columns["Container_no"].Header.Caption = "Container No";
            e.Layout.Bands[0].Columns["Container_Size"].Header.Caption = "Container Size";
            e.Layout.Bands[0].Columns["Container_Status"].Header.Caption = "Container Status";
            e.Layout.Bands[0].Columns["Container_Type"].Header.Caption = "Container Type";
            e.Layout.Bands[0].Columns["Seal_number"].Header.Caption = "Seal No";
            e.Layout.Bands[0].Columns["Seal_party"].Header.Caption = "Seal Party";
            e.Layout.Bands[0].Columns["Job_no"].Hidden = true;
            e.Layout.Bands[0].Columns["temperature_storage"].Hidden = true;
            e.Layout.Bands[0].Columns["temperature_storageF"].Hidden = true;
            e.Layout.Bands[0].Columns["temperature_transport"].Hidden = true;
            e.Layout.Bands[0].Columns["temperature_transportF"].Hidden = true;
            e.Layout.Bands[0].Columns["container_supplier"].Hidden = true;
            e.Layout.Bands[0].Columns["container_movement"].Hidden = true;
            e.Layout.Bands[0].Columns["refercontact"].Hidden = true;
            e.Layout.Bands[0].Columns["Container_Size"].Width=120;
            e.Layout.Bands[0].Columns["Container_Type"].Width=120;
            e.Layout.Bands[0].Columns["Seal_number"].Width=80;
            e.Layout.Bands[0].Columns["Seal_party"].Width=80;
            
        }
        #endregion
 
 
        #region Containers Info member functions
        /// <summary>
        /// A job number is required because container rows are matched and stored by job_no, both
        /// in the duplicate check and in the inserted table row.
        /// </summary>
        private void btnNewCont_Click(object sender, EventArgs e)
        {
            if(txtJobNo.Text.Equals(""))
            {
                MessageBox.Show("Please key in Job No!","Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            lblModeCont.Text = "New";
            // The three mode flags are always set so that only one is true. SaveContainer tests
            // them in the order edit, add, delete to pick the mode string.
            lAddCont = true;
            lDelCont = false;
            lEditCont = false;
            InitNewContainer();
            EnableControlButtonCont(false);
            EnableControlGroupBox(true);
            // The container number box gets a different flag and colour here than in Edit mode.
            EnableTxtContNo(false,Color.FromArgb(255,255,192));
        }

        /// <summary>
        /// The entry controls are not refilled here. They still hold what FillContData loaded when
        /// the grid selection last changed.
        /// </summary>
        private void btnEditCont_Click(object sender, EventArgs e)
        {
            if (ugEquipment.ActiveRow == null)
                return;
            lblModeCont.Text = "Edit";
            lAddCont = false;
            lDelCont = false;
            lEditCont = true;
            EnableControlButtonCont(false);
            EnableControlGroupBox(true);
            EnableTxtContNo(true,Color.LightCyan);
        }

        /// <summary>
        /// No confirmation is asked. The delete goes straight through btnSaveCont_Click, which
        /// calls SaveContainer with lDelCont set.
        /// </summary>
        private void btnDelCont_Click(object sender, EventArgs e)
        {
            if (ugEquipment.ActiveRow == null)
                return;
            lblModeCont.Text = "Delete";
            lAddCont = false;
            lDelCont = true;
            lEditCont = false;
            EnableControlButtonCont(false);
            btnSaveCont_Click(sender, e);
        }

        /// <summary>
        /// If the save fails, the buttons and group box are left as they are, so the user can
        /// correct the entry and save again. After a successful add, btnNewCont_Click runs again
        /// and clears the controls, so several containers can be entered in a row.
        /// </summary>
        private void btnSaveCont_Click(object sender, EventArgs e)
        {
            bool res = SaveContainer();
            if (!res) return;
            EnableControlButtonCont(true);
            EnableControlGroupBox(false);
            if (lAddCont) btnNewCont_Click(sender, e);
        }

        /// <summary>
        /// The mode flags are not reset here. They stay set until the next New, Edit or Delete
        /// click.
        /// </summary>
        private void btnCancelCont_Click(object sender, EventArgs e)
        {
            EnableControlButtonCont(true);
            EnableControlGroupBox(false);
            lblModeCont.Text = "";
            lblBilCont.Text = "";
        }

        /// <summary>
        /// Fills the unit combo boxes with fixed default codes, one for each weight, measurement
        /// and package field.
        /// </summary>
        private void InitUnitValue()
        {
            cmbGrossUnit.Text = "KGM";
            cmbMatricsUnit.Text = "KGM";
            cmbMeasurementUnit.Text = "MTQ";
            cmbNilPackType.Text = "PK";
            cmbNilWeightUnit.Text = "KGM";
            cmbNilMeasurementUnit.Text = "MTQ";
        }


        /// <summary>
        /// Returns true only when validation, the XML copy and the database update all succeed. A
        /// false return means the caller leaves the panel in entry mode. The local table and grid
        /// are changed only after sql.UpdateEQPMMASTER reports success, so the grid never shows a
        /// change that was not stored.
        /// </summary>
        private bool SaveContainer()
        {
            bool res = true;
            string mode = "";

            if (lEditCont) mode = "EDIT";
            else if (lAddCont) mode = "INSERT";
            else if (lDelCont) mode = "DELETE";

            // In add mode, CheckContExist runs even when the mandatory check has failed, so both
            // messages can appear. Either failure keeps res false, and nothing is sent.
            res = CheckMandatoryCont();

            if (lAddCont)
            {
                if (!CheckContExist()) res = false;
            }

            if (res)
            {
                res = SaveEqpmMasterXML();
                if (!res) return false;

                if (sql.UpdateEQPMMASTER(mode, oblxml))
                {
                    if (lAddCont) InsertContDataInTable();
                    else if (lEditCont) UpdateContDataInGrid();
                    else if (lDelCont) ugEquipment.ActiveRow.Delete(false);

                    // Deleting a container also removes its item links. The parameterless
                    // SaveEqpmItemMasterXML fills oblxml with the job number, item number 1 and
                    // the container number. A failure in this second update is only shown; res
                    // stays true because the container itself was deleted.
                    if (lDelCont)
                    {
                        SaveEqpmItemMasterXML();
                        if (!sql.UpdateEQPMITEMMASTER("DELETE", oblxml)) MessageBox.Show(sql.GetErrorMsg);
                    }
                    // The reload refreshes the list of unlinked containers, which an add or delete
                    // changes.
                    LoadGridContainerised();

                }
                else
                {
                    MessageBox.Show(sql.GetErrorMsg);
                    res = false;
                }
                // The container number is kept only in Edit mode. This line also runs when the
                // database update failed.
                if (!lEditCont) txtEqNo.Text = "";
            }
            return res;
        }

        private bool CheckContExist()
        {
            bool res = true;
            // Quotes are doubled so that a value containing an apostrophe stays inside the SQL
            // string literal. If the scalar query itself fails, res stays true and the check
            // passes.
            string strSQL = "Select count(*) from EQPMMASTER where container_no='" + txtEqNo.Text.Trim().Replace("'", "''") + "' and job_no='" + txtJobNo.Text.Trim().Replace("'", "''") + "'";
            int iCount = 0;
            if (sql.ExcuteScalarInt(strSQL, ref iCount))
            {
                // In "New" mode any existing row is a duplicate. When the label reads "Edit", a
                // count of 1 is the row being edited, so only more than one match is rejected.
                if (lblModeCont.Text.Trim() == "Edit" ? iCount > 1 : iCount > 0)
                {
                    MessageBox.Show("Container already exist");
                    txtEqNo.Focus();
                    res = false;
                }
            }
            return res;
        }

        /// <summary>
        /// Drops the last two characters of the combo value and parses the rest. For example,
        /// "2000" gives "20" and then 20. A value shorter than two characters, a non-numeric
        /// remainder or a null Value throws.
        /// </summary>
        private int ContainerSize()
        {
            int iSize = 0;
            string str = cboConSize.Value.ToString();
            str = str.Substring(0, (str.Length - 2));
            iSize = Convert.ToInt32(str);
            return iSize;
        }

        private bool SaveEqpmMasterXML()
        {
           
            try
            {
               
                oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();
                oblxml.Cont.ContainerNo = txtEqNo.Text.Trim();
                // An empty size is sent as 0. InsertContDataInTable and UpdateContDataInGrid turn
                // 0 back into an empty size cell. A non-numeric size throws and is caught below.
                if (cmbConSize.Text.Equals(""))
                    oblxml.Cont.Size = 0;
                else
                    oblxml.Cont.Size = Convert.ToInt32(cmbConSize.Text);
                 
                oblxml.Cont.ContainerType.Code = cmbConType.Text;
                oblxml.Cont.TempStorage.Quantity = InfraCellValueUtil.GetIntVal(uStorage.Value);
                oblxml.Cont.TempTrans.Quantity = InfraCellValueUtil.GetIntVal(uTrans.Value);
                oblxml.Cont.SealNo = txtSealNo.Text.Trim();
                oblxml.Cont.ReferContact.Description = cmbReefer.Text;
                // GetStringVal and Convert.ToString read the combo Value (the code), while
                // container type and reefer read the displayed Text.
                oblxml.Cont.ContainerStatus.Code = InfraCellValueUtil.GetStringVal(cmbContStatus.Value);
                oblxml.Cont.SealParty.Code = Convert.ToString(cmbSealParty.Value);
                oblxml.Cont.ContMovement = Convert.ToString(cmbMoveStatus.Value);
                // Any state other than the Celsius button being checked is saved as "F".
                oblxml.Cont.TempStorage.UOM.Code = (rdCelS.Checked) ? "C" : "F";
                oblxml.Cont.TempTrans.UOM.Code = (rdCelT.Checked) ? "C" : "F";

            }
            catch (Exception ex)
            {
                // Exceptions are reported to the user, and the method returns false, so nothing is
                // saved with fields left from before the failure.
                MessageBox.Show(ex.Message + ex.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fields are checked only while gb3 is enabled; otherwise the check passes. Container size
        /// is required unless the status value is "8". For example, status "8" with an empty size
        /// passes, but any other status with an empty size fails. Each missing field is listed on
        /// its own line in a single message.
        /// </summary>
        private bool CheckMandatoryCont()
        {
            bool res = false;
            StringBuilder strContErr = new StringBuilder();

            if (gb3.Enabled)
            {
                if (txtEqNo.Text.Trim() == "") strContErr.Append("Container No\n");
                if (cmbContStatus.Text.Trim() == "") strContErr.Append("Container Status\n");
                if (!InfraCellValueUtil.GetStringVal(cmbContStatus.Value).Equals("8") && cmbConSize.Text.Equals(""))
                    strContErr.Append("Container Size\n");
            }

            if (strContErr.ToString() == "") res = true;

            if (!res) MessageBox.Show("Please key in the following mandatory field :\t\n\n" + strContErr.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return res;

        }

        /// <summary>
        /// Sets the container fields of oblxml, including ContBil, to zero or empty strings.
        /// JobInfo is left unchanged.
        /// </summary>
        private void DelEqpmMaster()
        {

            oblxml.Cont.ContBil = 0;
            oblxml.Cont.ContainerNo = "";
            oblxml.Cont.Size = 0;
            oblxml.Cont.TempStorage.Quantity = 0;
            oblxml.Cont.TempTrans.Quantity = 0;
            oblxml.Cont.ContainerStatus.Code = "";
            oblxml.Cont.ContMovement = "";
            oblxml.Cont.SealNo = "";
            oblxml.Cont.SealParty.Code = "";
            oblxml.Cont.ReferContact.Description = "";
            oblxml.Cont.TempStorage.UOM.Code = "";
            oblxml.Cont.TempTrans.UOM.Code = "";

        }

        /// <summary>
        /// The next number is the container_bil of the last row in table order plus one, not the
        /// largest value. For example, rows ending with 3 give "4". An empty table gives "1".
        /// </summary>
        private void CalContainer()
        {
            int Result, val;
            int iRowCount = sql.dsUser.Tables["EQPMMASTER"].Rows.Count;
            if (iRowCount == 0)
                lblBilCont.Text = "1";
            else
            {
                val = Convert.ToInt32(sql.dsUser.Tables["EQPMMASTER"].Rows[iRowCount - 1]["container_bil"]);
                Result = val + 1;
                lblBilCont.Text = Result.ToString();
            }

        }

        /// <summary>
        /// Clears the container entry controls and zeroes both temperatures before a new entry.
        /// </summary>
        private void InitNewContainer()
        {
            txtEqNo.Text = "";
            cmbConSize.Text = "";
            cmbConType.Text = "";
            cmbContStatus.Text = "";
            cmbMoveStatus.Text = "";
            cmbSealParty.Text = "";
            txtSealNo.Text = "";
            cmbReefer.Text = "";
            uStorage.Value = 0;
            uTrans.Value = 0;
            rdNew.Checked = true;

        }


        /// <summary>
        /// Clears the vehicle entry fields and puts focus on the first one.
        /// </summary>
        private void InitNewVehicle()
        {
            txtMake.Text = "";
            txtModel.Text = "";
            txtChasisNo.Text = "";
            txtEngineNo.Text = "";
            txtCC.Value = 0;
            cmbYearManf.Text = "";
            cmbCountry.Text = "";
            txtMake.Focus(); 
        }

        /// <summary>
        /// Clears only chassis and engine number, so the next vehicle keeps the make, model and
        /// other details.
        /// </summary>
        private void ClearChassisAndEngineNo()
        {
            txtChasisNo.Text = "";
            txtEngineNo.Text = "";
            txtChasisNo.Focus();

        }
        /// <summary>
        /// Stores the active row in uRowCont, a field shared with UpdateContDataInGrid. Only an
        /// exact "F" in a temperature unit cell selects Fahrenheit; an empty or any other value
        /// selects Celsius.
        /// </summary>
        private void FillContData()
        {
            uRowCont = ugEquipment.ActiveRow;
            if (uRowCont == null) return;
            txtEqNo.Text = uRowCont.Cells["container_no"].Value.ToString();
            cmbConSize.Value=uRowCont.Cells["container_size"].Value.ToString();
            cmbConType.Value = uRowCont.Cells["container_Type"].Value.ToString();
            cmbContStatus.Value = uRowCont.Cells["container_status"].Value.ToString();
            cmbMoveStatus.Value = uRowCont.Cells["container_movement"].Value.ToString();
            cmbSealParty.Value = uRowCont.Cells["seal_party"].Value.ToString();
            txtSealNo.Text = uRowCont.Cells["seal_number"].Value.ToString();
            cmbReefer.Text = uRowCont.Cells["refercontact"].Value.ToString();
            uStorage.Value = Convert.ToInt32(uRowCont.Cells["temperature_storage"].Value);
            uTrans.Value = Convert.ToInt32(uRowCont.Cells["temperature_transport"].Value);
            if (Convert.ToString(uRowCont.Cells["temperature_storageF"].Value) == "F") rdFahS.Checked = true; else rdCelS.Checked = true;
            if (Convert.ToString(uRowCont.Cells["temperature_transportF"].Value) == "F") rdFahT.Checked = true; else rdCelT.Checked = true;

        }

        
        /// <summary>
        /// While bSent is set, double-click editing is blocked. Hit-testing the click point maps it
        /// to a grid row, so clicks on headers or empty space find no row and are ignored. Only a
        /// double-click on a row opens Edit mode.
        /// </summary>
        private void ugEquipment_MouseDown(object sender, MouseEventArgs e)
        {
            if (bSent) return;
            Infragistics.Win.UIElement element;
            UltraGridRow row;

            element = ugEquipment.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
            row = (UltraGridRow)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
            if (row == null) return;
            if (e.Clicks == 2)
            {
                btnEditCont_Click(sender, e);
            }
        }

        /// <summary>
        /// Each selection change reloads the entry controls from the new active row.
        /// </summary>
        private void EqpmSelectedChanged(object sender, AfterSelectChangeEventArgs e)
        {
            FillContData();
        }

        /// <summary>
        /// Pressing Enter on an active row behaves like the Edit button.
        /// </summary>
        private void EqpmKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                if (ugEquipment.ActiveRow != null) btnEditCont_Click(sender, e);

            } 
        }

        /// <summary>
        /// The row is built from oblxml, not from the controls, so it holds exactly the trimmed and
        /// converted values that were sent to the database. If any assignment throws, the message
        /// is shown and the row is not added.
        /// </summary>
        private void InsertContDataInTable()
        {
            System.Data.DataRow drIns = sql.dsUser.Tables["EQPMMASTER"].NewRow();
            try
            {
                drIns["Job_No"] = txtJobNo.Text;
                drIns["Container_No"] = oblxml.Cont.ContainerNo;
                // A size of 0 is saved as an empty size, as UpdateEQPMMASTER does.
                if (oblxml.Cont.Size == 0) drIns["Container_Size"] = "";
                else drIns["Container_Size"] = oblxml.Cont.Size.ToString();
                drIns["Container_Type"] = oblxml.Cont.ContainerType.Code;
                drIns["Temperature_storage"] = oblxml.Cont.TempStorage.Quantity;
                drIns["Temperature_transport"] = oblxml.Cont.TempTrans.Quantity;
                drIns["Temperature_transportF"] = oblxml.Cont.TempTrans.UOM.Code;
                drIns["temperature_storageF"] = oblxml.Cont.TempStorage.UOM.Code;
                drIns["container_status"] = oblxml.Cont.ContainerStatus.Code;
                // Supplier has no entry control and is always stored as empty.
                drIns["container_supplier"] = "";
                drIns["container_movement"] = oblxml.Cont.ContMovement;
                drIns["seal_number"] = oblxml.Cont.SealNo;
                drIns["seal_party"] = oblxml.Cont.SealParty.Code;
                drIns["refercontact"] = oblxml.Cont.ReferContact.Description;

                sql.dsUser.Tables["EQPMMASTER"].Rows.Add(drIns);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Writes the saved values into the active grid row's cells. It re-reads ActiveRow rather
        /// than relying on what FillContData stored.
        /// </summary>
        private void UpdateContDataInGrid()
        {
            uRowCont = ugEquipment.ActiveRow;
            if (uRowCont == null) return;

            // Job No and Container No cannot change (txtEqNo is read-only in Edit mode)
            if (oblxml.Cont.Size == 0) uRowCont.Cells["container_size"].Value = "";
            else uRowCont.Cells["container_size"].Value = oblxml.Cont.Size.ToString();
            uRowCont.Cells["container_Type"].Value = oblxml.Cont.ContainerType.Code;
            uRowCont.Cells["temperature_storage"].Value = oblxml.Cont.TempStorage.Quantity;
            uRowCont.Cells["temperature_transport"].Value = oblxml.Cont.TempTrans.Quantity;
            uRowCont.Cells["temperature_transportF"].Value = oblxml.Cont.TempTrans.UOM.Code;
            uRowCont.Cells["temperature_storageF"].Value = oblxml.Cont.TempStorage.UOM.Code;
            uRowCont.Cells["container_status"].Value = oblxml.Cont.ContainerStatus.Code;
            uRowCont.Cells["container_movement"].Value = oblxml.Cont.ContMovement;
            uRowCont.Cells["seal_number"].Value = oblxml.Cont.SealNo;
            uRowCont.Cells["seal_party"].Value = oblxml.Cont.SealParty.Code;
            uRowCont.Cells["refercontact"].Value = oblxml.Cont.ReferContact.Description;
        }
#endregion

        #region Containerised
        /// <summary>
        /// Loads two sets for the current job and cargo item (lblBilCargo). CONTAINERISED holds the
        /// job's containers not yet linked to this item, and EQPMITEMMASTER holds the links that
        /// already exist. For example, if job J1 has containers A, B and C and item 2 is linked to
        /// B, CONTAINERISED gets A and C while EQPMITEMMASTER gets B. If either query fails, the
        /// method returns before rebinding, so the grids keep their previous data.
        /// </summary>
        private void LoadGridContainerised()
        {
            string strContrainer, strCargo;
            string strJobNo = txtJobNo.Text.Trim().Replace("'", "''");
            string strItemNo = lblBilCargo.Text.Replace("'", "''");
            strContrainer = " WHERE (Job_No = '" + strJobNo + "') AND (Container_No NOT IN " +
                                " (SELECT container_no FROM eqpmitemmaster " +
                                " WHERE job_no = '" + strJobNo + "' AND Item_No='" + strItemNo + "'))";
            strCargo = " where Job_No='" + strJobNo + "' AND Item_No='" + strItemNo + "'";
            if (!sql.OpenCONTAINERISED(strContrainer))
            {
                MessageBox.Show(sql.GetErrorMsg);
                return;
            }

            if (!sql.OpenEQPMITEMMASTER(strCargo))
            {
                MessageBox.Show(sql.GetErrorMsg);
                return;
            }

            // The same EQPMITEMMASTER table backs ugContainerised, ugEqpmItem and listEqpmItem, so
            // they always show the same links.
            ugContainerised.DataSource = sql.dsUser.Tables["EQPMITEMMASTER"];
            ugContainerised.DataBind();

            ugEqpm.DataSource = sql.dsUser.Tables["CONTAINERISED"];
            ugEqpm.DataBind();

            ugEqpmItem.DataSource = sql.dsUser.Tables["EQPMITEMMASTER"];
            ugEqpmItem.DataBind();

            // This list shows every container of the job from EQPMMASTER, linked or not.
            listEqpm.DataSource = sql.dsUser.Tables["EQPMMASTER"];
            listEqpm.DisplayMember = "Container_No";
            listEqpm.ValueMember = "Job_No";

            listEqpmItem.DataSource = sql.dsUser.Tables["EQPMITEMMASTER"];
            listEqpmItem.DisplayMember = "Container_No";
            listEqpmItem.ValueMember = "Job_No";

            // Save buttons need at least one unlinked container, and delete buttons need at least
            // one existing link.
            if (sql.dsUser.Tables["CONTAINERISED"].Rows.Count == 0)
            {
                btnSaveContainerised.Enabled = false;
                btnSaveContainerisedALL.Enabled = false;
            }
            else
            {
                btnSaveContainerised.Enabled = true;
                btnSaveContainerisedALL.Enabled = true;
            }

            if (sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Count == 0)
            {
                btnDelContainerised.Enabled = false;
                btnDelContainerisedALL.Enabled = false;
            }
            else
            {
                btnDelContainerised.Enabled = true;
                btnDelContainerisedALL.Enabled = true;
            }

            // The container combo offers only unlinked containers.
            InfraCellValueUtil.SetupComboBox(ref cmbContNo, sql.dsUser.Tables["CONTAINERISED"], "Container_No", "Container_No");

        }
 

        /// <summary>
        /// Reloads the containerised grids through LoadGridContainerised.
        /// </summary>
        private void FillContainerised()
        {
            LoadGridContainerised();
        }

        /// <summary>
        /// Enables or disables the linked-items grid and its button group together.
        /// </summary>
        private void EnableControlContrised(bool bEnable)
        {

            ugContainerised.Enabled = bEnable;
            gbBtnContrised.Enabled = bEnable;
        }

        private void EnableControlContrisedEntry(bool bEnable)
        {

            gbContainerised.Enabled = bEnable;
        }

        /// <summary>
        /// New and Delete are always in the opposite state to Save and Cancel, so only one pair can
        /// be used at a time.
        /// </summary>
        private void EnableControlButtonContrised(bool bEnable)
        {
            btnNewContrised.Enabled = bEnable;
            btnDelContrised.Enabled = bEnable;
            btnSaveContrised.Enabled = !bEnable;
            btnCancelContrised.Enabled = !bEnable;

        }
        #endregion

        /// <summary>
        /// btnSaveContrised reads this label text to decide whether to insert. The container and
        /// cargo sections are locked while a link is entered.
        /// </summary>
        private void btnNewContrised_Click(object sender, EventArgs e)
        {
            lblModeContrised.Text = "Add";
            EnableControlButtonContrised(false);
            EnableControlButtonCont(false);
            EnableControlCargo(false);
            EnableControlContrisedEntry(true);
        }

        /// <summary>
        /// Works like CalContainer but reads item_no from EQPMITEMMASTER. For example, a last row
        /// with item 5 gives "6", and an empty table gives "1".
        /// </summary>
        private void CalEqpmItemMaster()
        {
            int Result, val;
            int iRowCount = sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Count;
            if (iRowCount == 0)
            {
                lblBilContrised.Text = "1";
            }

            else
            {
                val = Convert.ToInt32(sql.dsUser.Tables["EQPMITEMMASTER"].Rows[iRowCount - 1]["item_no"]);
                Result = val + 1;
                lblBilContrised.Text = Result.ToString();
            }
        }


        /// <summary>
        /// Unlike Add, this does not enable the entry group. The link to delete is taken from
        /// uRowEqpmItem when saving.
        /// </summary>
        private void btnDelContrised_Click(object sender, EventArgs e)
        {
            EnableControlButtonContrised(false);
            EnableControlButtonCont(false);
            lblModeContrised.Text = "Delete";
            EnableControlCargo(false);
        }

        /// <summary>
        /// The mode comes only from lblModeContrised. Add takes its container from uRowEqpm (the
        /// selected unlinked row), not from cmbContNo. After a successful delete the buttons are
        /// re-enabled; after an add they are left as they are, so the panel stays in Add mode. The
        /// reload at the end runs whatever the outcome, unless the XML step returned false.
        /// </summary>
        private void btnSaveContrised_Click(object sender, EventArgs e)
        {
            if (lblModeContrised.Text.Equals("Delete"))
            {
                if (!SaveEqpmItemMasterXML("Delete")) return;
                if (!sql.UpdateEQPMITEMMASTER("DELETE", oblxml))
                    MessageBox.Show(sql.GetErrorMsg);
                else
                {
                    InitNewContainerised("");
                    EnableControlButtonContrised(true);
                }
            }

            if (lblModeContrised.Text.Equals("Add"))
            {
                if (!SaveEqpmItemMasterXML("Add")) return;
                if (!sql.UpdateEQPMITEMMASTER("INSERT", oblxml))
                    MessageBox.Show(sql.GetErrorMsg);
                else
                {
                    InitNewContainerised("");
                }
            }

            LoadGridContainerised();

        }

        /// <summary>
        /// Clears the containerised entry fields.
        /// </summary>
        private void InitNewContainerised(string Mode)
        {
            cmbContNo.Text = "";
            txtContSizeC.Text = "";
            txtContStatusC.Text = "";
            txtSealNoC.Text = "";
            txtSealPartyC.Text = "";
        }

        /// <summary>
        /// Only the container number is required. If it is empty, a message names it and false is
        /// returned.
        /// </summary>
        private bool CheckMandatoryContrised()
        {
            bool res = false;
            string strShipErr = "";

            if (cmbContNo.Text == "") strShipErr = "Container No";
            if (strShipErr == "") res = true;
            else
                MessageBox.Show("Please key in the following mandatory field :\t\n\n" + strShipErr, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return res;

        }

        /// <summary>
        /// Unlocks the container, cargo and containerised buttons and disables the entry group. The
        /// mode label is not cleared.
        /// </summary>
        private void btnCancelContrised_Click(object sender, EventArgs e)
        {
            EnableControlButtonCont(true);
            EnableControlButtonContrised(true);
            EnableControlCargo(true);
            EnableControlContrisedEntry(false);
        }

        /// <summary>
        /// Add takes the job number and user from the form, takes the item number from lblBilCargo
        /// (1 when blank) and takes the container from uRowEqpm. Delete takes the job, item and
        /// container all from the link row uRowEqpmItem. A missing row throws and is caught, so
        /// false is returned. Any other mode leaves oblxml unchanged and returns true.
        /// </summary>
        private bool SaveEqpmItemMasterXML(string Mode)
        {
            try
            {
                if (Mode.Equals("Add"))
                {
                    oblxml.JobInfo.JobNo = txtJobNo.Text;
                    oblxml.JobInfo.UserID = lblUser.Text;
                    oblxml.JobInfo.AgentCode = "";
                    if (lblBilCargo.Text.Trim() == "")
                        oblxml.Item.ItemNo = 1;
                    else
                        oblxml.Item.ItemNo = Convert.ToInt32(lblBilCargo.Text);
                    oblxml.Cont.ContainerNo = uRowEqpm.Cells["Container_No"].Value.ToString();
                }
                else if (Mode.Equals("Delete"))
                {
                    oblxml.JobInfo.JobNo = uRowEqpmItem.Cells["Job_No"].Value.ToString();
                    oblxml.JobInfo.UserID = "";
                    oblxml.JobInfo.AgentCode = "";
                    oblxml.Item.ItemNo = Convert.ToInt32(uRowEqpmItem.Cells["Item_No"].Value);
                    oblxml.Cont.ContainerNo = uRowEqpmItem.Cells["Container_no"].Value.ToString();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Used by SaveContainer when a container is deleted. The item number is fixed at 1. An
        /// exception is shown but not returned, so the caller still goes on to its
        /// UpdateEQPMITEMMASTER call.
        /// </summary>
        private void SaveEqpmItemMasterXML()
        {

            try
            {

                oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();
                oblxml.JobInfo.UserID = "";
                oblxml.JobInfo.AgentCode = "";
                oblxml.Item.ItemNo = 1;
                oblxml.Cont.ContainerNo = txtEqNo.Text.Trim();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

 
        /// <summary>
        /// Saves happen only in add mode (lAdd), when the user leaves a tab. For a message type
        /// other than "NIL", leaving tab 1 requires a job number and declaration type. If either is
        /// missing, the user is sent back to tab 1; otherwise SaveShipmentDetails runs. Leaving tab
        /// 2 saves trading partners only when the job number and txtLocal are filled. A "NIL"
        /// message instead checks tab 0 and saves the nil manifest.
        /// </summary>
        private void uTabMain_SelectedChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.PreviousSelectedTab == null) return;
            if (!lAdd) return;
            if (MessageType != "NIL")
            {
                switch (e.PreviousSelectedTab.Index)
                {
                    case 1://Shipment details
                        if (txtJobNo.Text.Trim() == "")
                        {
                            MessageBox.Show("Job No is empty. Please key in Job No.","Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtJobNo.Focus();
                            uTabMain.Tabs[1].Selected = true;
                        }
                        else if (cmbDeclType.Text.Trim() == "")
                        {
                            MessageBox.Show("Declaration Type is empty. Please key in Declaration Type","Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            cmbDeclType.Focus();
                            uTabMain.Tabs[1].Selected = true;
                        }
                        else SaveShipmentDetails();
                        break;
                    case 2://Trading Partner
                        if (txtJobNo.Text.Trim() != "" && txtLocal.Text.Trim() != "")
                            SaveTradingPartner();
                        break;
                }

            }
            else
            {
                switch (e.PreviousSelectedTab.Index)
                {
                    case 0://Manifest Details
                        if (txtJobNo.Text.Trim() == "")
                        {
                            MessageBox.Show("Job No is empty. Please key in Job No.","Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtJobNo.Focus();
                            uTabMain.Tabs[0].Selected = true;
                        }
                        else if (cmbDeclType.Text.Trim() == "")
                        {
                            MessageBox.Show("Declaration Type is empty. Please key in Declaration Type","Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            cmbDeclType.Focus();
                            uTabMain.Tabs[0].Selected = true;
                        }
                        else
                        {
                            SaveNilManifestXML();
                        }
                        break;

                }
            }

        }


        /// <summary>
        /// Moves to tab 2 and puts focus on its first field.
        /// </summary>
        private void btnShipmentTab_Click(object sender, EventArgs e)
        {
            uTabMain.Tabs[2].Selected = true;
            txtSACode.Focus();
        }

        /// <summary>
        /// Moves back to tab 1 and puts focus on the vessel field.
        /// </summary>
        private void btnPrev2_Click(object sender, EventArgs e)
        {
            uTabMain.Tabs[1].Selected = true;
            txtVesselID.Focus();
        }


        /// <summary>
        /// Moves to tab 3.
        /// </summary>
        private void btnTradingTab_Click(object sender, EventArgs e)
        {
            uTabMain.Tabs[3].Selected = true;
        }

        /// <summary>
        /// lAdd_tab1 makes this insert run only once per new job. The XML builders run in order,
        /// and the first that returns false stops the save. The second carrier is included only
        /// while its group box is enabled. If the OBL number check fails, lSaveData is cleared and
        /// nothing is sent.
        /// </summary>
        private void SaveShipmentDetails()
        {
            string strMode;
            if (lAdd_tab1) return;
            if (!SaveMasterJobXML()) return;
            if (!SaveHeaderXML()) return;
            if (!SaveVANSCNXML()) return;
            if (gb2ndCarrier.Enabled)
            {
                if (!SaveSecondCarrierXML()) return;
            }

            strMode = "INSERT";
            if (!CheckOBLNoExist(strMode))
            {
                lSaveData = false;
                return;
            }
            if (!sql.UpdatePartialJobDetails(strMode, oblxml))
            {
                MessageBox.Show(sql.GetErrorMsg);
            }
            else
            {
                if (gb2ndCarrier.Enabled)
                {
                    if (!sql.UpdateSECONDCARRIER(strMode, oblxml))
                    {
                        MessageBox.Show(sql.GetErrorMsg);
                        return;
                    }
                }

                // Tab page 2 is unlocked, and the one-time flag set, only after both updates
                // succeed. After a failure, the next tab change tries again.
                uTabPage2.Enabled = true;
                lAdd_tab1 = true;
            }
        }

        /// <summary>
        /// lAdd_tab2 makes this one-time INSERT of the partners run only once. Success unlocks tab
        /// pages 3 and 4.
        /// </summary>
        private void SaveTradingPartner()
        {
            string strMode;
            if (lAdd_tab2) return;
            if (!SavePartnerXML()) return;

            strMode = "INSERT";
            if (!sql.UpdatePARTNERMASTER(strMode, oblxml))
            {
                MessageBox.Show(sql.GetErrorMsg);
            }
            else
            {
                uTabPage3.Enabled = true;
                uTabPage4.Enabled = true;
                lAdd_tab2 = true;
            }
        }

        /// <summary>
        /// Updates the partners of an existing job in EDIT mode. It has no one-time guard and does
        /// not set lAdd_tab2.
        /// </summary>
        private void SaveTradingPartner(string sJobNo)
        {
            string strMode;
            if (!SavePartnerXML()) return;

            strMode = "EDIT";
            // Set after SavePartnerXML, so the job number passed in is the one sent, whatever that
            // method stored.
            oblxml.JobInfo.JobNo = sJobNo;
            if (!sql.UpdatePARTNERMASTER(strMode, oblxml))
            {
                MessageBox.Show(sql.GetErrorMsg);
            }
            else
            {
                uTabPage3.Enabled = true;
                uTabPage4.Enabled = true;
            }
        }
    }
}
