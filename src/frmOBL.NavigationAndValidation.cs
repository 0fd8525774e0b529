/*
 * Drives the ocean bill-of-lading form's step buttons and tabs, container assignment,
 * dangerous-goods fields and field lookups. Containers move between two DataSet tables: EQPMMASTER
 * holds the free containers and EQPMITEMMASTER the assigned ones. List double-clicks move rows
 * directly, while the grid handlers cache the pressed row, write "Add" or "Delete" into
 * lblModeContrised and hand off to btnSaveContrised_Click. Code fields are checked against the
 * dsRef reference tables, and a match fills the matching description label. Focus Enter and Leave
 * events recolour the step buttons, and SetControlNilEmanifest switches the whole layout between
 * normal and nil-manifest mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;


using SolvoRio.StdLib.StdMethod;
namespace SolvoRio.eManifest.OceanBL
{
	using ra = ra.StandardUI;
	public partial class frmOBL : System.Windows.Forms.Form
	{

		#region --- Trading Partner Tabs --- 
		/// <summary>
		/// Tabs are addressed by position, so reordering uTabTrading in the designer changes which
		/// tab this opens; focus then goes to txtLocal on that tab.
		/// </summary>
		private void btnTradingPartnerTab_Click(object sender, System.EventArgs e)
		{
			uTabTrading.Tabs[1].Selected = true;
			txtLocal.Focus();
		}

		/// <summary>
		/// Opposite step to btnTradingPartnerTab_Click: returns to the first trading tab and
		/// focuses txtSACode.
		/// </summary>
		private void btnShippingLineTab_Click(object sender, System.EventArgs e)
		{
			uTabTrading.Tabs[0].Selected = true;
			txtSACode.Focus();
		}
		#endregion

		#region --- Containers ---


		#region --- Grid Layout ---
		/// <summary>
		/// The shared combo layout is copied first and the overrides come after it, because
		/// CopyFrom replaces whatever was set before. Every named column except Container_no and
		/// Container_Size is hidden.
		/// </summary>
		private void ugEqpm_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            ugEqpm.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			
			e.Layout.AutoFitColumns = true;
			e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			e.Layout.Bands[0].Columns["Container_no"].Header.Caption ="Container No";
			e.Layout.Bands[0].Columns["Container_Size"].Header.Caption ="Container Size";
			e.Layout.Bands[0].Columns["Container_Status"].Hidden = true;
			e.Layout.Bands[0].Columns["Seal_number"].Hidden = true;
			e.Layout.Bands[0].Columns["Seal_party"].Hidden = true;
			e.Layout.Bands[0].Columns["Job_no"].Hidden = true;
			e.Layout.Bands[0].Columns["temperature_storage"].Hidden = true;
			e.Layout.Bands[0].Columns["temperature_storageF"].Hidden = true;
			e.Layout.Bands[0].Columns["temperature_transport"].Hidden = true;
			e.Layout.Bands[0].Columns["temperature_transportF"].Hidden = true;
			e.Layout.Bands[0].Columns["container_supplier"].Hidden = true;
			e.Layout.Bands[0].Columns["container_movement"].Hidden = true;
			e.Layout.Bands[0].Columns["refercontact"].Hidden = true;
		}

		/// <summary>
		/// Same order as ugEqpm_InitializeLayout: shared layout first, then a caption for
		/// Container_No and Job_No and Item_No hidden.
		/// </summary>
		private void ugEqpmItem_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            ugEqpmItem.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.AutoFitColumns = true;
			e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			e.Layout.Bands[0].Columns["Container_No"].Header.Caption ="Container No";
			e.Layout.Bands[0].Columns["Job_No"].Hidden = true;
			e.Layout.Bands[0].Columns["Item_No"].Hidden = true;
			
		}
		#endregion --- Grid Layout --- 

		/// <summary>
		/// uRowEqpm is refreshed on every mouse down, so btnSaveContainerised_Click later acts on
		/// the last row pressed. A double click (Clicks == 2) skips the button and goes straight to
		/// btnSaveContrised_Click in "Add" mode.
		/// </summary>
		private void ugEqpm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	uRowEqpm = ugEqpm.ActiveRow;

			if(uRowEqpm == null) return;
			if(e.Clicks == 2)
			{
				lblModeContrised.Text = "Add";	
				btnSaveContrised_Click(sender, e);  
				return;
			}
		}
		/// <summary>
		/// Needs a cached row, at least one grid row and a non-empty Container_No before it routes
		/// an "Add" through btnSaveContrised_Click; otherwise nothing happens.
		/// </summary>
		private void btnSaveContainerised_Click(object sender, System.EventArgs e)
		{	if(uRowEqpm == null) return;
			if(ugEqpm.Rows.Count > 0)
			if(uRowEqpm.Cells["Container_No"].Value.ToString() != "")
			{	lblModeContrised.Text = "Add";	btnSaveContrised_Click(sender, e);  }
		}

		/// <summary>
		/// uRowToContrised must be set before this runs. The new row joins the table only through
		/// Rows.Add, so if any earlier assignment fails, the message is shown and EQPMITEMMASTER is
		/// left as it was.
		/// </summary>
		private void InsertContrisedDataInTable()
		{	DataRow rowContainer = sql.dsUser.Tables["EQPMITEMMASTER"].NewRow();														
			try
			{	rowContainer["Job_No"]			= uRowToContrised.Cells["Job_No"].Value;
				// Item_No is the row count + 1. It depends on item rows never being removed out of
				// order.
				rowContainer["Item_No"]			= sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Count + 1;
				rowContainer["Container_no"]	= uRowToContrised.Cells["Container_no"].Value;
				sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Add(rowContainer);			
			}	
			catch(Exception e)
			{	MessageBox.Show(e.Message);	}
		}

		/// <summary>
		/// Delete counterpart of btnSaveContainerised_Click. It relies on uRowEqpmItem, which
		/// ugEqpmItem_MouseDown caches.
		/// </summary>
		private void btnDelContainerised_Click(object sender, System.EventArgs e)
		{	if(uRowEqpmItem == null) return;
			if(ugEqpmItem.Rows.Count > 0)
				if(uRowEqpmItem.Cells["Container_no"].Value.ToString() != "")
				{	lblModeContrised.Text = "Delete";	btnSaveContrised_Click(sender, e);  }
		}

		/// <summary>
		/// Caches the pressed item row for btnDelContainerised_Click. A double click deletes at
		/// once in "Delete" mode.
		/// </summary>
		private void ugEqpmItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	uRowEqpmItem = ugEqpmItem.ActiveRow;
			if(uRowEqpmItem == null) return;
			if(e.Clicks == 2)
			{	lblModeContrised.Text = "Delete";	btnSaveContrised_Click(sender, e);  return;	}
		}

		/// <summary>
		/// Reverse of InsertContrisedDataInTable: builds an EQPMMASTER row from uRowFromContrised
		/// with only Job_No and Container_no, because the free table carries no Item_No.
		/// </summary>
		private void InsertContainerDataInTable()
		{	DataRow rowItemCont = sql.dsUser.Tables["EQPMMASTER"].NewRow();
			try
			{	rowItemCont["Job_No"]		 = uRowFromContrised.Cells["Job_No"].Value;
				rowItemCont["Container_no"]	 = uRowFromContrised.Cells["Container_no"].Value;
	
				sql.dsUser.Tables["EQPMMASTER"].Rows.Add(rowItemCont);			
			}	
			catch(Exception e)
			{	MessageBox.Show(e.Message);	}
		}

		/// <summary>
		/// A double click moves the selected free container into EQPMITEMMASTER. The list's
		/// SelectedValue supplies the job and its display text the container number.
		/// </summary>
		private void listEqpm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	if(e.Clicks == 2)
			{	DataRow rowContainer = sql.dsUser.Tables["EQPMITEMMASTER"].NewRow();
				object[] pk = new object[2];
				pk[0]= listEqpm.SelectedValue;
				pk[1]= listEqpm.Text;
				// The key array is ordered job, container and must match the column order of
				// EQPMMASTER's primary key for Find to hit.
				DataRow rowDeleteCon = sql.dsUser.Tables["EQPMMASTER"].Rows.Find(pk);
				try
				{	rowContainer["Job_No"]			= listEqpm.SelectedValue;
					// Item_No is the highest one in use + 1, so it stays unique after a row was
					// removed. For example, with item rows 1, 2 and 4 the new one gets 5.
					object oMaxItem = sql.dsUser.Tables["EQPMITEMMASTER"].Compute("MAX(Item_No)", "");
					// On an empty item table MAX returns DBNull, so the first item gets 0 + 1 = 1.
					rowContainer["Item_No"]			= (oMaxItem == DBNull.Value ? 0 : Convert.ToInt32(oMaxItem)) + 1;
					rowContainer["Container_no"]	= listEqpm.Text;
					sql.dsUser.Tables["EQPMMASTER"].Rows.Remove(rowDeleteCon);
					sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Add(rowContainer);		
					// Clears the list selection once the move is done, so no entry stays selected.
					listEqpm.ClearSelected();															
				}	
				catch(Exception e2)
				{	MessageBox.Show(e2.Message);	}
			}
		}

		/// <summary>
		/// Double-click moves a container back from the assigned list to the free list. The item
		/// row is found by (job, Item_No, container) of the selected list entry.
		/// </summary>
		private void listEqpmItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	if(e.Clicks == 2)
			{	DataRow rowDeleteCon = sql.dsUser.Tables["EQPMMASTER"].NewRow();
				// Key order job, Item_No, container must match EQPMITEMMASTER's primary key.
				// Item_No comes from the DataRowView behind the entry because the list shows only
				// the container text.
				object[] pk = new object[3];
				pk[0]= listEqpmItem.SelectedValue;
				pk[1]= ((DataRowView)listEqpmItem.SelectedItem)["Item_No"];
				pk[2] = listEqpmItem.Text;
				DataRow rowContainer = sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Find(pk);
				try
				{	rowDeleteCon["Job_No"]			= listEqpmItem.SelectedValue;
					rowDeleteCon["Container_no"]	= listEqpmItem.Text;

					sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Remove(rowContainer);
					sql.dsUser.Tables["EQPMMASTER"].Rows.Add(rowDeleteCon);
					listEqpmItem.ClearSelected();
				}	
				catch(Exception e2)
				{	MessageBox.Show(e2.Message);	}
			}
		}
		/// <summary>
		/// Checking the box jumps to the second cargo tab. Unchecking it leaves the current tab as
		/// it is.
		/// </summary>
		private void chkContrised_CheckedChanged(object sender, System.EventArgs e)
		{	if(chkContrised.Checked) uTabCargo.Tabs[1].Selected = true;  
		}

		/// <summary>
		/// Counts database rows with this container and job. In "New" mode any existing row is a
		/// duplicate. In any other mode the count includes the record being edited, so only more
		/// than one counts: a count of 1 passes and a count of 2 warns. The warning only moves
		/// focus back and does not cancel. If ExcuteScalarInt returns false, no check is made.
		/// </summary>
		private void txtEqNo_Leave(object sender, System.EventArgs e)
		{
			string sSQL;
			int iCnt;
			// Each single quote is doubled so that a quote typed in the number stays inside the
			// SQL string literal.
			sSQL = "Select count(*) from EQPMMASTER where container_no='" + txtEqNo.Text.Trim().Replace("'", "''") + "' and job_no='" + txtJobNo.Text.Trim().Replace("'", "''") + "'";
			iCnt = 0;
			if(sql.ExcuteScalarInt(sSQL,ref iCnt))
				if(lblModeCont.Text.Trim()=="New")
				{
					if(iCnt>=1)
					{
						MessageBox.Show("Container already exist");
						txtEqNo.Focus();
					}
				}
				else
				{
					if(iCnt>1)
					{
						MessageBox.Show("Container already exist");
						txtEqNo.Focus();
					}

				}

		}

		/// <summary>
		/// Shared layout first, then captions and fixed widths of 80 and 200 for Code and
		/// Description.
		/// </summary>
		private void cmbOrigin_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            cmbOrigin.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption ="Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption ="Description";
			e.Layout.Bands[0].Columns["Code"].Width = 80;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}

		/// <summary>
		/// Passes the combo, its label and the Description column to UltraComboBox_Validated on
		/// every text change.
		/// </summary>
		private void cmbOrigin_TextChanged(object sender, System.EventArgs e)
		{
			UltraComboBox_Validated(cmbOrigin, lblOrigin, "Description");
		}

		/// <summary>
		/// Opens the lookup over dsRef's COUNTRY table with Code and Description columns. bSelect
		/// is true only when a row was picked, and sSelected[0] holds its Code, which is written
		/// into cmbOrigin.
		/// </summary>
		private void btnOrigin_Click(object sender, System.EventArgs e)
		{	ra.frmLookup frmLookup1 = new ra.frmLookup();

			frmLookup1.FillList("Origin", dsRef.Tables["COUNTRY"], "", "Code,Description", "Code,Description", "80,270", ",");
			frmLookup1.ShowDialog();

			if(frmLookup1.bSelect) cmbOrigin.Value = frmLookup1.sSelected[0];
		}
		#endregion --- Containers --- 

		#region --- Main Tab Navigation ---
		/// <summary>
		/// Step buttons select uTabMain tabs by position: Cargo is index 4, and the Prev buttons go
		/// back to indexes 2 and 3.
		/// </summary>
		private void btnCargo_Click(object sender, System.EventArgs e)
		{	 uTabMain.Tabs[4].Selected = true; }

		private void btnPrev3_Click(object sender, System.EventArgs e)
		{	uTabMain.Tabs[2].Selected = true; }

		private void btnPrev4_Click(object sender, System.EventArgs e)
		{	uTabMain.Tabs[3].Selected = true; }


		#endregion --- Main Tab Navigation --- 


		/// <summary>
		/// IsFinish is set before btnSave_Click runs so the save can tell that Finish started it.
		/// It is not reset here.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{	IsFinish = true; btnSave_Click(sender, e); }

		#region --- Func DG ---
		/// <summary>
		/// Checking the box enables the DG group and tints UNDG and IMO light yellow (255,255,192),
		/// the same tint cmbContStatus_TextChanged puts on cmbConSize. Unchecking it clears every
		/// DG input and sets the flash point to 0, so no leftover DG values remain.
		/// </summary>
		private void chkDG_CheckedChanged(object sender, System.EventArgs e)
		{	if(chkDG.Checked)
			{	gbDG.Enabled = true;
				cmbUNDG.Appearance.BackColor = Color.FromArgb(255,255,192);
				cmbIMO.Appearance.BackColor = Color.FromArgb(255,255,192);
			}
			else
			{	gbDG.Enabled = false;
				cmbUNDG.Text = "";
				txtPropShipName.Text = "";
				cmbIMO.Text = "";
				cmbLPKClass.Text = "";	uNumFlashPoint.Value = 0;
				cmbUNDG.Appearance.BackColor = Color.White;
				cmbIMO.Appearance.BackColor = Color.White;
			}
		}

		#region --- Grid Layout ---
		/// <summary>
		/// Shared layout first. IMO_CLASS and LPK_CLASS are hidden, so only code and description
		/// show in the drop-down.
		/// </summary>
		private void cmbUNDG_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{	
            cmbUNDG.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
		
			e.Layout.Bands[0].Columns["IMO_CLASS"].Hidden = true;
			e.Layout.Bands[0].Columns["LPK_CLASS"].Hidden = true;
			e.Layout.Bands[0].Columns["Code"].Header.Caption ="Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption ="Description";
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 200;
		}
		#endregion --- Grid Layout --- 

		/// <summary>
		/// The proper shipping name follows the Description of the active combo row. Text that
		/// matches no row clears both the code and the name.
		/// </summary>
		private void cmbUNDG_TextChanged(object sender, System.EventArgs e)
		{	UltraGridRow rowActive = cmbUNDG.ActiveRow;
			if(rowActive != null)
				txtPropShipName.Text = rowActive.Cells["Description"].Value.ToString();
			else 
			{	cmbUNDG.Text = "";
				txtPropShipName.Text = "";
			}
		}

		private void cmbIMO_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{	
            cmbIMO.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Width = 50;
			e.Layout.Bands[0].Columns["Description"].Width = 250;
			e.Layout.Bands[0].Columns["Code"].Header.Caption ="Code";
			e.Layout.Bands[0].Columns["Description"].Header.Caption = "Description";
		}

		/// <summary>
		/// sSelected follows the "Code,Description" column order, so index 0 fills the UNDG code
		/// and index 1 the shipping name.
		/// </summary>
		private void btnUNDG_Click(object sender, System.EventArgs e)
		{	ra.frmLookup frmLookup1 = new ra.frmLookup();
		
			
			frmLookup1.FillList("UNDG Code", dsRef.Tables["DGPROD"], "", "Code,Description", "Code,Description", "80,270", ",");
			
			frmLookup1.ShowDialog();

			if(frmLookup1.bSelect)
			{	cmbUNDG.Value = frmLookup1.sSelected[0];
				txtPropShipName.Text = frmLookup1.sSelected[1];
			}
		}

		/// <summary>
		/// Same lookup pattern over IMOCLASS; only the code (sSelected[0]) is written back.
		/// </summary>
		private void btnIMOClass_Click(object sender, System.EventArgs e)
		{	ra.frmLookup frmLookup1 = new ra.frmLookup();
		
			frmLookup1.FillList("IMO Class", dsRef.Tables["IMOCLASS"], "", "Code,Description", "Code,Description", "80,270", ",");
			
			frmLookup1.ShowDialog();

			if(frmLookup1.bSelect) cmbIMO.Value = frmLookup1.sSelected[0];
			
		}
		#endregion

		#region --- Highlight  ---
		/// <summary>
		/// Shared by all Enter/Leave pairs below: LightSteelBlue marks the focused step button and
		/// WhiteSmoke restores it.
		/// </summary>
		private void btnActivate(bool bEnable, Button btn)
		{	if(bEnable) btn.BackColor = Color.LightSteelBlue;
			else btn.BackColor = Color.WhiteSmoke;
		}

		private void btnShipmentTab_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnShipmentTab);	}

		private void btnShipmentTab_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnShipmentTab);	}
		
		private void btnTradingPartnerTab_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnTradingPartnerTab);	}
		private void btnTradingPartnerTab_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnTradingPartnerTab);	}

		private void btnShippingLineTab_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnShippingLineTab);	}
		private void btnShippingLineTab_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnShippingLineTab);	}

		private void btnTradingTab_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnTradingTab);	}

		private void btnTradingTab_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnTradingTab);	}

		private void btnPrev2_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnPrev2);	}

		private void btnPrev2_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnPrev2);	}
		
		private void btnPrev3_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnPrev3);	}

		private void btnPrev3_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnPrev3);	}

		private void btnCargo_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnCargo);	}

		private void btnCargo_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnCargo);	}
		
		private void btnPrev4_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnPrev4);	}

		private void btnPrev4_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnPrev4);	}

		private void btnFinish_Enter(object sender, System.EventArgs e)
		{	btnActivate(true, btnFinish);	}

		private void btnFinish_Leave(object sender, System.EventArgs e)
		{	btnActivate(false, btnFinish);	}
		#endregion --- Highlight  ---		

		#region --- Custom Code ---
		/// <summary>
		/// A null Value returns and leaves the colour unchanged. Equals compares with the string
		/// "8", so it matches only when Value is that exact string; any other status tints
		/// cmbConSize light yellow.
		/// </summary>
		private void cmbContStatus_TextChanged(object sender, System.EventArgs e)
		{
			if(cmbContStatus.Value == null) return;
			if(!cmbContStatus.Value.Equals("8")) cmbConSize.Appearance.BackColor = Color.FromArgb(255,255,192);
			else cmbConSize.Appearance.BackColor = Color.White;
			
		}

		/// <summary>
		/// On entering the vessel combo, lists every missing header field in one message, then
		/// focuses the first missing one in the order job, declaration type, SCN. Only Job No is
		/// trimmed, so spaces alone count as filled for the other two.
		/// </summary>
		private void cmbVID_Enter(object sender, System.EventArgs e)
		{	
			StringBuilder sb = new StringBuilder();
			if(txtJobNo.Text.Trim().Equals("")) sb.Append("Job No \n");
			if(cmbDeclType.Text.Equals("")) sb.Append("Declaration Type \n");
			if(txtSCN.Text.Equals("")) sb.Append("SCN No \n");
			if(!sb.ToString().Equals(""))
				MessageBox.Show("Please key in following field(s) :\n\n" + sb.ToString(), "Information",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

			if(txtJobNo.Text.Trim().Equals(""))
				txtJobNo.Focus();
			else if(cmbDeclType.Text.Equals(""))
				cmbDeclType.Focus();
			else if(txtSCN.Text.Equals(""))
				txtSCN.Focus();
		}

		private void txtJobNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void txtSCN_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{	
		}

		private void cmbDeclType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Looks up the vessel by primary key. An unknown ID clears the ID and every field taken
		/// from it. The trimmed ID is used for the key and for the DispDesc filters.
		/// </summary>
		private void txtVesselID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// An empty ID is skipped entirely and the labels keep their previous values.
			if(!txtVesselID.Text.Trim().Equals(""))
			{
				DataRow vesselRow=null;
				object[] pk = new object[1];
				pk[0]=txtVesselID.Text.Trim();

				// Find uses VESSELID's one-column primary key with the trimmed ID.
				vesselRow=dsRef.Tables["VESSELID"].Rows.Find(pk);
				if(vesselRow!=null)
				{
					// Description, flag and nationality are read from the VSL_DESC, VSL_FLAG and
					// VSL_NAT columns of the same vessel row.
					lblVID.Text = clsStd.DispDesc(dsRef.Tables["VESSELID"], "VSL_ID='" + txtVesselID.Text.Trim() + "'", "VSL_DESC");
					cmbShipFlag.Text = clsStd.DispDesc(dsRef.Tables["VESSELID"], "VSL_ID='" + txtVesselID.Text.Trim() + "'", "VSL_FLAG");
					cmbNationality.Text = clsStd.DispDesc(dsRef.Tables["VESSELID"], "VSL_ID='" + txtVesselID.Text.Trim() + "'", "VSL_NAT");
				}
				else
				{
					MessageBox.Show("Invalid vessel id", "Information",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					// An unknown ID also clears txtNat and txtShip, which the second vessel
					// handler does not touch.
					txtVesselID.Text="";
					lblVID.Text="";
					cmbShipFlag.Text="";
					cmbNationality.Text="";
					txtNat.Text="";
					txtShip.Text="";
				}
			}
		
		}

		/// <summary>
		/// Same lookup as txtVesselID_Validating for the second vessel; an unknown ID clears its
		/// four related fields.
		/// </summary>
		private void txtVesselID2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!txtVesselID2.Text.Trim().Equals(""))
			{
				DataRow vesselRow=null;
				object[] pk = new object[1];
				pk[0]=txtVesselID2.Text.Trim();

				vesselRow=dsRef.Tables["VESSELID"].Rows.Find(pk);
				if(vesselRow!=null)
				{
					lblVID2.Text = clsStd.DispDesc(dsRef.Tables["VESSELID"], "VSL_ID='" + txtVesselID2.Text.Trim() + "'", "VSL_DESC");
					cmbShipFlag2.Text = clsStd.DispDesc(dsRef.Tables["VESSELID"], "VSL_ID='" + txtVesselID2.Text.Trim() + "'", "VSL_FLAG");
					cmbNationality2.Text = clsStd.DispDesc(dsRef.Tables["VESSELID"], "VSL_ID='" + txtVesselID2.Text.Trim() + "'", "VSL_NAT");
				}
				else
				{
					MessageBox.Show("Invalid vessel id", "Information",
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					txtVesselID2.Text="";
					lblVID2.Text="";
					cmbShipFlag2.Text="";
					cmbNationality2.Text="";
				}
			}
		}

		private void cmbPackType_TextChanged(object sender, System.EventArgs e)
		{
			UltraComboBox_Validated(cmbPackType, lblPackType, "Description");
		}

		/// <summary>
		/// Class "A" enables the vehicle controls. Any other class disables them and puts
		/// sCargoDesc1 back into txtCargoDesc1 if it reads "As Per Attachment".
		/// </summary>
		private void cmbCargoClass_TextChanged(object sender, System.EventArgs e)
		{
			UltraComboBox_Validated(cmbCargoClass, lblCargoClass, "Description");
			if(cmbCargoClass.Text.Equals("A"))
			{	EnableControlVehicle(true, true);
				grpCarButton.Enabled = true;
			}
			else
			{	EnableControlVehicle(false, false);
				grpCarButton.Enabled = false;
				if(txtCargoDesc1.Text == "As Per Attachment")
					txtCargoDesc1.Text = sCargoDesc1;
			}

			// Class "E" forces pack type "CN" and turns the mandatory cargo fields off; every
			// other class turns them on.
			if(cmbCargoClass.Text.Equals("E"))
			{	cmbPackType.Text = "CN";
				OnMandatoryCargoFields(false);
			}
			else
			{	OnMandatoryCargoFields(true);	}
		}

		private void cmbIMO_TextChanged(object sender, System.EventArgs e)
		{
			UltraComboBox_Validated(cmbIMO, lblIMOClass, "Description");
		}

		private void uTabTrading_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
		}
		#endregion --- Custom Code --- 
        #region -- Combo TextChanged
        private void cmbHSCode_TextChanged(object sender, System.EventArgs e)
        {
            if (cmbHSCode.ActiveRow != null)
            {
            }
            else
            {
            }

        }
        #endregion

		/// <summary>
		/// An unmatched code leaves the previous lblTrans text in place. e.Cancel is never set, so
		/// focus always moves on, and any exception from Select is only shown with its stack trace.
		/// </summary>
		private void txtTrans_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				DataRow[] drRet = dsRef.Tables["PORT"].Select("Code='" + txtTrans.Text.Trim() + "'");
				if (drRet.Length > 0)
				{
					lblTrans.Text = drRet[0]["Description"].ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}

		private void txtDisch_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				DataRow[] drRet = dsRef.Tables["PORT"].Select("Code='" + txtDisch.Text.Trim() + "'");
				if (drRet.Length > 0)
				{
					lblDisch.Text = drRet[0]["Description"].ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}

		/// <summary>
		/// Unlike the other port handlers, this one clears lblDest when no PORT row matches.
		/// </summary>
		private void txtDest_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				DataRow[] drRet = dsRef.Tables["PORT"].Select("Code='" + txtDest.Text.Trim() + "'");
				if (drRet.Length > 0)
				{
					lblDest.Text = drRet[0]["Description"].ToString();
				}
				else
					lblDest.Text = "";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}

		private void txtLoad_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				DataRow[] drRet = dsRef.Tables["PORT"].Select("Code='" + txtLoad.Text.Trim() + "'");
				if (drRet.Length > 0)
				{
					lblLoad.Text = drRet[0]["Description"].ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}

		private void txtDisch2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				DataRow[] drRet = dsRef.Tables["PORT"].Select("Code='" + txtDisch2.Text.Trim() + "'");
				if (drRet.Length > 0)
				{
					lblDisch2.Text = drRet[0]["Description"].ToString();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}
		/// <summary>
		/// bEnable true is nil mode: main tabs 3 and 4 are hidden, and tab 0 and gbNilManifest are
		/// shown. Tab 4 stays hidden whenever the cargo class is "E", so bEnable false with class
		/// "E" shows tab 3 but not tab 4. The MessageType "NIL" block runs whatever bEnable is: it
		/// fills txtSCN from SCNNo before calling GetSCNData, sets the OCBL to "NIL", locks it to
		/// match bEnable and hides four step buttons.
		/// </summary>
		private void SetControlNilEmanifest(bool bEnable)
		{
			checkBoxNilManifest.Checked = bEnable;
			uTabMain.Tabs[3].Visible =! bEnable;
			uTabMain.Tabs[3].Enabled =! bEnable;

			if (cmbCargoClass.Text != "E")
			{
				uTabMain.Tabs[4].Visible = !bEnable;
				uTabMain.Tabs[4].Enabled = !bEnable;
			}
			else
			{
				uTabMain.Tabs[4].Visible = false;
				uTabMain.Tabs[4].Enabled = false;
			}

			uTabMain.Tabs[0].Visible = bEnable;
			uTabMain.Tabs[0].Enabled = bEnable;
			gbNilManifest.Enabled = bEnable;
			gbNilManifest.Visible = bEnable;
			// The second trading tab and the origin controls are hidden in nil mode and shown
			// otherwise.
			uTabTrading.Tabs[1].Visible = !bEnable;
			cmbOrigin.Visible = !bEnable;
			lbOrigin.Visible = !bEnable;
			btnOrigin.Visible = !bEnable;
			if (MessageType == "NIL")
			{
				txtSCN.Text = SCNNo;
				txtOCBL.Text = "NIL";
				GetSCNData();

				txtOCBL.ReadOnly = bEnable;
				this.Text = "Nil Manifest Declaration";
				btnTradingPartnerTab.Visible = false;
				btnPrev2.Visible = false;
				btnTradingTab.Visible = false;
				btnShipmentTab.Visible = false;
			}
		}
	}
}
