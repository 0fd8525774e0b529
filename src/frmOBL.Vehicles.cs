/*
 * Manages the list of vehicles for a cargo item on the ocean bill form, along with vessel lookups
 * and bulk saves of container items. Add, edit and delete each move the form from browse state
 * (grid on, New/Edit/Delete/Dup buttons on) to entry state (detail group and Save/Cancel on) and
 * back. The lAddCar, lEditCar and lDelCar flags record which action is pending. A save copies the
 * detail fields into the shared oblxml object and passes it with a mode string to
 * sql.UpdateVEHICLEMASTER, then mirrors the change into the in-memory VEHICLE table or grid and
 * reloads the grid. Deletion works on rows whose del column was ticked and ends by renumbering the
 * remaining cars from 1, while the container buttons drive the same oblxml object through
 * sql.UpdateEQPMITEMMASTER one row at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Reflection.Emit;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using Microsoft.Win32;

using System.Text;
using Infragistics.Win.UltraWinEditors;
using SolvoRio.raStandardLib;
using SolvoRio.StdLib.StdMethod;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinGrid;

namespace SolvoRio.eManifest.OceanBL
{
    public partial class frmOBL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts a new car entry: numbers it one past the count of cars stored for this job and
        /// cargo item, sets the add flag and switches the form into entry state.
        /// </summary>
        private void btnNewCar_Click(object sender, System.EventArgs e)
        {
            string sSQLCmd;
            int nOut;

            if (txtJobNo.Text.Equals(""))
                MessageBox.Show("Please key in Job No!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                sSQLCmd = "Select count(*) from VEHICLE where Job_No='" + txtJobNo.Text.Trim().Replace("'", "''") + "' and Item_No='" + lblBilCargo.Text.Trim().Replace("'", "''") + "'";
                nOut = 0;
                // If the count query fails, a message is shown but nOut stays 0, so the new car is
                // numbered 1.
                if (!sql.ExcuteScalarInt(sSQLCmd, ref nOut))
                    MessageBox.Show("Vehicle table no found");

                // Example: with 3 cars already stored for the job and item, nOut is 3 and the
                // label becomes 4.
                lblRunningNo.Text = Convert.ToString(nOut + 1);
                lblModeCar.Text = "New";

                // Exactly one flag is set here; SaveVehicle reads them to pick the database mode
                // and the follow-up on the table or grid.
                lAddCar = true;
                lDelCar = false;
                lEditCar = false;

                InitNewVehicle();
                EnableControlButtonCar(false);
                EnableControlVehicle(false, true);
            }
        }

        /// <summary>
        /// True gives browse state (New, Edit, Delete and Dup on, Save and Cancel off) and false
        /// gives entry state (the reverse), so the two button groups are never on together.
        /// </summary>
        private void EnableControlButtonCar(bool bEnable)
        {
            btnNewCar.Enabled = bEnable;
            btnEditCar.Enabled = bEnable;
            btnDeleteCar.Enabled = bEnable;
            btnDup.Enabled = bEnable;
            btnSaveCar.Enabled = !bEnable;
            btnCancelCar.Enabled = !bEnable;
        }

        /// <summary>
        /// Does nothing when no row is active. FillVehicle reloads the detail fields from the
        /// active row so the user starts from its stored values.
        /// </summary>
        private void btnEditCar_Click(object sender, System.EventArgs e)
        {
            if (ugVehicle.ActiveRow == null) return;

            lblModeCar.Text = "Edit";

            lAddCar = false;
            lDelCar = false;
            lEditCar = true;

            EnableControlButtonCar(false);
         
            EnableControlVehicle(false, true);

            FillVehicle();
        }

        /// <summary>
        /// On success the form returns to browse state, and after an add NewCar at once opens the
        /// next entry with the following running number, so cars can be keyed one after another. On
        /// failure the form stays in entry state so the fields can be corrected.
        /// </summary>
        private void btnSaveCar_Click(object sender, System.EventArgs e)
        {
            bool bRet = SaveVehicle();
            if (!bRet) return;

            EnableControlButtonCar(true);
            EnableControlVehicle(true, false);

            if (lAddCar)
                NewCar();
        }

        /// <summary>
        /// Validates, copies the fields into oblxml, writes to the database in the mode chosen by
        /// the flags, then brings the local table or grid in line. Returns false on a failed check,
        /// conversion or database update.
        /// </summary>
        private bool SaveVehicle()
        {
            bool bRet = true;
            string sMode = "";

            // Edit is tested first, so it wins if more than one flag were set.
            if (lEditCar) sMode = "EDIT";
            else if (lAddCar) sMode = "INSERT";
            else if (lDelCar) sMode = "DELETE";

            // The checks do not stop at the first failure: each one that fails shows its own
            // message, and any failure leaves bRet false.
            if (!CheckMandatoryCar())
                bRet = false;
           
            // The duplicate and limit checks apply only to adds, since an edit keeps its row and
            // running number.
            if (lAddCar)
            {
                if (!CheckVehicleExist())
                    bRet = false;

                if (!CheckMaxNoVehicle())
                    bRet = false;
            }

            if (bRet)
            {
                // A conversion error here, such as a non-numeric CC, returns before anything
                // reaches the database.
                if (!SaveVehicleMasterXML())
                    return false;

                if (sql.UpdateVEHICLEMASTER(sMode, oblxml))
                {
                    // Each follow-up reads from oblxml, so it must run after SaveVehicleMasterXML
                    // has filled it.
                    if (lAddCar)     // insert into Grid & Table
                        InsertVehicleDataInTable();
                    else if (lEditCar)
                        UpdateVehicleDataInGrid();
                    else if (lDelCar)
                    {
                        ugVehicle.ActiveRow.Delete(false);
                        InitNewVehicle();
                    }

                    MessageBox.Show("Update successfully !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The grid is reloaded after every successful update, whatever the mode.
                    LoadVehicleGrid();
                    
                }
                else
                {
                    MessageBox.Show(sql.GetErrorMsg);
                    bRet = false;
                }

                // Chassis number is cleared after a successful add or delete so the next entry does
                // not start with the old one. An edit keeps it.
                if (!lEditCar && bRet)
                    txtChasisNo.Text = "";
            }

            return bRet;
        }

        /// <summary>
        /// Collects the label of every blank required field and shows them all in one message.
        /// Returns true only when none is blank; values are trimmed first, so a field holding only
        /// spaces counts as blank.
        /// </summary>
        private bool CheckMandatoryCar()
        {
            bool bRet = false;
            StringBuilder sMsg = new StringBuilder();

            if (lblRunningNo.Text.Trim() == "")
                sMsg.Append("Running Number\n");

            if (txtMake.Text.Trim() == "")
                sMsg.Append("Car Make\n");

            if (txtModel.Text.Trim() == "")
                sMsg.Append("Car Model\n");

            if (txtChasisNo.Text.Trim() == "")
                sMsg.Append("Chasis No.\n");

            if (txtEngineNo.Text.Trim() == "")
                sMsg.Append("Engine No.\n");

            if (txtCC.Text.Trim() == "")
                sMsg.Append("Car CC\n");

            if (cmbYearManf.Text.Trim() == "")
                sMsg.Append("Year of Manufacture\n");

            if (cmbCountry.Text.Trim() == "")
                sMsg.Append("Country of original\n");

            if (sMsg.ToString() == "")
                bRet = true;

            if (!bRet)
                MessageBox.Show("Please key in the following mandatory field :\t\n\n" + sMsg.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return bRet;

        }

        /// <summary>
        /// Counts stored cars with the same chassis number in the same job, across all of its
        /// items. If the count query itself fails, the check passes.
        /// </summary>
        private bool CheckVehicleExist()
        {
            bool bRet = true;

            string sSQLCmd;
            int nOut;
            sSQLCmd = "Select count(*) from Vehicle where ChasisNo='" + txtChasisNo.Text.Trim().Replace("'", "''") + "' and job_no='"+  txtJobNo.Text.Trim().Replace("'", "''")+"'";
            nOut = 0;
            if (sql.ExcuteScalarInt(sSQLCmd, ref nOut))
            {
                // In "New" mode any existing car with the chassis number is a duplicate; in "Edit"
                // mode a count of 1 is the car being edited.
                if (lblModeCar.Text.Trim() == "Edit" ? nOut > 1 : nOut > 0)
                {
                    MessageBox.Show("Vehicle already exist");
                    txtEqNo.Focus();
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Caps an item at 45 cars by the number of grid rows: with 45 rows shown, the 46th add is
        /// refused and the user is told to continue in the next item.
        /// </summary>
        private bool CheckMaxNoVehicle()
        {
            bool bRet = true;
            if (ugVehicle.Rows.Count == 45)
            {
                MessageBox.Show("Vehicle already exceed the limit of 45 cars per item. Please continue in the next item");
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Fills the job, item and car parts of oblxml from the detail fields. The running number
        /// must parse as an Int16 and CC as a double; a bad value throws, its message and stack
        /// trace are shown, and false is returned.
        /// </summary>
        private bool SaveVehicleMasterXML()
        {
            try
            {
                oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();

                // A blank cargo item label is stored as item 1.
                if (lblBilCargo.Text.Trim() == "")
                    oblxml.Item.ItemNo = 1;
                else
                    oblxml.Item.ItemNo = Convert.ToInt32(lblBilCargo.Text);

                oblxml.CarInfo.RunningNo = Convert.ToInt16(lblRunningNo.Text);
                oblxml.CarInfo.CarMake = txtMake.Text.Trim();
                oblxml.CarInfo.Model = txtModel.Text.Trim();
                oblxml.CarInfo.ChasisNo = txtChasisNo.Text.Trim();
                oblxml.CarInfo.EngineNo = txtEngineNo.Text.Trim();
                oblxml.CarInfo.CarCC = Convert.ToDouble(txtCC.Text.Trim());
                oblxml.CarInfo.YearManufacture = cmbYearManf.Text;
                // The New radio gives "N" and any other state gives "C", which FillVehicle later
                // reads back as used.
                oblxml.CarInfo.UseFlag = rdNew.Checked ? "N" : "C";
                oblxml.CarInfo.Country = cmbCountry.Text.Trim();
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message + e1.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a row built from oblxml to the in-memory VEHICLE table. If a step throws, for
        /// example on a missing column, the message is shown, the row is not added, and the
        /// exception does not reach SaveVehicle.
        /// </summary>
        private void InsertVehicleDataInTable()
        {
            DataRow drIns = sql.dsUser.Tables["VEHICLE"].NewRow();
            try
            {          
                drIns["JOB_NO"] = txtJobNo.Text;            // Job No
                drIns["Item_No"] = oblxml.Item.ItemNo;   // Item No
                drIns["RunningNo"] = oblxml.CarInfo.RunningNo;  // Running No
                drIns["ChasisNo"] = oblxml.CarInfo.ChasisNo; // Chasis No
                drIns["Make"] = oblxml.CarInfo.CarMake;      // Car Make
                drIns["Model"] = oblxml.CarInfo.Model;       // Car Model
                drIns["EngineNo"] = oblxml.CarInfo.EngineNo; // Engine No
                drIns["UN"] = oblxml.CarInfo.UseFlag;        // New / Used
                drIns["CC"] = oblxml.CarInfo.CarCC;          // CC
                drIns["YearMact"] = oblxml.CarInfo.YearManufacture;  // Year of Manufacture
                drIns["Country"] = oblxml.CarInfo.Country;   // Country

                sql.dsUser.Tables["VEHICLE"].Rows.Add(drIns);
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Writes the car fields of oblxml into the grid's active row and does nothing if no row is
        /// active.
        /// </summary>
        private void UpdateVehicleDataInGrid()
        {
            uRowCar = ugVehicle.ActiveRow;
            if (uRowCar == null) return;

            // JOB NO, Item No cannot change 
            uRowCar.Cells["ChasisNo"].Value = oblxml.CarInfo.ChasisNo; // Chasis No
            uRowCar.Cells["Make"].Value = oblxml.CarInfo.CarMake;      // Car Make
            uRowCar.Cells["Model"].Value = oblxml.CarInfo.Model;       // Car Model
            uRowCar.Cells["EngineNo"].Value = oblxml.CarInfo.EngineNo; // Engine No
            uRowCar.Cells["UN"].Value = oblxml.CarInfo.UseFlag;        // New / Used
            uRowCar.Cells["CC"].Value = oblxml.CarInfo.CarCC;          // CC
            uRowCar.Cells["YearMact"].Value = oblxml.CarInfo.YearManufacture;  // Year of Manufacture   
            uRowCar.Cells["Country"].Value = oblxml.CarInfo.Country;   // Country   

        }

        /// <summary>
        /// Deletes every car whose del column is true in the local table, with one database call
        /// each. If none is ticked, it returns without changing mode or controls.
        /// </summary>
        private void btnDeleteCar_Click(object sender, System.EventArgs e)
        {
            int j = 0;
            bool bRet = true;


            drsVehicleDel = null;
            drsVehicleDel = sql.dsUser.Tables["Vehicle"].Select("del = true");

            if (drsVehicleDel.Length == 0) return;

                lblModeCar.Text = "Delete";

                lAddCar = false;
                lDelCar = true;
                lEditCar = false;

                // A failed delete shows its error and the loop carries on with the remaining rows,
                // while bRet records that at least one failed.
                foreach (DataRow dr in drsVehicleDel)
                {
                    // j follows the foreach order, so drsVehicleDel[j] is always the same row as dr.
                    SaveVehicleMasterXMLDEL(j++);
                    if (!sql.UpdateVEHICLEMASTER("DELETE", oblxml))
                    {
                        bRet = false;
                        MessageBox.Show(sql.GetErrorMsg);
                    }
                }

                if (bRet)
                {
                    MessageBox.Show("Deleted successfully !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Renumbering and clearing the select-all box happen only when every delete
                    // succeeded.
                    UpdateRunningNo();

                    // Unchecking fires ChkBoxDel_CheckedChanged, which sets del to false on every
                    // row of the VEHICLE table.
                    if (ChkBoxDel.Checked)
                        ChkBoxDel.Checked = false;
                }

            // rescan the WayBill on screen
            LoadVehicleGrid();
            
            // Whether or not every delete succeeded, the form returns to browse state.
            EnableControlButtonCar(true);
            EnableControlVehicle(true, false);
        }

        /// <summary>
        /// Leaves entry state without saving; the detail fields and the add, edit and delete flags
        /// keep their values.
        /// </summary>
        private void btnCancelCar_Click(object sender, System.EventArgs e)
        {
            EnableControlButtonCar(true);
            EnableControlVehicle(true, false);         
            lblModeCar.Text = "";
        }

        /// <summary>
        /// Hit-tests the mouse position to find the grid row under it. Clicks off any row are
        /// ignored, and a double click on a row starts an edit of the active row.
        /// </summary>
        private void ugVehicle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UltraGridRow uRow;

            Infragistics.Win.UIElement elemMouseDown = this.ugVehicle.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
            uRow = (UltraGridRow)elemMouseDown.GetContext(typeof(UltraGridRow));
            if (uRow == null) return;

            if (e.Clicks == 2)
            {
                btnEditCar_Click(sender, e);
            }

        }

        /// <summary>
        /// Copies the active grid row into the detail fields. It also runs on every grid selection
        /// change, so the fields follow the selected car.
        /// </summary>
        private void FillVehicle()
        {
            uRowCar = ugVehicle.ActiveRow;
            if (uRowCar == null) return;
            lblRunningNo.Text = Convert.ToString(uRowCar.Cells["RunningNo"].Value);
            txtMake.Text = uRowCar.Cells["Make"].Value.ToString();
            txtModel.Text = uRowCar.Cells["Model"].Value.ToString();
            txtChasisNo.Text = uRowCar.Cells["ChasisNo"].Value.ToString();
            txtEngineNo.Text = uRowCar.Cells["EngineNo"].Value.ToString();

            // Only a trimmed "N" ticks New; any other value, including "C", ticks Used.
            if (uRowCar.Cells["UN"].Value.ToString().Trim().Equals("N"))
                rdNew.Checked = true;
            else
                rdUse.Checked = true;


            txtCC.Value = InfraCellValueUtil.GetDoubleVal(uRowCar.Cells["CC"].Value);
            cmbYearManf.Text = uRowCar.Cells["YearMact"].Value.ToString();
            cmbCountry.Text = uRowCar.Cells["Country"].Value.ToString();


        }

        private void ugVehicle_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            FillVehicle();
        }

        /// <summary>
        /// Sets whether the chassis field accepts typing and colours its background to match.
        /// </summary>
        private void EnableTxtChasisNo(bool bReadOnly, System.Drawing.Color cColor)
        {
            txtChasisNo.ReadOnly = bReadOnly;
            txtChasisNo.Appearance.BackColor = cColor;
        }

        /// <summary>
        /// bUG switches the car grid and bGrp the detail group; callers pass opposite values so the
        /// user works in one or the other.
        /// </summary>
        private void EnableControlVehicle(bool bUG, bool bGrp)
        {
            ugVehicle.Enabled = bUG;
            grpVehicle.Enabled = bGrp;
        }

        /// <summary>
        /// Opens the duplicate dialog for the active car, passing its job, the current item and its
        /// running number. ShowDialog blocks until the dialog closes, and the grid is reloaded
        /// afterwards.
        /// </summary>
        private void btnDup_Click(object sender, System.EventArgs e)
        {
            uRow = ugVehicle.ActiveRow;
            if (uRow == null) return;

            string sOldJobNo = uRow.Cells["Job_No"].Value.ToString().Trim();
            // Item and running numbers must fit in Int16, or the conversion throws. A blank cargo
            // item label is item 1, as when the car was saved.
            int nItemNo = lblBilCargo.Text.Trim() == "" ? 1 : Convert.ToInt16(lblBilCargo.Text);
            int nRunningNo = Convert.ToInt16(uRow.Cells["RunningNo"].Value.ToString().Trim());
            
            frmDuplicateVeh f2 = new frmDuplicateVeh();
            // The dialog's data access is given this form's connection.
            f2.sql.SetConnection = sql.GetConnection;
            f2.sOldJobNo = sOldJobNo;
            f2.sItemNo = nItemNo;
            f2.sRunningNo = nRunningNo;
       

            f2.ShowDialog();
            // refresh screen

            LoadVehicleGrid(); 
        }

        /// <summary>
        /// Runs on cell edits in the top band. The new state is true only when the edited cell's
        /// text is exactly "True", and it is written to the del column of every table row matching
        /// the active row's job, item and running number.
        /// </summary>
        private void ugVehicle_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Band.Index == 0)
            {
                bool b = (e.Cell.Text == "True" ? true : false);

                UltraGridRow uRow = ugVehicle.ActiveRow;

                if (uRow != null)
                {
                    DataRow[] rcdVeh = sql.dsUser.Tables["Vehicle"].Select ("JOB_NO = '" + uRow.Cells["JOB_NO"].Value.ToString().Trim() + "' and Item_No ='" + uRow.Cells["Item_No"].Value.ToString().Trim() + "' and RunningNo ='"+ uRow.Cells["RunningNo"].Value.ToString().Trim() + "' ");

                    foreach (DataRow dr in rcdVeh)
                    {
                        dr["del"] = b;
                    }
                }
            }
        }
        
        /// <summary>
        /// Works like SaveVehicleMasterXML except that the running number and country are not
        /// copied and the result is always true: a conversion error is shown but does not stop the
        /// caller.
        /// </summary>
        private bool SaveVehicleXML()
        {
            try
            {
                oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();

                if (lblBilCargo.Text.Trim() == "")
                    oblxml.Item.ItemNo = 1;
                else
                    oblxml.Item.ItemNo = Convert.ToInt32(lblBilCargo.Text);

                oblxml.CarInfo.CarMake = txtMake.Text.Trim();
                oblxml.CarInfo.Model = txtModel.Text.Trim();
                oblxml.CarInfo.ChasisNo = txtChasisNo.Text.Trim();
                oblxml.CarInfo.EngineNo = txtEngineNo.Text.Trim();
                oblxml.CarInfo.CarCC = Convert.ToDouble(txtCC.Text.Trim());
                oblxml.CarInfo.YearManufacture = cmbYearManf.Text;
                oblxml.CarInfo.UseFlag = rdNew.Checked ? "N" : "C";

            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message + e1.StackTrace);
            }


            return true;
        }

        /// <summary>
        /// Copies one ticked row into oblxml for a delete call. Item and running numbers must fit
        /// in Int16 and CC must parse as a double; on a failure the error is shown, any oblxml
        /// parts not yet set keep their previous values, and true is still returned.
        /// </summary>
        private bool SaveVehicleMasterXMLDEL(int i)
        {
            try
            {
                // i must be a valid index into drsVehicleDel, which btnDeleteCar_Click fills before
                // calling this.
                oblxml.JobInfo.JobNo = drsVehicleDel[i]["Job_No"].ToString();
                oblxml.Item.ItemNo = Convert.ToInt16(drsVehicleDel[i]["Item_No"].ToString());
                oblxml.CarInfo.RunningNo = Convert.ToInt16(drsVehicleDel[i]["RunningNo"].ToString());
                oblxml.CarInfo.ChasisNo = drsVehicleDel[i]["ChasisNo"].ToString();
                oblxml.CarInfo.EngineNo = drsVehicleDel[i]["EngineNo"].ToString();
                oblxml.CarInfo.CarMake = drsVehicleDel[i]["Make"].ToString();
                oblxml.CarInfo.Model = drsVehicleDel[i]["Model"].ToString();
                oblxml.CarInfo.CarCC = Convert.ToDouble(drsVehicleDel[i]["CC"].ToString());
                oblxml.CarInfo.YearManufacture = drsVehicleDel[i]["YearMact"].ToString();
                oblxml.CarInfo.UseFlag = drsVehicleDel[i]["UN"].ToString();
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message + e1.StackTrace);
            }


            return true;
        }

        /// <summary>
        /// Warns when the typed chassis number matches a car in the local VEHICLE table with a
        /// different running number, then returns focus to the field; it does not block the save.
        /// The comparison is exact and untrimmed. Example: entering car 4 with car 2's chassis
        /// warns, while keeping car 2's own chassis during an edit of car 2 does not.
        /// </summary>
        private void txtChasisNo_Leave(object sender, System.EventArgs e)
        {
            foreach (System.Data.DataRow dr in sql.dsUser.Tables["VEHICLE"].Rows)
            {
                if (txtChasisNo.Text == dr["ChasisNo"].ToString())
                {
                    if (lblRunningNo.Text != dr["RunningNo"].ToString())
                    {
                        MessageBox.Show("Chasis Number Repeated!");
                        txtChasisNo.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same warning for the engine number, checked against the EngineNo column.
        /// </summary>
        private void txtEngineNo_Leave(object sender, System.EventArgs e)
        {
            foreach (System.Data.DataRow dr in sql.dsUser.Tables["VEHICLE"].Rows)
            {
                if (txtEngineNo.Text == dr["EngineNo"].ToString())
                {
                    if (lblRunningNo.Text != dr["RunningNo"].ToString())
                    {
                        MessageBox.Show("Engine Number Repeated!");
                        txtEngineNo.Focus();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Reloads the cars of this job and item, then renumbers them 1, 2, 3 in the order the rows
        /// come back, updating only cars whose number changes. Example: after car 2 of cars 1 to 4
        /// is deleted, cars 3 and 4 become 2 and 3 and car 1 is left alone.
        /// </summary>
        private void UpdateRunningNo()
        {
            int n = 1;
            oblxml.JobInfo.JobNo = txtJobNo.Text;
            // A blank cargo item label is item 1, as when the cars were saved.
            oblxml.Item.ItemNo = lblBilCargo.Text.Trim() == "" ? 1 : Convert.ToInt32(lblBilCargo.Text);
            string sWhere;
            sWhere = " where Job_No='" + txtJobNo.Text.Trim().Replace("'", "''") + "' AND Item_No='" + oblxml.Item.ItemNo + "'";
            if (!sql.OpenVehicle(sWhere))
            {
                MessageBox.Show(sql.GetErrorMsg);
                return;
            }
            foreach (DataRow drUp in sql.dsUser.Tables["VEHICLE"].Rows)
            {
                // NoOri holds the stored number and RunningNo the new one.
                oblxml.CarInfo.NoOri = Convert.ToInt32(drUp["RunningNo"]);
                oblxml.CarInfo.RunningNo = n;
                if (oblxml.CarInfo.NoOri != oblxml.CarInfo.RunningNo)
                {
                    // A failed update shows its error and renumbering goes on, so later cars can
                    // still move.
                    if (!sql.UpdateRunningNo(oblxml))
                        MessageBox.Show(sql.GetErrorMsg);
                }
                n++;
            }
        }

        /// <summary>
        /// Opens the next entry after an add. It follows btnNewCar_Click but calls
        /// ClearChassisAndEngineNo where that method calls InitNewVehicle. The count now includes
        /// the car just saved, so after car 3 is saved the label reads 4.
        /// </summary>
        private void NewCar()
        {
            string sSQLCmd;
            int nOut;

            if (txtJobNo.Text.Equals(""))
                MessageBox.Show("Please key in Job No!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                sSQLCmd = "Select count(*) from VEHICLE where Job_No='" + txtJobNo.Text.Trim().Replace("'", "''") + "' and Item_No='" + lblBilCargo.Text.Trim().Replace("'", "''") + "'";
                nOut = 0;
                if (!sql.ExcuteScalarInt(sSQLCmd, ref nOut))
                    MessageBox.Show("Vehicle table no found");

                lblRunningNo.Text = Convert.ToString(nOut + 1);
                lblModeCar.Text = "New";

                lAddCar = true;
                lDelCar = false;
                lEditCar = false;

                ClearChassisAndEngineNo();
                EnableControlButtonCar(false);
                EnableControlVehicle(false, true);
            }
        }

        /// <summary>
        /// Sets the del column of every row in the VEHICLE table to the box's new state, ticking or
        /// clearing all cars at once.
        /// </summary>
        private void ChkBoxDel_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBoxDel.Checked)
            {
                foreach (DataRow dr in sql.dsUser.Tables["VEHICLE"].Rows)
                {
                    dr["del"] = true;
                }
            }
            else
            {
                foreach (DataRow dr in sql.dsUser.Tables["VEHICLE"].Rows)
                {
                    dr["del"] = false;
                }
            }
        }

        /// <summary>
        /// Runs on each change of the vessel ID and looks it up in the VESSELID reference table,
        /// filling the flag and nationality from the first match. With no match the previous values
        /// stay, and an empty ID clears both combos and their labels.
        /// </summary>
        private void txtVesselID_TextChanged(object sender, EventArgs e)
        {
            if (txtVesselID.Text != "")
            {
                DataRow[] rArr = dsRef.Tables["VESSELID"].Select("VSL_ID = '" + txtVesselID.Text.Replace("'", "''") + "'");
                if (rArr.Length > 0)
                {
                    DataRow rIns = rArr[0];
                    cmbShipFlag.Text = rIns["VSL_FLAG"].ToString();
                    cmbNationality.Text = rIns["VSL_NAT"].ToString();
                }
                
            }
            else
            {
                cmbShipFlag.Text = "";
                cmbNationality.Text = "";
                lblNat.Text = "";
                lblShip.Text = "";

            }
        }

        /// <summary>
        /// Same lookup for the second vessel's ID and fields.
        /// </summary>
        private void txtVesselID2_TextChanged(object sender, EventArgs e)
        {
            if (txtVesselID2.Text != "")
            {
                DataRow[] rArr = dsRef.Tables["VESSELID"].Select("VSL_ID = '" + txtVesselID2.Text.Replace("'", "''") + "'");
                if (rArr.Length > 0)
                {
                    DataRow rIns = rArr[0];
                    cmbShipFlag2.Text = rIns["VSL_FLAG"].ToString();
                    cmbNationality2.Text = rIns["VSL_NAT"].ToString();
                }

            }
            else
            {
                cmbShipFlag2.Text = "";
                cmbNationality2.Text = "";
                lblNat2.Text = "";
                lblShip2.Text = "";

            }
        }

        /// <summary>
        /// Inserts an equipment item for each row of the CONTAINERISED table, with i kept equal to
        /// the index of r. A failed insert shows its error and the loop carries on.
        /// </summary>
        private void AutoSaveContainer()
        {
            int i = 0;
            foreach (DataRow r in sql.dsUser.Tables["CONTAINERISED"].Rows)
            {
                SaveEqpmItemMasterXML1(i);

                if (!sql.UpdateEQPMITEMMASTER("INSERT", oblxml))
                    MessageBox.Show(sql.GetErrorMsg);

                i = i + 1;
            }
        }

        /// <summary>
        /// Puts the job, user, item and the container number of CONTAINERISED row n into oblxml.
        /// oblxml.Cont is cast to ContainerDetail; if it holds another type the cast throws and the
        /// error is shown like any other.
        /// </summary>
        private void SaveEqpmItemMasterXML1(int n)
        {
            try
            {
                oblxml.JobInfo.JobNo = txtJobNo.Text;
                oblxml.JobInfo.UserID = lblUser.Text;
                oblxml.JobInfo.AgentCode = "";

                if (lblBilCargo.Text.Trim() == "")
                    oblxml.Item.ItemNo = 1;
                else
                    oblxml.Item.ItemNo = Convert.ToInt32(lblBilCargo.Text);

                ((SolvoRio.raStandardLib.PIPs.ContainerDetail)oblxml.Cont).ContainerNo = sql.dsUser.Tables["CONTAINERISED"].Rows[n]["Container_No"].ToString();
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.Message + e1.StackTrace);
            }
        }

        /// <summary>
        /// Walks the ugEqpm rows, activating each in turn and running the shared save in Add mode.
        /// A row with a blank container number, or no active row, ends the method at once and skips
        /// InitNewContainerised and LoadGridContainerised.
        /// </summary>
        private void btnSaveContainerisedALL_Click(object sender, EventArgs e)
        {
            int n = 0;
            if (ugEqpm.Rows.Count > 0)
            {
                for (n = 0; n < ugEqpm.Rows.Count; n++)
                {
                    ugEqpm.Rows[n].Activate();
                    uRowEqpm = ugEqpm.ActiveRow;
                    if (uRowEqpm == null) return;
                    if (uRowEqpm.Cells["Container_No"].Value.ToString() != "")
                    {
                        lblModeContrised.Text = "Add";
                        btnSaveContrisedALL_Click(sender, e);
                    }
                    else
                        return;
                }
                InitNewContainerised("");
                LoadGridContainerised();
            }
        }

        /// <summary>
        /// Same walk over ugEqpmItem with the mode set to Delete. Only a full walk reaches the
        /// follow-up calls, which here also include EnableControlButtonContrised(true).
        /// </summary>
        private void btnDelContainerisedALL_Click(object sender, EventArgs e)
        {
            int n = 0;
            if (ugEqpmItem.Rows.Count > 0)
            {
                for (n = 0; n < ugEqpmItem.Rows.Count; n++)
                {
                    ugEqpmItem.Rows[n].Activate();
                    uRowEqpmItem = ugEqpmItem.ActiveRow;
                    if (uRowEqpmItem == null) return;
                    if (uRowEqpmItem.Cells["Container_no"].Value.ToString() != "")
                    {
                        lblModeContrised.Text = "Delete";
                        btnSaveContrisedALL_Click(sender, e);
                    }
                    else
                        return;
                }
                InitNewContainerised("");
                EnableControlButtonContrised(true);
                LoadGridContainerised();
            }
        }

        /// <summary>
        /// Chooses DELETE or INSERT from the mode label, and any other label does nothing. If
        /// preparing oblxml fails, no database call is made; a failed call shows its error but is
        /// not reported back, so the bulk loops go on to the next row.
        /// </summary>
        private void btnSaveContrisedALL_Click(object sender, EventArgs e)
        {
            if (lblModeContrised.Text.Equals("Delete"))
            {
                if (!SaveEqpmItemMasterXML("Delete")) return;

                if (!sql.UpdateEQPMITEMMASTER("DELETE", oblxml))
                    MessageBox.Show(sql.GetErrorMsg);
            }
            if (lblModeContrised.Text.Equals("Add"))
            {
                if (!SaveEqpmItemMasterXML("Add")) return;

                if (!sql.UpdateEQPMITEMMASTER("INSERT", oblxml))
                    MessageBox.Show(sql.GetErrorMsg);
            }
        }
    }
}
