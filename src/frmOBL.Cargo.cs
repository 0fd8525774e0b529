/*
 * Manages the cargo lines of an ocean bill form. The new, edit and delete handlers each set
 * exactly one of lAddCargo, lEditCargo or lDelCargo, and control then passes to
 * btnSaveCargo_Click. That handler validates the entry fields, copies them into the shared oblxml
 * object and hands it with a mode string to the sql helper. On success it mirrors the change into
 * the cargo grid or its backing table, renumbers items after a delete and restores the button
 * states. The flags and the row kept in uRowCargo are form state shared across these handlers, so
 * a new, edit or delete click must come before any save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;

using SolvoRio.StdLib.StdMethod;
using SolvoRio.raStandardLib.PIPs;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		#region Cargo Record
		/// <summary>
		/// Blanks the cargo and dangerous-goods entry controls before a new line is keyed in;
		/// lblBilCargo is not touched because btnNewCargo_Click sets it through CalCargo just
		/// before calling this.
		/// </summary>
		private void InitNewRecordCargo()
		{
			uItemQty.Value = 0;
			cmbPackType.Text = "";
			txtMarking.Text = "";
			cmbCargoClass.Text = "";
			txtHSCode.Text = "";
			txtCargoDesc1.Text = "";
			txtCargoDesc2.Text = "";
			cmbPayType.Text = "";
			uGrossWght.Value = 0;
			uMatrics.Value = 0;
			uMeasurement.Value = 0;
			cmbGrossUnit.Text = "";
			cmbMatricsUnit.Text = "";
			cmbMeasurementUnit.Value = "";
			cmbHSCode.Text = "";
			// Runs after the unit combos above are blanked, so whatever InitUnitValue puts into
			// them is not overwritten.
			this.InitUnitValue();

			chkDG.Checked = false;
			cmbUNDG.Text = "";
			txtPropShipName.Text = "";
			cmbIMO.Text = "";
			cmbLPKClass.Text = "";
			uNumFlashPoint.Value = 0;
			// True selects the ordinary mandatory set; FillCargoData passes false only for rows
			// whose cargo class is E.
			this.OnMandatoryCargoFields(true);
		}

		/// <summary>
		/// Derives the next item number from the last row of the ITEM_DTLSMASTER table, not the
		/// highest value, so rows must be in item order. For example, rows numbered 1, 2, 3 give 4,
		/// and an empty table gives 1.
		/// </summary>
		private void CalCargo()
		{
			// calculate new cargo bil
			int iItemNo,iRowCount,iItem;
			// Returns before the label is set, so lblBilCargo keeps whatever it showed before.
			if(txtJobNo.Text=="")
			{
				MessageBox.Show("Please key in Job No!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			iRowCount=sql.dsUser.Tables["ITEM_DTLSMASTER"].Rows.Count;
			if (iRowCount==0)
			{
				lblBilCargo.Text="1";
			}
			else
			{
				iItem=Convert.ToInt32(sql.dsUser.Tables["ITEM_DTLSMASTER"].Rows[iRowCount-1]["item_no"]);
				iItemNo=(iItem+1);
				lblBilCargo.Text=iItemNo.ToString();
			}
		}

		#endregion

		#region Cargo Function

		/// <summary>
		/// Enters add mode. It numbers the new line, blanks the fields and swaps the cargo buttons
		/// for the entry controls. btnSaveCargo_Click calls this again after a successful add, so
		/// the form is straight away ready for the next line.
		/// </summary>
		private void btnNewCargo_Click(object sender, System.EventArgs e)
		{
			if(this.txtJobNo.Text.Equals(""))
			{
				MessageBox.Show("Please key in Job No!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			lblModeCargo.Text="New";

            lblBilContrised.Text = "";

			lAddCargo = true;
			lDelCargo = false;
			lEditCargo = false;

			CalCargo();
			InitNewRecordCargo();
			FillContainerised();
			EnableControlButtonCargo(false);
			EnableControlCargo(true);

		}

		/// <summary>
		/// Needs a selected grid row. It loads that row into the now enabled entry controls, then
		/// ties the containerised section to the same item.
		/// </summary>
		private void btnEditCargo_Click(object sender, System.EventArgs e)
		{

			if(ugCargo.ActiveRow==null) return;
			lblModeCargo.Text="Edit";
			
			lAddCargo = false;
			lDelCargo = false;
			lEditCargo = true;

			EnableControlButtonCargo(false);
			EnableControlCargo(true);
			FillCargoData();
			FillContainerised();
			LoadVehicleGrid();
			// display only grid
			lblBilContrised.Text=lblBilCargo.Text;
			EnableControlContrised(true);
            // During an edit the containerised grid is locked while the vehicle grid stays usable.
            this.ugContainerised.Enabled = false;
            this.ugVehicle.Enabled = true;
    }

		/// <summary>
		/// Deletes with no separate save step: it sets the delete flag, loads the active row and
		/// calls btnSaveCargo_Click itself.
		/// </summary>
		private void btnDeleteCargo_Click(object sender, System.EventArgs e)
		{

			if(ugCargo.ActiveRow==null) return;

			lblModeCargo.Text="Delete";
			// Set before the save because SaveCargoToXML or SaveMTContCargoToXML parse this label
			// into the item number sent with DELETE.
			lblBilCargo.Text = this.ugCargo.ActiveRow.Cells["Item_No"].Value.ToString();

			lAddCargo = false;
			lDelCargo = true;
			lEditCargo = false;
			
			FillCargoData();
			FillContainerised();
			EnableControlButtonCargo(false);
			EnableControlCargo(false);

			btnSaveCargo_Click(sender,e);

		}

		private void btnSaveCargo_Click(object sender, System.EventArgs e)
		{
			// The mode follows the first set flag, checked in add, edit, delete order.
			string sMode="";
			if(this.lAddCargo)		// Add
			{	
				sMode="INSERT";
			}			
			else if (this.lEditCargo)	// Edit
			{	
				sMode="EDIT";
			}
			else if (this.lDelCargo)	// Delete
			{
				sMode="DELETE";
			}
			
			// Deletes skip validation, since the fields only echo the stored row.
			if(!this.lDelCargo)		// check bf add or edit
				if(!CheckMandatoryCargo()) return;
            // Class E lines take the empty-container mapping, which sends a zero metrics quantity;
            // both mapping methods end in return true.
            if (this.cmbCargoClass.Text != "E")
            {
                //save to xml - OblOut
                if (!this.SaveCargoToXML()) return;
            }
            else
            {
                if (!this.SaveMTContCargoToXML()) return;
            }

            // oblxml carries every value; the helper's boolean result decides between updating the
            // grid or table and showing sql.GetErrorMsg.
            if(sql.UpdateITEM_DTLSMASTER(sMode,oblxml))
			{
				// insert to main parent form grid
				if(lAddCargo)
					this.InsertCargoDataIntoTB();
				else if(lEditCargo)
					this.UpdateCargoDataIntoGrid();
				else if(lDelCargo)
				{
					// Passing false suppresses the grid's own delete prompt.
					this.ugCargo.ActiveRow.Delete(false);
					// Reloads this job's item rows and passes them to sql.UpdateItemNo after the
					// removal.
					this.UpdateItemNo();
				}
				if(lAddCargo || lEditCargo )
				{
					// AutoSaveContainer runs only when exactly one cargo line is in the grid after
					// the add or edit.
					if(ugCargo.Rows.Count == 1)
					{
						this.AutoSaveContainer();
					}

					MessageBox.Show("Update successfully !","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					
				}
				else
					MessageBox.Show("Delete successfully !","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);

				// Points the containerised section at the item just saved.
				lblBilContrised.Text=lblBilCargo.Text;

				EnableControlContrised(true);
				EnableControlContrisedEntry(false);
				EnableControlButtonCargo(true);
				EnableControlCargo(false);

				if(lAddCargo)
					btnNewCargo_Click(this,e);
			}		
			else
				MessageBox.Show(sql.GetErrorMsg);
			// Runs after any delete attempt, whether or not the update succeeded.
			if(this.lDelCargo)
				LoadWinGrid();	
		}

		/// <summary>
		/// Returns to browse state without saving. The add, edit and delete flags are left as they
		/// are, because the next new, edit or delete click sets them again before any save.
		/// </summary>
		private void btnCancelCargo_Click(object sender, System.EventArgs e)
		{
			EnableControlButtonCargo(true);
			EnableControlCargo(false);
			EnableControlContrised(false);
			EnableControlContrisedEntry(false);
			lblBilCargo.Text="";
			lblModeCargo.Text="";
		}

		private void UpdateItemNo()
		{
			bool bOpenCargo;
			// Single quotes in the job number are doubled so an apostrophe stays inside the SQL
			// string literal.
			bOpenCargo=sql.OpenITEM_DTLSMASTER(" where Job_No='" + this.txtJobNo.Text.Trim().Replace("'", "''") + "'");
			// A failed open returns quietly, with no message and no renumbering.
			if(!bOpenCargo) 
				return;
			if(sql.dsUser.Tables["ITEM_DTLSMASTER"].Rows.Count > 0)
			{
				sql.UpdateItemNo(sql.dsUser.Tables["ITEM_DTLSMASTER"]);
			}

		}

		/// <summary>
		/// Copies the active grid row into the entry controls and keeps it in uRowCargo, which
		/// DelItemMaster later reads. It then reloads the job's dangerous-goods rows and shows the
		/// one for this item.
		/// </summary>
		private void FillCargoData()
		{
			this.uRowCargo=ugCargo.ActiveRow;
			if(this.uRowCargo==null) return;
			
			// Class E rows switch to the reduced mandatory set, matching the E branch of
			// CheckMandatoryCargo.
			if(this.uRowCargo.Cells["Cargo_Class"].Value.ToString().Trim().Equals("E"))
			{
				OnMandatoryCargoFields(false);
			}
			else
			{
				OnMandatoryCargoFields(true);
			}
			lblBilCargo.Text=this.uRowCargo.Cells["Item_No"].Value.ToString();
			uItemQty.Value=InfraCellValueUtil.GetIntVal(this.uRowCargo.Cells["Package_No"].Value);
			cmbPackType.Text=this.uRowCargo.Cells["Package_Type"].Value.ToString();
			txtMarking.Text=this.uRowCargo.Cells["mark_nos"].Value.ToString();
			cmbCargoClass.Text=this.uRowCargo.Cells["Cargo_Class"].Value.ToString();
			lblCargoClass.Text=this.uRowCargo.Cells["Cargo_ClassDesc"].Value.ToString();
			txtCargoDesc1.Text=this.uRowCargo.Cells["Cargo_Desc1"].Value.ToString();
			txtCargoDesc2.Text=this.uRowCargo.Cells["Cargo_Desc2"].Value.ToString();
			this.cmbPayType.Value=this.uRowCargo.Cells["Payment_Type"].Value.ToString();
			uGrossWght.Value=InfraCellValueUtil.GetDoubleVal(this.uRowCargo.Cells["Gross_Weight"].Value);
			uMatrics.Value=InfraCellValueUtil.GetDoubleVal(this.uRowCargo.Cells["Matrics"].Value);
			uMeasurement.Value=InfraCellValueUtil.GetDoubleVal(this.uRowCargo.Cells["Measurement"].Value);
			cmbGrossUnit.Value=this.uRowCargo.Cells["Gross_Weight_Unit"].Value.ToString();
			cmbMatricsUnit.Value=this.uRowCargo.Cells["Matrics_unit"].Value.ToString();
			cmbMeasurementUnit.Value=this.uRowCargo.Cells["Measurement_unit"].Value.ToString();
			cmbHSCode.Value=this.uRowCargo.Cells["HarmonisedCode"].Value.ToString();
			// Both the combo and the text box get the harmonised code, because SaveCargoToXML
			// reads the text box.
			txtHSCode.Value = this.uRowCargo.Cells["HarmonisedCode"].Value.ToString();

			// DGS
			bool bOpenMASTERDGS;
			bOpenMASTERDGS=sql.OpenMASTERDGS(" where Job_No='" + this.txtJobNo.Text.Trim().Replace("'", "''") + "'");
			if(!bOpenMASTERDGS) 
			{
				// On a failed open the cargo fields are already filled but the DG fields keep the
				// values of the previously shown item.
				MessageBox.Show(sql.GetErrorMsg);
				return;
			}

			DataRow[] drsResult;
			// The item number is built into a DataTable.Select filter as an integer, e.g.
			// Item_No=3; only the first match is used below.
			drsResult = sql.dsUser.Tables["MASTER_DGS"].Select("Item_No=" + InfraCellValueUtil.GetIntVal(this.uRowCargo.Cells["Item_No"].Value));
			
			if(drsResult.Length > 0)
			{
				chkDG.Checked = true;
				gbDG.Enabled=true;
				cmbUNDG.Value = drsResult[0]["UNDG_CODE"].ToString();
				txtPropShipName.Text = drsResult[0]["UNDG_DESC"].ToString();
				cmbIMO.Value = drsResult[0]["IMO_CLASS"].ToString();
				cmbLPKClass.Value = drsResult[0]["LPK_CLASS"].ToString();
				uNumFlashPoint.Value = InfraCellValueUtil.GetIntVal(drsResult[0]["FLASH_POINT"]);
			}
			else
			{
				// No DG row for this item clears the DG controls, so values from a previously
				// shown item do not linger.
				chkDG.Checked = false;
				cmbUNDG.Text = "";
				txtPropShipName.Text = "";
				cmbIMO.Text = "";
				cmbLPKClass.Text = "";
				uNumFlashPoint.Value = 0;
			}
		}

		/// <summary>
		/// Writes the edited control values back into the active grid row after a successful EDIT.
		/// It reads the controls rather than oblxml, so the grid gets combo Values while oblxml
		/// holds trimmed Text.
		/// </summary>
		private void UpdateCargoDataIntoGrid()
		{
			uRowCargo=ugCargo.ActiveRow;
			if(uRowCargo==null) return;
			// Main Grid
			this.uRowCargo.Cells["Item_No"].Value = lblBilCargo.Text;
			this.uRowCargo.Cells["Package_No"].Value=uItemQty.Value;
			this.uRowCargo.Cells["Package_Type"].Value=this.cmbPackType.Value;
			this.uRowCargo.Cells["mark_nos"].Value = txtMarking.Text;
			this.uRowCargo.Cells["Cargo_Class"].Value = this.cmbCargoClass.Value;
			this.uRowCargo.Cells["Cargo_ClassDesc"].Value = lblCargoClass.Text;
			this.uRowCargo.Cells["Cargo_Desc1"].Value = txtCargoDesc1.Text;
			this.uRowCargo.Cells["Cargo_Desc2"].Value = txtCargoDesc2.Text;
			this.uRowCargo.Cells["Payment_Type"].Value=this.cmbPayType.Value;
			this.uRowCargo.Cells["Gross_Weight"].Value=uGrossWght.Value;
			this.uRowCargo.Cells["Matrics"].Value=uMatrics.Value ;
			this.uRowCargo.Cells["Measurement"].Value=uMeasurement.Value;
			this.uRowCargo.Cells["Gross_Weight_Unit"].Value=this.cmbGrossUnit.Value;
			this.uRowCargo.Cells["Matrics_unit"].Value=this.cmbMatricsUnit.Value;
			this.uRowCargo.Cells["Measurement_unit"].Value=this.cmbMeasurementUnit.Value;
			this.uRowCargo.Cells["HarmonisedCode"].Value = this.cmbHSCode.Value;
		}

		/// <summary>
		/// After an INSERT, appends a table row built from oblxml, so it holds the same trimmed
		/// values sent to the database; CalCargo later reads it as the last row.
		/// </summary>
		private void InsertCargoDataIntoTB()
		{
			DataRow drInsert = sql.dsUser.Tables["ITEM_DTLSMASTER"].NewRow();
			try
			{
				drInsert["job_no"] = txtJobNo.Text;
				drInsert["Item_No"] = this.oblxml.Item.ItemNo;
				drInsert["Package_No"] = this.oblxml.Item.Cargo.Packing.Quantity;
				drInsert["Package_Type"] = this.oblxml.Item.Cargo.Packing.UOM.Code;
				drInsert["mark_nos"] = this.oblxml.Item.Marking;
				drInsert["Cargo_Class"] = this.oblxml.Item.Cargo.CargoClass.Code;
				drInsert["Cargo_ClassDesc"] = this.oblxml.Item.Cargo.CargoClass.Description;
				drInsert["Cargo_Type"] = this.oblxml.Item.Cargo.CargoType.Code;
				drInsert["Cargo_Desc1"] = this.oblxml.Item.Cargo.CargoDescription.DescLine1;
				drInsert["Cargo_Desc2"] = this.oblxml.Item.Cargo.CargoDescription.DescLine2;
				drInsert["Payment_Type"] = this.oblxml.Item.Cargo.PaymentType;
				drInsert["Gross_Weight"] = this.oblxml.Item.Cargo.Weight.Quantity;
				drInsert["Matrics"] = this.oblxml.Item.Cargo.Matrics.Quantity;
				drInsert["Measurement"] = this.oblxml.Item.Cargo.Volume.Quantity;
				drInsert["Gross_Weight_Unit"] = this.oblxml.Item.Cargo.Weight.UOM.Code;
				drInsert["Matrics_unit"] = this.oblxml.Item.Cargo.Matrics.UOM.Code;
				drInsert["Measurement_unit"] = this.oblxml.Item.Cargo.Volume.UOM.Code;			
				drInsert["HarmonisedCode"] = this.oblxml.Item.HarmonisedCode;			
				sql.dsUser.Tables["ITEM_DTLSMASTER"].Rows.Add(drInsert);
			}
			catch (Exception ex)
			{ 
				// Errors such as an unknown column are shown rather than thrown, and the row is
				// then not added.
				MessageBox.Show(ex.Message); 
			}

		}

		/// <summary>
		/// Collects every missing or invalid field into one message instead of stopping at the
		/// first. Class E needs class, quantity, package type and gross weight with its unit. Other
		/// classes also need description, marking, a measurement unit and, when DG is ticked, UNDG
		/// and IMO codes.
		/// </summary>
		private bool CheckMandatoryCargo()
		{
			bool bComplete = false;
			StringBuilder strMandentry=new StringBuilder();
			
			// A blank class is not E, so blank text lands here and the Cargo Class check below
			// catches it.
			if(this.cmbCargoClass.Text!="E")
			{
				if(System.Convert.ToInt32(uItemQty.Value)==0)
					strMandentry.Append("Package No must be greater than 0\n");
				if(cmbPackType.Text.Trim()=="")
					strMandentry.Append("Package Type\n");
				if(cmbCargoClass.Text.Trim()=="")
					strMandentry.Append("Cargo Class\n");
				if(txtCargoDesc1.Text.Trim()=="")
					strMandentry.Append("Cargo Description 1\n");
				if(txtMarking.Text.Trim()=="")
					strMandentry.Append("Marking\n");
				if(System.Convert.ToDouble(uGrossWght.Value)<=0)
					strMandentry.Append("Gross Weight must be greater than 0\n");
				if(cmbGrossUnit.Text.Trim()=="")
					strMandentry.Append("Gross Weight Unit\n");
				// Class 2 may have zero measurement but still needs a measurement unit.
				if(cmbCargoClass.Text.Trim()!="2")
				{	
					if(System.Convert.ToDouble(uMeasurement.Value)<=0)
						strMandentry.Append("Measurement must be greater than 0\n");
				}
				if(cmbMeasurementUnit.Text.Trim()=="")
					strMandentry.Append("Measurement Unit\n");
				if(this.chkDG.Checked)
				{
					if(cmbUNDG.Text.Trim()=="")
						strMandentry.Append("DG : UNDG Code\n");		
					if(cmbIMO.Text.Trim()=="")
						strMandentry.Append("DG : IMO Class\n");	
				}
			}
			else
			{
				if(cmbCargoClass.Text.Trim()=="")
					strMandentry.Append("Cargo Class\n");
				if(System.Convert.ToInt32(uItemQty.Value)==0)
					strMandentry.Append("Quantity numbers must be greater than 0\n");
				if(cmbPackType.Text.Trim()=="")
					strMandentry.Append("Package Type\n");
				if(System.Convert.ToDouble(uGrossWght.Value)<=0)
					strMandentry.Append("Gross Weight must be greater than 0\n");
				if(cmbGrossUnit.Text.Trim()=="")
					strMandentry.Append("Gross Weight Unit\n");
			}

			// An empty builder means every check passed.
			if(strMandentry.ToString()=="") bComplete=true;
			if(!bComplete)
				MessageBox.Show("Please key in the following mandatory field :\t\n\n" + 
					strMandentry.ToString(),
					"Information",MessageBoxButtons.OK,MessageBoxIcon.Information);

			return bComplete;		
	
		}

		private bool DelCargoRecord()
		{
			bool bRecord = true;
			// Resets oblxml to the key of the row in uRowCargo before the DELETE calls.
			DelItemMaster();

			// delete single cargo
			if(!sql.UpdateITEM_DTLSMASTER("DELETE",oblxml)) 
				return bRecord;
			// The equipment DELETE is sent only if the item DELETE succeeded.
			if(!sql.UpdateEQPMITEMMASTER("DELETE",oblxml)) 
				return bRecord;	
			return bRecord;	
		}

		/// <summary>
		/// save cargo detail to the xml object
		/// </summary>
		private bool SaveCargoToXML()
		{
			// Texts are trimmed except the unit combos, which are copied as typed. lblBilCargo
			// must hold a number, as set by CalCargo or FillCargoData, or Convert.ToInt32 throws.
			oblxml.JobInfo.JobNo = this.txtJobNo.Text.Trim();
			oblxml.Item.ItemNo = System.Convert.ToInt32(lblBilCargo.Text);
			oblxml.Item.Cargo.Packing.Quantity = System.Convert.ToInt32(uItemQty.Value);
			oblxml.Item.Cargo.Packing.UOM.Code = this.cmbPackType.Text.Trim();
			oblxml.Item.Marking = this.txtMarking.Text.Trim();
			oblxml.Item.Cargo.CargoClass.Code = this.cmbCargoClass.Text.Trim();
            oblxml.Item.Cargo.CargoClass.Description = lblCargoClass.Text;
            oblxml.Item.Cargo.CargoDescription.DescLine1 = this.txtCargoDesc1.Text.Trim();
			oblxml.Item.Cargo.CargoDescription.DescLine2 = this.txtCargoDesc2.Text.Trim();
			oblxml.Item.Cargo.PaymentType  = InfraCellValueUtil.GetStringVal(this.cmbPayType.Value);
			oblxml.Item.Cargo.Weight.Quantity = System.Convert.ToDouble(uGrossWght.Value);
			oblxml.Item.Cargo.Matrics.Quantity = System.Convert.ToDouble(uMatrics.Value);
			oblxml.Item.Cargo.Volume.Quantity = System.Convert.ToDouble(uMeasurement.Value);
			oblxml.Item.Cargo.Weight.UOM.Code  = this.cmbGrossUnit.Text;
			oblxml.Item.Cargo.Matrics.UOM.Code= this.cmbMatricsUnit.Text;
			oblxml.Item.Cargo.Volume.UOM.Code = this.cmbMeasurementUnit.Text;
			oblxml.Item.HarmonisedCode = InfraCellValueUtil.GetStringVal(this.txtHSCode.Text);
			// DG details are written only when the box is ticked; otherwise earlier DG values stay
			// in oblxml with IsDG set to false.
			oblxml.Item.DGS.IsDG = this.chkDG.Checked;

			if(chkDG.Checked)
			{
				// Blank combo text gives an empty code, so Value is read only once text has been
				// entered.
				if(cmbUNDG.Text.Trim().Equals(""))
					oblxml.Item.DGS.UNDG.Code = "";
				else
					oblxml.Item.DGS.UNDG.Code = cmbUNDG.Value.ToString();
				
				oblxml.Item.DGS.UNDG.Description = this.txtPropShipName.Text;

				if(cmbIMO.Text.Trim().Equals(""))
					oblxml.Item.DGS.IMOClass.Code = "";
				else
					oblxml.Item.DGS.IMOClass.Code = cmbIMO.Value.ToString();

				if(cmbLPKClass.Text.Equals(""))
					oblxml.Item.DGS.LPKClass.Code = "";
				else
					oblxml.Item.DGS.LPKClass.Code = cmbLPKClass.Value.ToString();

				oblxml.Item.DGS.FlashPoint = InfraCellValueUtil.GetIntVal(uNumFlashPoint.Value);
			}
			return true;
		}

	    /// <summary>
	    /// save empty container cargo detail to the xml object
        /// </summary>
		private bool SaveMTContCargoToXML()
		{
			// Same mapping as SaveCargoToXML, except the metrics quantity is forced to zero for
			// empty-container lines.
			oblxml.JobInfo.JobNo = this.txtJobNo.Text.Trim();
			oblxml.Item.ItemNo = System.Convert.ToInt32(lblBilCargo.Text);
			oblxml.Item.Cargo.Packing.Quantity = System.Convert.ToInt32(uItemQty.Value);
			oblxml.Item.Cargo.Packing.UOM.Code = this.cmbPackType.Text.Trim();
			oblxml.Item.Marking = this.txtMarking.Text.Trim();
			oblxml.Item.Cargo.CargoClass.Code = this.cmbCargoClass.Text.Trim();
            oblxml.Item.Cargo.CargoClass.Description = lblCargoClass.Text;
			oblxml.Item.Cargo.CargoDescription.DescLine1 = this.txtCargoDesc1.Text.Trim();
			oblxml.Item.Cargo.CargoDescription.DescLine2 = this.txtCargoDesc2.Text.Trim();
			oblxml.Item.Cargo.PaymentType  = InfraCellValueUtil.GetStringVal(this.cmbPayType.Value);
			oblxml.Item.Cargo.Weight.Quantity = System.Convert.ToDouble(uGrossWght.Value);
			oblxml.Item.Cargo.Matrics.Quantity = 0;
			oblxml.Item.Cargo.Volume.Quantity = System.Convert.ToDouble(uMeasurement.Value);
			oblxml.Item.Cargo.Weight.UOM.Code  = this.cmbGrossUnit.Text;
			oblxml.Item.Cargo.Matrics.UOM.Code= this.cmbMatricsUnit.Text;
			oblxml.Item.Cargo.Volume.UOM.Code = this.cmbMeasurementUnit.Text;
			oblxml.Item.HarmonisedCode = InfraCellValueUtil.GetStringVal(this.txtHSCode.Text);
			oblxml.Item.DGS.IsDG = this.chkDG.Checked;

			// DG details follow the same rules as in SaveCargoToXML.
			if(chkDG.Checked)
			{
				if(cmbUNDG.Text.Trim().Equals(""))
					oblxml.Item.DGS.UNDG.Code = "";
				else
					oblxml.Item.DGS.UNDG.Code = cmbUNDG.Value.ToString();
				
				oblxml.Item.DGS.UNDG.Description = this.txtPropShipName.Text;

				if(cmbIMO.Text.Trim().Equals(""))
					oblxml.Item.DGS.IMOClass.Code = "";
				else
					oblxml.Item.DGS.IMOClass.Code = cmbIMO.Value.ToString();

				if(cmbLPKClass.Text.Equals(""))
					oblxml.Item.DGS.LPKClass.Code = "";
				else
					oblxml.Item.DGS.LPKClass.Code = cmbLPKClass.Value.ToString();

				oblxml.Item.DGS.FlashPoint = InfraCellValueUtil.GetIntVal(uNumFlashPoint.Value);
			}
			return true;
		}


		/// <summary>
		/// Passes the given mode and the shared oblxml to UpdateITEM_DTLSMASTER and returns its
		/// result unchanged.
		/// </summary>
		private bool UpdateRelCargoXML(string ModeType)
		{
			if(!sql.UpdateITEM_DTLSMASTER(ModeType,oblxml)) 
                return false;
			return true;			
		}

		private void DelItemMaster()
		{
			// Key fields come from uRowCargo, which FillCargoData must have set. Every other item,
			// job and container field is reset to empty or zero, so values left from the last save
			// are not sent with the delete.
			oblxml.JobInfo.JobNo = this.uRowCargo.Cells["Job_No"].Value.ToString();  
			oblxml.Item.ItemNo = System.Convert.ToInt32(this.uRowCargo.Cells["Item_No"].Value);  
			oblxml.Item.Cargo.Packing.Quantity = 0; 
			oblxml.Item.Cargo.Packing.UOM.Code = ""; 
			oblxml.Item.Marking = "";
			oblxml.Item.Cargo.CargoClass.Code = "";
			oblxml.Item.Cargo.CargoClass.Description = "";
			oblxml.Item.Cargo.CargoType.Code = "";
			oblxml.Item.Cargo.CargoDescription.DescLine1 = "";
			oblxml.Item.Cargo.CargoDescription.DescLine2 = "";
			oblxml.Item.Cargo.PaymentType  = "";
			oblxml.Item.Cargo.Weight.Quantity = 0;
			oblxml.Item.Cargo.Matrics.Quantity = 0 ;
			oblxml.Item.Cargo.Volume.Quantity = 0  ;
			oblxml.Item.Cargo.Weight.UOM.Code  = "";
			oblxml.Item.Cargo.Matrics.UOM.Code= "";
			oblxml.Item.Cargo.Volume.UOM.Code = "";
			oblxml.Item.HarmonisedCode = ""; 
			oblxml.JobInfo.UserID = ""; 
			oblxml.JobInfo.AgentCode = ""; 
			oblxml.Cont.ContBil = 0 ;  
			oblxml.Cont.ContainerNo = ""  ;  
		}
		#endregion

	}
}
