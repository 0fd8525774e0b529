/*
 * Runs the nil-manifest side of the ocean bill of lading form and related lookups. Ticking the
 * nil-manifest box locks and recolours the shipment fields, while the nil cargo values are
 * checked, written into oblxml and loaded back from the MASTER_NilCargo table. The same code fills
 * vessel, voyage and port fields from SCN data and checks SCN and Ocean BL numbers against the
 * database. It also lays out the combos and the vehicle grid, then binds that grid. The handlers
 * share the sql data set, dsSCN, oblxml, SCNNo and OBLNo, and every filter string passes typed
 * text through EscapeSql.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SolvoRio.StdLib.StdMethod;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;




namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		


		
		/// <summary>
		/// Passing true makes the main and second vessel, voyage and port fields read-only and
		/// disables their lookup buttons. Passing false reverses this. ETA is a date control, so it
		/// is switched through Enabled rather than ReadOnly.
		/// </summary>
		private void SetShipmentField(bool bReadOnly)
		{
			this.txtVesselID.ReadOnly = bReadOnly;
			this.cmbNationality.ReadOnly = bReadOnly; 
			this.cmbShipFlag.ReadOnly = bReadOnly;
			this.ETA.Enabled = !bReadOnly;
			this.txtVoyage.ReadOnly = bReadOnly;
			this.cmbOrigin.ReadOnly = bReadOnly;
			this.cmbCS.ReadOnly = bReadOnly;
			this.btnVesselID.Enabled = !bReadOnly;
			this.btnNat.Enabled = !bReadOnly;
			this.btnShip.Enabled = !bReadOnly;	
			this.btnCustStation.Enabled = !bReadOnly;
			this.btnOrigin.Enabled = !bReadOnly;
			this.txtLoad.ReadOnly = bReadOnly;
			this.txtDest.ReadOnly = bReadOnly;		
			this.txtDisch.ReadOnly = bReadOnly;
			this.txtTrans.ReadOnly = bReadOnly;		
			this.cmbPort.ReadOnly  = bReadOnly;		
			this.btnLoad.Enabled = !bReadOnly;
			this.btnDest.Enabled = !bReadOnly;
			this.btnDisch.Enabled = !bReadOnly;		
			this.btnTrans.Enabled = !bReadOnly;	
			this.txtSCN2.ReadOnly = bReadOnly;			
			this.txtVesselID2.ReadOnly = bReadOnly;		
			this.cmbNationality2.ReadOnly = bReadOnly;
			this.cmbShipFlag2.ReadOnly = bReadOnly;
			this.txtDisch2.ReadOnly = bReadOnly;
			this.txtVoy2.ReadOnly  = bReadOnly;
			this.btnSCN2.Enabled = !bReadOnly;
			this.btnVesselID2.Enabled = !bReadOnly;
			this.btnNat2.Enabled = !bReadOnly;
			this.btnShip2.Enabled = !bReadOnly;	
			this.btnDisch2.Enabled = !bReadOnly;			
			// Locked fields are all painted LightCyan, so a user can see at once which fields the
			// nil-manifest mode has frozen.
			if(bReadOnly)
			{
				this.txtVesselID.BackColor = System.Drawing.Color.LightCyan;
				this.cmbNationality.Appearance.BackColor = System.Drawing.Color.LightCyan; 
				this.cmbShipFlag.Appearance.BackColor = System.Drawing.Color.LightCyan; 
				this.ETA.BackColor = System.Drawing.Color.LightCyan; 
				this.txtVoyage.BackColor = System.Drawing.Color.LightCyan; 
				this.cmbOrigin.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.cmbCS.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.txtLoad.BackColor = System.Drawing.Color.LightCyan;
				this.txtDest.BackColor = System.Drawing.Color.LightCyan;
				this.txtDisch.BackColor = System.Drawing.Color.LightCyan;
				this.txtTrans.BackColor = System.Drawing.Color.LightCyan;
				this.txtLoad.BackColor = System.Drawing.Color.LightCyan;
				this.cmbPort.Appearance.BackColor = System.Drawing.Color.LightCyan;	
				this.txtSCN2.BackColor = System.Drawing.Color.LightCyan;						
				this.txtVesselID2.BackColor = System.Drawing.Color.LightCyan;						
				this.cmbNationality2.Appearance.BackColor = System.Drawing.Color.LightCyan; 
				this.cmbShipFlag2.Appearance.BackColor = System.Drawing.Color.LightCyan; 
				this.txtDisch2.BackColor = System.Drawing.Color.LightCyan; 
				this.txtVoy2.BackColor = System.Drawing.Color.LightCyan; 
		
			}
			else
			{
				// On unlock most fields return to the 255,255,192 shade used for mandatory input.
				// ETA and txtDest go back to White instead, so those two are the only unlocked
				// fields here not shaded as mandatory.
				this.txtVesselID.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbNationality.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
				this.cmbShipFlag.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
				this.ETA.BackColor = System.Drawing.Color.White; 
				this.txtVoyage.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
				this.cmbOrigin.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbCS.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtLoad.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtDest.BackColor = System.Drawing.Color.White;
				this.txtDisch.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtTrans.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtLoad.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbPort.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);		
				this.txtSCN2.BackColor = System.Drawing.Color.FromArgb(255,255,192);						
				this.txtVesselID2.BackColor = System.Drawing.Color.FromArgb(255,255,192);						
				this.cmbNationality2.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
				this.cmbShipFlag2.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
				this.txtDisch2.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
				this.txtVoy2.BackColor = System.Drawing.Color.FromArgb(255,255,192); 
			
			}		
		}

		private void checkBoxNilManifest_CheckedChanged(object sender, System.EventArgs e)
		{
			// The same checkbox state drives both SetControlNilEmanifest and SetShipmentField, so
			// the nil-manifest controls and the locked shipment fields always switch together.
			if(checkBoxNilManifest.Checked)
			{
				SetControlNilEmanifest(true);
				SetShipmentField(true);		
			}
			else
			{
				SetControlNilEmanifest(false);			
				SetShipmentField(false);		
		
			}
		}

		private void uCBNilCargoClass_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The shared combo layout is copied in first, and the captions and widths below are
			// then set on top of it. The bound list must have Code and Description columns for
			// these indexers to resolve.
			this.uCBNilCargoClass.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;		
		}

		private void uCBNilCargoClass_TextChanged(object sender, System.EventArgs e)
		{
			// Each text change refreshes lbNILCargoClassDesc from the Description column of the
			// matching combo row, so the label follows what is typed as well as what is picked.
			UltraComboBox_Validated(this.uCBNilCargoClass,this.lbNILCargoClassDesc,"Description");
		}

		/// <summary>
		/// Nothing is returned. Each failed check appends one line to the caller's StringBuilder,
		/// so several problems are reported together. A null numeric value converts to 0 and fails
		/// its check. The package count is rounded by Convert.ToInt32, so 0.4 becomes 0 and is
		/// rejected, while 0.6 becomes 1 and passes.
		/// </summary>
		private void CheckMandatoryNilManifestCargo(ref System.Text.StringBuilder sErrMsg)
		{
			if (Convert.ToInt32(this.uNumNilPackageQty.Value)==0)
				sErrMsg.Append("Package No must be greater than 0\n");


			// Only an empty or all-blank cargo class is caught here, and this message gives just
			// the field name, unlike the worded messages for the three numbers.
			if (this.uCBNilCargoClass.Text.Trim()=="" ) sErrMsg.Append("Cargo Class\n");
			if (Convert.ToDouble(this.uNumNilWeight.Value)==0)
				sErrMsg.Append("Total Weight must be greater than 0\n");
	

			if (Convert.ToDouble(this.uNumNilMeasurement.Value)==0)
				sErrMsg.Append("Measurement must be greater than 0\n");
												
		}

		private void btnLookupNilCargoClass_Click(object sender, System.EventArgs e)
		{
			LookUpForm(28);
		}

		private bool SaveNilManifestXML()
		{
			// Setting MessageType to NIL marks the outgoing message as a nil manifest before the
			// cargo values are copied into oblxml.
			oblxml.JobInfo.MessageType = "NIL";					
			// A cleared combo has a null Value, which is stored as an empty code rather than
			// passed to GetStringVal.
			if (uCBNilCargoClass.Value==null)
				oblxml.NilCargo.CargoClass.Code	= "";
			else
				oblxml.NilCargo.CargoClass.Code = StdLib.StdMethod.InfraCellValueUtil.GetStringVal(uCBNilCargoClass.Value); 
			Utility util = new Utility();
			// Numbers travel through their text form and the Utility converters. The unit codes
			// are taken from each combo's trimmed display Text, not from its Value.
			oblxml.NilCargo.Package.Quantity = util.Conv2Int(this.uNumNilPackageQty.Value.ToString());	
			oblxml.NilCargo.Volume.Quantity = util.Conv2Double(this.uNumNilMeasurement.Value.ToString());		
			oblxml.NilCargo.Weight.Quantity = util.Conv2Double(this.uNumNilWeight.Value.ToString());	
			oblxml.NilCargo.Package.UOM.Code = this.cmbNilPackType.Text.Trim();		
			oblxml.NilCargo.Volume.UOM.Code = this.cmbNilMeasurementUnit.Text.Trim();	
			oblxml.NilCargo.Weight.UOM.Code = this.cmbNilWeightUnit.Text.Trim( );	
			// The result is true in every case, so callers get no failure signal from this method.
			return true;
		}

		private void Fill_NilCargo()
		{
			// Only the first row of MASTER_NilCargo is read. With no rows the nil cargo controls
			// keep whatever they held before.
			if (sql.dsUser.Tables["MASTER_NilCargo"].Rows.Count > 0)
			{
				this.uCBNilCargoClass.Value = sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Cargo_Class"].ToString(); 
				this.uNumNilPackageQty.Value=Convert.ToDouble(sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Package_Qty"].ToString());
				this.uNumNilMeasurement.Value = Convert.ToDouble(sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Total_Measurement"].ToString());
				this.uNumNilWeight.Value = Convert.ToDouble(sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Total_Weight"].ToString());
				this.cmbNilPackType.Value= sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Package_Type"].ToString();
				this.cmbNilWeightUnit.Value = sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Total_Weight_Unit"].ToString();   
				this.cmbNilMeasurementUnit.Value = sql.dsUser.Tables["MASTER_NilCargo"].Rows[0]["Total_Measurement_Unit"].ToString(); 
			}
		}

		private void GetSCNData()
		{
			try
			{	
				// The SCN number is placed in a quoted WHERE clause after EscapeSql doubles any
				// quote. Nothing is filled when GetSCNData returns false.
				if(this.sql.GetSCNData(" where a.SCN_NO='"+EscapeSql(this.SCNNo)+"'"))
				{
					// Every returned row overwrites the same controls, so if several rows come
					// back the last one decides the displayed values.
					foreach(DataRow dr in this.sql.dsUser.Tables["SCNDATA"].Rows)
					{
						this.txtVesselID.Text=dr["VesselID"].ToString();
												
						this.lblVID.Text=dr["VesselName"].ToString();
						
						this.cmbNationality.Value=dr["Nationality"].ToString();


						this.cmbShipFlag.Value=dr["ShipFlag"].ToString();
						
						// Nationality and ship flag are written both to the combos and to txtNat
						// and txtShip, so the two sets of controls show the same codes.
						this.txtNat.Text=dr["Nationality"].ToString();
						this.txtShip.Text=dr["ShipFlag"].ToString();
						
						
						this.cmbCS.Value=dr["Customs_Station"].ToString();


						this.lblCustomsStation.Text=dr["Customs_StationDesc"].ToString();
						this.txtVoyage.Text=dr["Voyage_No"].ToString();
							
						this.txtLoad.Text=dr["LastCall_Port"].ToString();
						this.lblLoad.Text=dr["LastCall_PortDesc"].ToString();
						this.txtDisch.Text=dr["Arrival_Port"].ToString();
						this.lblDisch.Text=dr["Arrival_PortDesc"].ToString();
						this.ETA.Value=InfraCellValueUtil.GetDateVal(dr["ETA"]);

						this.cmbPort.Value=dr["Port_Operator"].ToString();
						// Rows.Find uses the table's primary key, which must have two columns in
						// this order: the SCN number and the fixed second value.
						object[] PkOC ={this.SCNNo,"4"};
						DataRow dr1= this.dsSCN.Tables["SCNTRADER"].Rows.Find(PkOC);
						// When no trader row is found, the trader text boxes keep their previous
						// contents.
						if(dr1!=null)
						{
							this.txtPSACode.Text = dr1["Trd_Code"].ToString();
							this.txtPSAName.Text = dr1["Name"].ToString();	
							this.txtPSAAdd1.Text = dr1["Address1"].ToString();
							this.txtPSAAdd2.Text = dr1["Address2"].ToString();
							this.txtPSAAdd3.Text = dr1["Address3"].ToString();	
							this.txtPSAAgent.Text= dr1["Auth_Code"].ToString();
						}				
					}
				}
			}
			catch(Exception e)
			{
				// Any exception is shown in a message box with its source, message and stack trace
				// and then swallowed, so the form stays open with the fields filled so far.
				MessageBox.Show(e.Source+e.Message+e.StackTrace);

			}
		}

		private void cmbNilPackType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			this.cmbNilPackType.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 40;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		
		}

		private void cmbNilMeasurementUnit_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			this.cmbNilMeasurementUnit.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		
		}

		private void cmbNilWeightUnit_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			this.cmbNilWeightUnit.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		
		}

		private void cmbNilPackType_AfterCloseUp(object sender, System.EventArgs e)
		{
			// The check is case-sensitive, so typing pk still raises the prompt. Answering No puts
			// PK back, and answering Yes keeps the other unit.
			if(this.cmbNilPackType.Text.TrimStart().Trim()!="PK")
			{
				if(MessageBox.Show("Customs default unit for Package Type is 'PK'.\nAre you sure you want to use different unit ?",
					"Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
					this.cmbNilPackType.Text = "PK";
			}
		}

		private void cmbNilWeightUnit_AfterCloseUp(object sender, System.EventArgs e)
		{
			// This follows the same pattern as the package type, with KGM as the unit restored
			// when the user answers No.
			if(this.cmbNilWeightUnit.Text.TrimStart().Trim()!="KGM")
			{
				if(MessageBox.Show("Customs default unit for Total Weight is 'KGM'.\nAre you sure you want to use different unit ?",
					"Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
					this.cmbNilWeightUnit.Text = "KGM";
			}
		}

		private void cmbNilMeasurementUnit_AfterCloseUp(object sender, System.EventArgs e)
		{
			// This follows the same pattern again, with MTQ as the unit restored when the user
			// answers No.
			if(this.cmbNilMeasurementUnit.Text.TrimStart().Trim()!="MTQ")
			{
				if(MessageBox.Show("Customs default unit for Measurement is 'MTQ'.\nAre you sure you want to use different unit ?",
					"Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
					this.cmbNilMeasurementUnit.Text = "MTQ";
			}
		}

		private void frmOBL_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		private void txtOCBL_Leave(object sender, System.EventArgs e)
		{
		}

		private void txtSCN_Leave(object sender, System.EventArgs e)
		{
			// The SCN number is checked against VAN_SCN only when the user-defined option is
			// ticked. Otherwise any text is accepted on leaving the box.
			if (!chkUserDefined.Checked)
				return;
			string sSQL="";
			int num=0;
			sSQL = "Select count(*) from VAN_SCN where SCN_No='" + EscapeSql(txtSCN.Text.Trim()) + "'";
			if (this.txtSCN.Text.Trim()!="")
			{
				// If the count query itself fails, the entered number is left in place with no
				// message. Only a successful count of zero clears it.
				if (this.sql.ExcuteScalarInt(sSQL,ref num))
				{
					if (num==0)
					{
						MessageBox.Show("SCN No. does not exist !","Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.txtSCN.Text = "";
					}
				}
			}
		}

	
		private void txtSCN_TextChanged(object sender, System.EventArgs e)
		{
			// This runs on every keystroke, so partial numbers are looked up too and simply match
			// nothing until complete.
			if(this.txtSCN.Text!="")
			{	
				// SCNNO is searched first. The DataTable.Select filter also uses quoted literals,
				// which is why EscapeSql is applied here as well.
				DataRow[] drow = this.dsSCN.Tables["SCNNO"].Select("SCN_No = '"+EscapeSql(this.txtSCN.Text)+"'");
				if(drow.Length > 0)
				{
					DataRow dr = drow[0];
					this.lblJobNo.Text = dr["Job_No"].ToString();
					this.txtVesselID.Text = dr["VesselID"].ToString();
					this.lblVID.Text = dr["VesselName"].ToString();
					this.cmbNationality.Text = dr["Nationality"].ToString();
					this.cmbShipFlag.Text = dr["ShipFlag"].ToString();
					this.cmbCS.Text = dr["Customs_Station"].ToString();
					this.txtVoyage.Text = dr["Voyage_No"].ToString();
				}
				else if(drow.Length == 0)
				{
					// The SCNNOLIST fallback fills the same fields except nationality and ship
					// flag, so those keep their earlier values.
					DataRow[] drowNo = this.dsSCN.Tables["SCNNOLIST"].Select("SCN_No = '"+EscapeSql(this.txtSCN.Text)+"'");
					if(drowNo.Length > 0)
					{
						DataRow dr = drowNo[0];
						this.lblJobNo.Text = dr["Job_No"].ToString();
						this.txtVesselID.Text = dr["VesselID"].ToString();
						this.lblVID.Text = dr["VesselName"].ToString();
						this.cmbCS.Text = dr["Customs_Station"].ToString();
						this.txtVoyage.Text = dr["Voyage_No"].ToString();
					}
				}
			}
			else
			{
				// Emptying the box clears every field the lookups fill, including txtNat and
				// txtShip.
				this.lblJobNo.Text = "";
				this.txtVesselID.Text = "";
				this.lblVID.Text = "";
				this.cmbNationality.Text = "";
				this.cmbShipFlag.Text = "";
				this.cmbCS.Text = "";
				this.txtVoyage.Text = "";
				this.txtNat.Text="";
				this.txtShip.Text="";
			}

		}
	
		
		/// <summary>
		/// The result is true when the BL number may be used. An empty number, a failed count query
		/// or a mode other than INSERT or EDIT all pass.
		/// </summary>
		private bool CheckOBLNoExist(string sModeType)
		{
			bool bRet=true;
		
			string sSQL="";
			int num=0;
			if(this.txtOCBL.Text.Trim()=="")
				return true;
			else
			{
				sSQL = "Select count(*) from SHIPMENT where Ocean_BL='"+EscapeSql(this.txtOCBL.Text.Trim())+"'";
				if(this.sql.ExcuteScalarInt(sSQL,ref num))
				{
					// In INSERT mode any existing shipment with this BL rejects it, clears the box
					// and moves focus back.
					if(sModeType=="INSERT")
					{
						if(num>0)
						{
							MessageBox.Show("Ocean BL No already exist !","Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
							this.txtOCBL.Text = "";
							this.txtOCBL.Focus();
							bRet=false;
						}
					}
					else if(sModeType=="EDIT")
					{
						// In EDIT mode keeping the loaded BL passes. For example, with OBLNo A1,
						// typing A1 passes even though the count is 1, while typing an existing B2
						// fails unless lAdd_tab1 is set. The text here is left in place for
						// correction.
						if(num>0 && this.txtOCBL.Text!=this.OBLNo)
						{
							if(!lAdd_tab1)
							{
								MessageBox.Show("Ocean BL No already exist !","Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
								this.txtOCBL.Focus();
								bRet=false;		
							}
						}
					}
				}
				return bRet;
			}
		}

		private void btnLookupFWCode_Click(object sender, System.EventArgs e)
		{
			LookUpForm(29);		
		}

		private void txtCargoDesc1_ValueChanged(object sender, System.EventArgs e)
		{
		
		}

		private void cmbConType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			this.cmbConType.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 45;
			e.Layout.Bands[0].Columns["Description"].Width = 150;		
		}
		/// <summary>
		/// Ticked, the empty container sets class E, forces package type CN and clears the
		/// mandatory shading on the cargo fields. Unticked, it restores the shading and clears the
		/// class and its label.
		/// </summary>
		private void chkMTctnr_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.chkMTctnr.Checked)
			{
				this.cmbPackType.Text="CN";
        this.cmbCargoClass.Text = "E";
				// Only some cargo fields lose their mandatory shading. Quantity, package type,
				// gross weight and its unit stay shaded for empty containers.
				this.OnMandatoryCargoFields(false);
			}
			else
			{
				this.OnMandatoryCargoFields(true);
        this.cmbCargoClass.Text = "";
				this.lblCargoClass.Text="";
			}
		}
		
		/// <summary>
		/// Passing true shades nine cargo controls as mandatory. Passing false whitens only the
		/// description, marking, pay type, measurement and measurement unit.
		/// </summary>
		private void OnMandatoryCargoFields(bool bMandatory)
		{
			if(bMandatory)
			{
				this.uItemQty.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbPackType.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtCargoDesc1.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtMarking.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbPayType.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.uGrossWght.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbGrossUnit.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.uMeasurement.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.cmbMeasurementUnit.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
			}
			else
			{
				this.txtCargoDesc1.Appearance.BackColor = System.Drawing.Color.White;
				this.txtMarking.Appearance.BackColor = System.Drawing.Color.White;
				this.cmbPayType.Appearance.BackColor = System.Drawing.Color.White;
				this.uMeasurement.Appearance.BackColor = System.Drawing.Color.White;
				this.cmbMeasurementUnit.Appearance.BackColor = System.Drawing.Color.White;
			}	
		}

		private void ugVehicle_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The grid expects Job_No, Item_No, Origin and a del column. LoadVehicleGrid adds del
			// before binding so that these indexers resolve.
			ugVehicle.DisplayLayout.CopyFrom(StdLib.StdMethod.InfraCellValueUtil.GetUltraGridLayout());
			e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			e.Layout.Bands[0].Columns["Make"].Header.Caption ="Brand";
			e.Layout.Bands[0].Columns["Job_No"].Hidden = true;
			e.Layout.Bands[0].Columns["Item_No"].Hidden = true;
			e.Layout.Bands[0].Columns["Origin"].Hidden = true;
			e.Layout.Bands[0].Columns["Make"].Width = 150;
			e.Layout.Bands[0].Columns["Model"].Width = 100;
			e.Layout.Bands[0].Columns["ChasisNo"].Width = 150;
			e.Layout.Bands[0].Columns["EngineNo"].Width = 150;
			e.Layout.Bands[0].Columns["UN"].Width = 50;
			e.Layout.Bands[0].Columns["CC"].Width = 50;
			e.Layout.Bands[0].Columns["YearMact"].Width = 80;
			e.Layout.Bands[0].Columns["Country"].Width = 150;
			e.Layout.Bands[0].Columns["RunningNo"].Width = 50;
			e.Layout.Bands[0].Columns["RunningNo"].Header.Caption = "No";
			// The del settings are assigned twice, and the later assignments take effect, leaving
			// the column editable with EditAndSelectText on click.
			e.Layout.Bands[0].Columns["del"].CellActivation = Activation.AllowEdit;
			e.Layout.Bands[0].Columns["del"].CellClickAction = CellClickAction.Edit;
			e.Layout.Bands[0].Columns["del"].Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			e.Layout.Bands[0].Columns["del"].CellActivation = Activation.AllowEdit;
			e.Layout.Bands[0].Columns["del"].CellClickAction = CellClickAction.EditAndSelectText;
			e.Layout.Bands[0].Columns["del"].Width = 50;			

			// The listed columns get positions 0 to 9 in this order, which puts the del tick box
			// first and Country last.
			SetPos(e,0,"del,RunningNo,Make,Model,ChasisNo,EngineNo,UN,CC,YearMact,Country");
		}

		/// <summary>
		/// The comma-separated names in cColPos are split into ar by clsStd.GetStrPortion, and each
		/// name's index becomes its column's VisiblePosition. Each name must match a column key in
		/// the band, and an empty list changes nothing.
		/// </summary>
		public static void SetPos(InitializeLayoutEventArgs e,int nBand, string cColPos)
		{
			ArrayList ar = new ArrayList();
			clsStd.GetStrPortion(cColPos,",",ref ar);
			if(ar.Count > 0)
			{
				for(int i=0;i <= ar.Count-1;i++)
				{
					e.Layout.Bands[nBand].Columns[ar[i].ToString()].Header.VisiblePosition = i;
				}
			}
		}

		private void LoadVehicleGrid()
		{
			string sSQL;			
			// Vehicles are filtered by the job number and by the cargo item number shown in
			// lblBilCargo. Both values are quoted and escaped.
			sSQL = " where Job_No='"+EscapeSql(txtJobNo.Text.Trim())+"' AND Item_No='"+EscapeSql(this.lblBilCargo.Text)+"'";
			bool bSuc = this.sql.OpenVehicle(sSQL);
			// On a failed load the error is shown and the method returns before rebinding, so the
			// grid keeps its previous data.
			if(!bSuc)
			{
				MessageBox.Show(this.sql.GetErrorMsg);	
				return;
			}

			// The same VEHICLE table can come back on reload. The check stops a second Add of del,
			// which DataTable would reject as a duplicate column name.
			if(!this.sql.dsUser.Tables["VEHICLE"].Columns.Contains("del"))
				this.sql.dsUser.Tables["VEHICLE"].Columns.Add("del",System.Type.GetType("System.Boolean"));

			// A newly added column holds DBNull in existing rows, and a reused column may hold old
			// ticks. Setting every row to false starts each load with nothing marked for deletion.
			foreach(DataRow dr1 in this.sql.dsUser.Tables["VEHICLE"].Rows)
			{
				dr1["del"] = false;
			}
				this.ugVehicle.DataSource=this.sql.dsUser.Tables["VEHICLE"];
				this.ugVehicle.DataBind();
		}

		/// <summary>
		/// Each single quote is doubled so the value stays inside a quoted literal; for example,
		/// A'1 becomes A''1. A null value is returned unchanged.
		/// </summary>
		private static string EscapeSql(string sValue)
		{
			if(sValue == null)
				return sValue;
			return sValue.Replace("'","''");
		}
	}
}
