/*
 * Lets a user tick ocean bill of lading jobs in a grid and stamp them, in one save, with a ship
 * call number (SCN), voyage, vessel, port operator, customs station and, under one API setting,
 * destination. On Load, OpenTables fills the job list and the reference tables, which then feed
 * the grid, the two combos and the lookup dialogs. The title and header come from SetFormLabel and
 * SetLabel, which Load reads. Find reloads the grid, optionally filtered by vessel and voyage.
 * Save writes each ticked row to SHIPMENT through the shared sql helper and refreshes that row in
 * the grid. It then re-checks the job's required fields and marks MASTER_JOB complete when all are
 * filled.
 */
using System;
using System.Drawing;
using System.Configuration;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ra.StandardUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using SolvoRio.StdLib.StdMethod;
using SolvoRio.StdValueList;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmAssignSCN : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSCN;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSCNNo;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugOBLList;
		private System.Windows.Forms.GroupBox gbButton;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVesselID;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVoyNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCustomStation;
		private System.Windows.Forms.Button btnPortOperator;
		private System.Windows.Forms.Button btnVesselID;
		private System.Windows.Forms.Label lblCustomStation;
		private System.Windows.Forms.Label lblPortOperator;
		private System.Windows.Forms.Label lblVesselID;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPort;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbCustomStation;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtShipFlag;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNationality;
		private CheckBox chkSelectAll;
		private CheckBox chkUserDefined;
		private GroupBox groupBox2;
		private UltraTextEditor txtVoyNoFilter;
		private System.Windows.Forms.Label label7;
		private Button btnVesselIDFilter;
		private UltraTextEditor txtVesselIDFilter;
		private System.Windows.Forms.Label label5;
		private Button btnFind;
		private UltraTextEditor txtDest;
		private Button btnDest;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblDest;

		/// <summary>
		/// Passes the connection to the sql helper, which runs OpenTables, the SHIPMENT and
		/// MASTER_JOB updates and the completeness check. Form1_Load calls OpenTables, so set this
		/// before the form is shown.
		/// </summary>
		public System.Data.SqlClient.SqlConnection SetSqlConnection
		{
			set
			{
				sql.SetConnection = value;
			}
		}

		/// <summary>
		/// Passes the connection to refsql, which fills the reference tables in dsRef during
		/// OpenTables.
		/// </summary>
		public System.Data.SqlClient.SqlConnection SetRefSqlConnection
		{
			set
			{
				refsql.SetConnection = value;
			}
		}

		/// <summary>
		/// Only stored here. Form1_Load copies it into the window title, so a value set after Load
		/// is not shown.
		/// </summary>
		public string SetFormLabel
		{
			set
			{
				_Formlabel = value;
			}
		}

		/// <summary>
		/// Only stored here. Form1_Load copies it into lblHeader, so a value set after Load is not
		/// shown.
		/// </summary>
		public string SetLabel
		{
			set
			{
				_label = value;
			}
		}

		/// <summary>
		/// Keeps its results in sql.dsUser. SCNLIST feeds the SCN lookup and check, TempOBLList is
		/// bound to the grid, and RELATEDTB and RELATEDTB1 serve the completeness check.
		/// </summary>
		public OBLSql sql = new OBLSql();
		public SolvoRio.eManifest.Sql.RefSql refsql = new SolvoRio.eManifest.Sql.RefSql();
		/// <summary>
		/// Reference tables filled by refsql. This form reads ALLVESSELID, CUSTSTATION, PORTOPR and
		/// PORT from it.
		/// </summary>
		public DataSet dsRef = new DataSet();
		public string _Formlabel = "";
		public string _label = "";
		/// <summary>
		/// Read once when the form is built. If the setting is absent this is null, which
		/// HideControls treats like any non-matching value and hides the destination controls.
		/// </summary>
		string sAPI = ConfigurationManager.AppSettings["API"];

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAssignSCN()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL or DataTable.Select
		/// literal, and turns null into an empty string. Example: AB'C becomes AB''C, which the
		/// query reads back as AB'C.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		
		/// <summary>
		/// Each load is attempted even when an earlier one fails. A failure only shows that
		/// helper's error message and does not stop the later loads.
		/// </summary>
		private void OpenTables()
		{
			bool blRetVal = sql.OpenSCNList("");
			if (!blRetVal) MessageBox.Show(sql.GetErrorMsg);

			// Same condition btnFind_Click uses when both filters are empty, so the first view
			// matches an unfiltered Find.
			blRetVal = sql.OpenTempOBLList("WHERE (b.SCN_No IS NULL OR b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Port_Operator IS NULL OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Port_Operator = '' OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Station IS NULL OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND  b.Station = ''");
			if (!blRetVal) MessageBox.Show(sql.GetErrorMsg);

			blRetVal = refsql.OpenCustomStation(dsRef);
			if (!blRetVal) MessageBox.Show(refsql.GetErrorMsg);

			blRetVal = refsql.OpenAllVesselID(dsRef);
			if (!blRetVal) MessageBox.Show(refsql.GetErrorMsg);

			blRetVal = refsql.OpenAllCustomStation(dsRef);
			if (!blRetVal) MessageBox.Show(refsql.GetErrorMsg);

			blRetVal = refsql.OpenPortOpr(dsRef);
			if (!blRetVal) MessageBox.Show(refsql.GetErrorMsg);

			blRetVal = refsql.OpenPort(dsRef);
			if (!blRetVal) MessageBox.Show(refsql.GetErrorMsg);
		}

		/* Use to load data to UltraGrid */
		private void LoadGrid()
		{
			// Binding raises ugOBLList_InitializeLayout, which adds the Select column and sets the
			// captions.
			ugOBLList.DataSource = sql.dsUser.Tables["TempOBLList"];
			ugOBLList.DataBind();
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			this.Text = _Formlabel;
			lblHeader.Text = _label;

			// Order matters: LoadGrid and LoadComboBox read tables that OpenTables fills.
			OpenTables();
			LoadGrid();
			LoadComboBox();

			SetUI();
			HideControls();

			// Set after LoadComboBox, so the combo already has its rows and
			// cmbCustomStation_TextChanged can fill lblCustomStation with the matching
			// description.
			cmbCustomStation.Text = "B10";
		}


		//---------------------- InitializeLayout --------------------------/
		private void ugOBLList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//Inserting Check Box For Mass Update
			if (!e.Layout.Bands[0].Columns.Exists("chkbox"))
			{
				// Inserted at index 0, and only when absent, because InitializeLayout can run
				// again on each rebind after Find. UpdateSelectedRow reads Cells[0] and relies on
				// this column staying first.
				e.Layout.Bands[0].Columns.Insert(0,"chkbox");
				e.Layout.Bands[0].Columns[0].DataType = System.Type.GetType("System.Boolean");
				e.Layout.Bands[0].Columns["chkbox"].Header.Caption = "Select";
				e.Layout.Bands[0].Columns["chkbox"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				// EditAndSelectText on this column overrides the grid-wide RowSelect click action,
				// so a click ticks the box rather than only selecting the row.
				e.Layout.Bands[0].Columns["chkbox"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			}

			//clear value lists of the grid
			ugOBLList.DisplayLayout.ValueLists.Clear();

			// Hidden from view but left in the bound table.
			e.Layout.Bands[0].Columns["Agent_Code"].Hidden = true;
			e.Layout.Bands[0].Columns["Send_Status"].Hidden = true;
			e.Layout.Bands[0].Columns["ETA"].Hidden = true;
			e.Layout.Bands[0].Columns["AmendStatus"].Hidden = true;
			e.Layout.Bands[0].Columns["AmendType"].Hidden = true;
			e.Layout.Bands[0].Columns["MessageType"].Hidden = true;

			e.Layout.Bands[0].Columns["Job_No"].Header.Caption = "Job No";
			e.Layout.Bands[0].Columns["Job_No"].Width = 100;

			e.Layout.Bands[0].Columns["Decl_Type"].Header.Caption = "Declaration Type";

			e.Layout.Bands[0].Columns["Vessel_Name"].Header.Caption = "Vessel Name";

			e.Layout.Bands[0].Columns["Ocean_BL"].Header.Caption = "Ocean BL";

			e.Layout.Bands[0].Columns["Create_Date"].Header.Caption = "Open Date";
			e.Layout.Bands[0].Columns["Create_Date"].Format = "dd/MM/yyyy";
			e.Layout.Bands[0].Columns["Create_Date"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			e.Layout.Bands[0].Columns["RES_TYPE"].Header.Caption = "Status";

			e.Layout.Bands[0].Columns["Complete"].Header.Caption = "Complete";
			// The Complete column shows the value list's text instead of the raw value and is
			// read-only.
			e.Layout.Bands[0].Columns["Complete"].ValueList = ValueListSetting.GetEManifestIsCompleteValueList();
			e.Layout.Bands[0].Columns["Complete"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["Complete"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			e.Layout.Bands[0].Columns["Voy_No"].Header.Caption = "Voyage No";

			e.Layout.Bands[0].Columns["Vessel_ID"].Header.Caption = "Vessel ID";

			e.Layout.Bands[0].Columns["Port_Operator"].Header.Caption = "Port Operator";

			e.Layout.Bands[0].Columns["Station"].Header.Caption = "Custom Station";
			
			e.Layout.Bands[0].Columns["SCN_No"].Header.Caption = "SCN No";

			e.Layout.Bands[0].Columns["dest_port"].Header.Caption = "Destination";

			// Hidden but kept. UpdateSelectedRow reads both descriptions as fallbacks and writes
			// dest_portdesc back after a save.
			e.Layout.Bands[0].Columns["dest_portdesc"].Hidden = true;
			e.Layout.Bands[0].Columns["StationDesc"].Hidden = true;

		}


		private void ResetColumns()
		{
			// Clears the entry fields after a fully successful save, so the next batch starts
			// blank.
			txtSCNNo.Text = "";
			txtVoyNo.Text = "";
			txtVesselID.Text = "";
			cmbPort.Text = "";
			cmbCustomStation.Text = "";
			txtNationality.Text = "";
			txtShipFlag.Text = "";
			lblVesselID.Text = "";
			txtDest.Text = "";
			lblDest.Text = "";
		}


		/// <summary>
		/// Applies the form's SCN, voyage, vessel, port operator, station and destination to every
		/// ticked row. Any of these fields left blank keeps that row's own current value, so rows
		/// can end up with different values. SCN is the exception and must not be blank.
		/// Nationality and ShipFlag follow the vessel: a row that keeps its vessel keeps them too.
		/// </summary>
		private void UpdateSelectedRow()
		{
			// blUpdated stays true unless some UPDATE fails or the SCN is blank. Together with
			// blSomethingSelected it gates the summary messages.
			bool blSomethingSelected = false;
			bool blUpdated = true;

			// Read once, before the loop, because the SCN and the form's nationality and flag are
			// the same for every ticked row.
			string SCNNo = txtSCNNo.Text.Trim();
			string Nationality = txtNationality.Text.Trim();
			string ShipFlag = txtShipFlag.Text.Trim();

			StringBuilder sb = new StringBuilder();
			// intUpdated counts rows written to SHIPMENT. intComplete and sb count the jobs then
			// marked complete.
			int intUpdated = 0;
			int intComplete = 0;
			// Declared outside the loop, so the summary message shows the values used for the last
			// ticked row.
			string sVoyNo = "";
			string sVesselId = "";
			string sPortOperator = "";
			string sCustomStation = "";
			string sVesselName = "";
			string sStationName = "";
			string sPortOpName = "";
			string sDest = "";
			string sDestDesc = "";

			//check for selected row
			foreach (UltraGridRow r in ugOBLList.Rows)
			{
				// A ticked row's unbound Boolean reads back as "True". The upper-case compare
				// accepts it whatever the casing.
				if (r.Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
				{
					blSomethingSelected = true;
					break;
				}
			}
			
			// When nothing is ticked, this message shows and the second loop finds no ticked row.
			// The final summary is skipped because blSomethingSelected is false.
			if (!blSomethingSelected)
			{
				MessageBox.Show("No Record(s) Selected!", "Update Record(s)", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtSCNNo.Focus();
			}

			foreach (UltraGridRow r in ugOBLList.Rows)
			{
				if (r.Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
				{
					// Reloaded from the form for every row, because the fallbacks below overwrite
					// these variables with the previous row's own values.
					sVoyNo = txtVoyNo.Text.Trim();
					sVesselId = txtVesselID.Text.Trim();
					sPortOperator = cmbPort.Text.Trim();
					sCustomStation = cmbCustomStation.Text.Trim();
					sVesselName = lblVesselID.Text.Trim();
					sStationName = lblCustomStation.Text.Trim();
					sDest = txtDest.Text.Trim();
					sDestDesc = lblDest.Text.Trim();

					string sJobNo = r.Cells["Job_No"].Value.ToString();
					string sr_VoyNo = r.Cells["Voy_No"].Value.ToString();
					string sr_VesselId = r.Cells["Vessel_ID"].Value.ToString();
					string sr_VesselName = r.Cells["Vessel_Name"].Value.ToString();
					string sr_PortOperator = r.Cells["Port_Operator"].Value.ToString();
					string sr_CustomStation = r.Cells["Station"].Value.ToString();
					string sr_sStationName = r.Cells["StationDesc"].Value.ToString();
					string sr_sDest = r.Cells["dest_port"].Value.ToString();
					string sr_sDestDesc = r.Cells["dest_portdesc"].Value.ToString();
					// By default, the form's nationality and flag are written as quoted literals.
					string sNatFlag = "Nationality = '" + SqlQuote(Nationality) + "', ShipFlag = '" + SqlQuote(ShipFlag) + "'";

					// A blank form field falls back to this row's current value. Example: Voyage
					// No is left blank and the row holds V1, so V1 is written back and the row
					// keeps it.
					if (sVoyNo.Equals("")) sVoyNo = sr_VoyNo;
					if (sPortOperator.Equals("")) sPortOperator = sr_PortOperator;
					if (sVesselId.Equals(""))
					{
						sVesselId = sr_VesselId;
						sVesselName = sr_VesselName;
						// Self-assignment leaves the stored nationality and flag unchanged when
						// the row keeps its own vessel.
						sNatFlag = "Nationality = Nationality, ShipFlag = ShipFlag";
					}
					if (sCustomStation.Equals(""))
					{
						sCustomStation = sr_CustomStation;
						sStationName = sr_sStationName;
					}
					if (sDest.Equals(""))
					{
						sDest = sr_sDest;
						sDestDesc = sr_sDestDesc;
					}

					// Checked inside the loop, so a blank SCN stops at the first ticked row before
					// any row is written. It returns without the summary.
					if (!SCNNo.Equals(""))
					{
						if (sql.ExecuteNonQuery("UPDATE SHIPMENT SET SCN_No = '" + SqlQuote(SCNNo) + "', Voy_No = '" + SqlQuote(sVoyNo) + "', Vessel_ID = '" + SqlQuote(sVesselId) + "', Vessel_Name = '" + SqlQuote(sVesselName) + "', Port_Operator = '" + SqlQuote(sPortOperator) + "', Station = '" + SqlQuote(sCustomStation) + "', StationDesc = '" + SqlQuote(sStationName) + "', " + sNatFlag + ", Dest_PortDesc = '" + SqlQuote(sDestDesc) + "', Dest_Port = '" + SqlQuote(sDest) + "' WHERE Job_No = '" + SqlQuote(sJobNo) + "'"))
						{
							// After a successful write, the row is unticked and its grid cells
							// take the written values, so a second Save does not write it again.
							r.Cells["chkbox"].Value = false;
							r.Cells["SCN_No"].Value = SCNNo;
							r.Cells["Voy_No"].Value = sVoyNo;
							r.Cells["Vessel_ID"].Value = sVesselId;
							r.Cells["Port_Operator"].Value = sPortOperator;
							r.Cells["Station"].Value = sCustomStation;
							r.Cells["dest_port"].Value = sDest;
							r.Cells["dest_portdesc"].Value = sDestDesc;
							intUpdated++;
						}
						else
						{
							// A failed row shows the helper's error and the loop goes on to the
							// next ticked row. The summary is then suppressed.
							blUpdated = false;
							MessageBox.Show(sql.GetErrorMsg);
						}
					}
					else
					{
						MessageBox.Show("SCN No. cannot be blank. Please enter the SCN No.", "Update Record(s)", MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtSCNNo.Focus();
						blUpdated = false;
						return;
					}

					//Update IsComplete
					if (IsMandatoryOBLEntriesCompleted(sJobNo) && sql.ExecuteNonQuery("UPDATE MASTER_JOB SET IsComplete = 1 WHERE Job_No = '" + SqlQuote(sJobNo) + "'"))
					{
						// Reached only when the job passed IsMandatoryOBLEntriesCompleted and the
						// MASTER_JOB update succeeded; && skips the update when the check fails.
						// The check itself runs for each ticked row, including one whose SHIPMENT
						// update failed.
						intComplete++;
						sb.Append(sJobNo + "\n");
					}
				}
			}

			// Both flags must hold. A failure anywhere, or an empty selection, skips the summary
			// and leaves the entry fields as typed.
			if (blUpdated && blSomethingSelected)
			{
				// The voyage, vessel, operator and station shown are those of the last ticked row.
				// They can differ from other rows when fields were left blank.
				MessageBox.Show("Record(s) Updated Successfully!" + "\n\nSCN No --> " + txtSCNNo.Text + "\nVoyage No --> " + sVoyNo + "\nVessel ID --> " + sVesselId +  "\nPort Operator --> " + sPortOperator + "\nCustom Station --> " + sCustomStation, "Update Record(s)", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
				ResetColumns();

				// sb holds one job number per completed job, so a non-empty builder means at least
				// one job was completed.
				if (sb.Length > 0)
				{
					MessageBox.Show(intUpdated + " record(s) successfully saved.\n" + intComplete.ToString() + " record(s) completed the OBL entries.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(intUpdated + " record(s) successfully saved.\n None of the updated record(s) complete the OBL entries.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}


		private void btnSCN_Click(object sender, System.EventArgs e)
		{
			LookUpFormSCN();
		}


		private void btnSave_Click(object sender, System.EventArgs e)
		{
			UpdateSelectedRow();
		}


		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void btnVesselID_Click(object sender, System.EventArgs e)
		{
			frmLookup dlg = new frmLookup();
			// sSelected follows the order of the column list given here, so index 2 is VSL_FLAG
			// and index 3 is VSL_NAT.
			dlg.FillList("Vessel ID", dsRef.Tables["ALLVESSELID"], "", "VSL_ID,VSL_DESC,VSL_FLAG,VSL_NAT", "Vessel ID,Description,Ship Flag,Nationality", "80,200,80,80", ",");
			dlg.ShowDialog();
			if (dlg.bSelect)
			{
				// Setting txtVesselID raises txtVesselID_TextChanged, which fills nationality and
				// flag from dsRef. The lines below then set them again from the chosen row.
				txtVesselID.Text = dlg.sSelected[0].Trim();
				lblVesselID.Text = dlg.sSelected[1].Trim();
				txtNationality.Text = dlg.sSelected[3].Trim();
				txtShipFlag.Text = dlg.sSelected[2].Trim();
			}
			dlg.Dispose();
		}


		private void btnCustomStation_Click(object sender, System.EventArgs e)
		{
			frmLookup dlg = new frmLookup();
			// Columns are CODE then DESCRIPTION, so index 0 fills the combo and index 1 its label.
			dlg.FillList("Customs Station", dsRef.Tables["CUSTSTATION"], "", "CODE,DESCRIPTION", "CODE,DESCRIPTION", "80,270", ",");
			dlg.ShowDialog();
			if (dlg.bSelect)
			{
				cmbCustomStation.Text = dlg.sSelected[0].Trim();
				lblCustomStation.Text = dlg.sSelected[1].Trim();
			}
			dlg.Dispose();
		}

		private void btnPortOperator_Click(object sender, System.EventArgs e)
		{
			frmLookup dlg = new frmLookup();
			// Port operator rows keep their description in Desc1, so index 1 fills
			// lblPortOperator.
			dlg.FillList("Port Operator", dsRef.Tables["PORTOPR"], "", "Code,Desc1", "CODE,DESCRIPTION", "80,270", ",");
			dlg.ShowDialog();
			if (dlg.bSelect)
			{
				cmbPort.Text = dlg.sSelected[0].Trim();
				lblPortOperator.Text = dlg.sSelected[1].Trim();
			}
			dlg.Dispose();
		}


		private void LookUpFormSCN()
		{
			frmLookup dlg = new frmLookup();
			// The indices below follow this column list: 0 SCN_NO, 3 VESSELID, 4 VESSELNAME, 5
			// VOYAGE_NO, 8 PORT_OPERATOR.
			dlg.FillList("Ship Call No", sql.dsUser.Tables["SCNLIST"], "", "SCN_NO,JOB_NO,MANIFEST,VESSELID,VESSELNAME,VOYAGE_NO,ETA,ETD,PORT_OPERATOR,PORT_OPERATORDESC", "SCN NO,Job No,Manifest,Vessel ID,Vessel Name,Voyage No,ETA,ETD,Port Operator,Port Operator Desc", "70,70,70,70,70,70,70,70,70,70", ",");
			dlg.ShowDialog();
			if (dlg.bSelect)
			{
				// Only the SCN, voyage, vessel and port operator are copied from the chosen SCN.
				// The customs station and destination are left as they are.
				txtSCNNo.Text = dlg.sSelected[0];
				txtVoyNo.Text = dlg.sSelected[5];
				txtVesselID.Text = dlg.sSelected[3];
				lblVesselID.Text = dlg.sSelected[4];
				cmbPort.Text = dlg.sSelected[8];
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Keeps a description label in step with a combo. With no active row, the combo text,
		/// value and label are cleared; otherwise the label shows the active row's cell named by
		/// RowCellName. A null label is allowed.
		/// </summary>
		private void UltraComboBox_Validated(UltraCombo cmb, System.Windows.Forms.Label lbl, string RowCellName)
		{
			UltraGridRow activeRow = cmb.ActiveRow;

			if (activeRow == null)
			{
				cmb.Text = "";
				cmb.Value = "";
				if (lbl != null)
					lbl.Text = "";
			}
			else
			{
				if (lbl != null)
					lbl.Text = activeRow.Cells[RowCellName].Value.ToString();
			}
		}

		#region "ComboBox"
		// Bind the combo boxes to the reference data
		private void LoadComboBox()
		{
			// Both combos display and store the CODE column. Their InitializeLayout handlers then
			// set the captions and widths.
			SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbPort, dsRef.Tables["PORTOPR"], "CODE", "CODE");
			SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbCustomStation, dsRef.Tables["CUSTSTATION"], "CODE", "CODE");
		}

		private void cmbPort_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The shared layout is copied first, so the captions and widths set below are not
			// overwritten by it.
			cmbPort.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Desc1"].Header.Caption = "Description";

			e.Layout.Bands[0].Columns["Code"].Width = 60;
			e.Layout.Bands[0].Columns["Desc1"].Width = 270;
		}

		private void cmbCustomStation_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbCustomStation.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			e.Layout.Bands[0].Columns["CODE"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["DESCRIPTION"].Header.Caption = "Description";

			e.Layout.Bands[0].Columns["CODE"].Width = 60;
			e.Layout.Bands[0].Columns["DESCRIPTION"].Width = 270;
		}
		#endregion

		private void cmbCustomStation_TextChanged(object sender, System.EventArgs e)
		{
			// Each text change refreshes lblCustomStation from the DESCRIPTION column of the
			// matching row.
			UltraComboBox_Validated(cmbCustomStation, lblCustomStation, "DESCRIPTION");
		}
	
		private void cmbPort_TextChanged(object sender, System.EventArgs e)
		{
			// Port operator descriptions live in Desc1, as the lookup's column list also shows.
			UltraComboBox_Validated(cmbPort, lblPortOperator, "Desc1");
		}

		private void txtSCNNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A blank SCN is accepted here; UpdateSelectedRow rejects it at save time. With User
			// Defined ticked, any typed SCN is kept without checking SCNLIST.
			if (!txtSCNNo.Text.Trim().Equals(""))
			{
				if (chkUserDefined.Checked) return;

				validateSCNNo();
			}
		}

		private void txtVesselID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!txtVesselID.Text.Trim().Equals(""))
			{
				string sVesselID = txtVesselID.Text.Trim();

				// Exact match against the loaded vessel list. An unknown ID clears the ID,
				// nationality, flag and description, so none of them reach a save.
				DataRow[] rows = dsRef.Tables["ALLVESSELID"].Select("VSL_ID = '" + SqlQuote(sVesselID) + "'");
				if (rows.Length == 0)
				{
					MessageBox.Show("Invalid Vessel ID", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtVesselID.Text = "";
					txtNationality.Text = "";
					txtShipFlag.Text = "";
					lblVesselID.Text = "";
				}
				else
				{
					DataRow row = rows[0];
					txtNationality.Text = row["VSL_NAT"].ToString();
					txtShipFlag.Text = row["VSL_FLAG"].ToString();
					lblVesselID.Text = row["VSL_DESC"].ToString();
				}
			}
			else
			{
				// A blank ID clears the vessel details, which makes UpdateSelectedRow keep each
				// row's own vessel.
				txtNationality.Text = "";
				txtShipFlag.Text = "";
				lblVesselID.Text = "";
			}
		}

		private void txtVesselIDFilter_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!txtVesselIDFilter.Text.Trim().Equals(""))
			{
				string sVesselID = txtVesselIDFilter.Text.Trim();

				// Only checks that the ID exists. The filter itself is built in btnFind_Click.
				DataRow[] rows = dsRef.Tables["ALLVESSELID"].Select("VSL_ID = '" + SqlQuote(sVesselID) + "'");
				if (rows.Length == 0)
				{
					MessageBox.Show("Invalid Vessel ID", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtVesselIDFilter.Text = "";
				}
			}
		}

		private void HideControls()
		{
			//Ship Flag and Nationality
			txtNationality.Visible = false;
			// Hidden but still used: their values feed the Nationality and ShipFlag written by
			// UpdateSelectedRow.
			txtShipFlag.Visible = false;

			//Destination Port
			if (sAPI != "MOL") 
			{
				// The destination label, field and button are shown only when the API setting
				// equals the value compared above. Otherwise txtDest stays blank, so every row
				// keeps its own destination on save.
				lblDescription.Visible = false;
				lblDest.Visible = false;
				txtDest.Visible = false;
				btnDest.Visible = false;
			}
		}

		/// <summary>
		/// Captions for the Save, Exit and Find buttons, which the designer leaves without text or image
		/// </summary>
		private void SetUI()
		{
			btnSave.Text = "Save";
			btnExit.Text = "Exit";
			btnFind.Text = "Find";
		}

		private void txtVesselID_TextChanged(object sender, System.EventArgs e)
		{
			// Runs on every keystroke, so nationality and flag track the typed ID and an unknown
			// ID empties them. The description label waits for Validating.
			string sVesselID = txtVesselID.Text.Trim();

			DataRow[] rows = dsRef.Tables["ALLVESSELID"].Select("VSL_ID = '" + SqlQuote(sVesselID) + "'");
			if (rows.Length != 0)
			{
				DataRow row = rows[0];
				txtNationality.Text = row["VSL_NAT"].ToString();
				txtShipFlag.Text = row["VSL_FLAG"].ToString();
			}
			else
			{
				txtNationality.Text = "";
				txtShipFlag.Text = "";
			}
		}

		private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			// Sets the Select cell of every row in the grid to match this box.
			if (chkSelectAll.Checked)
			{
				foreach (UltraGridRow r in ugOBLList.Rows)
				{
					r.Cells["chkbox"].Value = true;
				}
			}
			else
			{
				foreach (UltraGridRow r in ugOBLList.Rows)
				{
					r.Cells["chkbox"].Value = false;
				}
			}
		}

		private void chkUserDefined_CheckedChanged(object sender, EventArgs e)
		{
			// Unticking User Defined re-checks a typed SCN against SCNLIST, because it may have
			// been entered while checks were off.
			if (!chkUserDefined.Checked)
			{
				if (!txtSCNNo.Text.Trim().Equals(""))
				{
					validateSCNNo();
				}
			}
		}

		private void validateSCNNo()
		{
			string sSCNNo = txtSCNNo.Text.Trim();

			// SCNLIST is the table loaded by OpenTables. An SCN not found there is cleared and
			// focus returns to the field.
			DataRow[] rows = sql.dsUser.Tables["SCNLIST"].Select("SCN_NO = '" + SqlQuote(sSCNNo) + "'");
			if (rows.Length == 0)
			{
				MessageBox.Show("Invalid SCN No.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtSCNNo.Text = "";
				txtSCNNo.Focus();
			}
		}

		/// <summary>
		/// Returns true unless some required field is blank or the job's rows cannot be read. It
		/// checks the job's manifest rows in RELATEDTB and the party rows in RELATEDTB1. Party types
		/// other than 1, 2, 3, 6 and 9 are not checked.
		/// </summary>
		private bool IsMandatoryOBLEntriesCompleted(string JobNo)
		{
			// Starts true, so a job with no manifest rows and no party rows counts as complete.
			bool blReturn = true;

			// Clearing first means rows from a job checked earlier cannot be counted when the
			// tables are filled again.
			if (sql.dsUser.Tables.Contains("RELATEDTB")) sql.dsUser.Tables["RELATEDTB"].Clear();
			if (sql.dsUser.Tables.Contains("RELATEDTB1")) sql.dsUser.Tables["RELATEDTB1"].Clear();

			// Only this job's manifest rows marked M are checked. A failed read counts as
			// incomplete.
			if (sql.OpenRelatedTables("WHERE Job_No = '" + SqlQuote(JobNo) + "' AND Manifest = 'M'"))
			{
				foreach (DataRow row in sql.dsUser.Tables["RELATEDTB"].Rows)
				{
					// Null fields read back as an empty string through ToString, so they count as
					// blank just like empty text. Every manifest row is scanned even after a blank
					// is found.
					if (row["SCN_No"].ToString().Equals("")) blReturn = false;
					if (row["Decl_Type"].ToString().Equals("")) blReturn = false;
					if (row["Ocean_BL"].ToString().Equals("")) blReturn = false;
					if (row["Vessel_ID"].ToString().Equals("")) blReturn = false;
					if (row["Nationality"].ToString().Equals("")) blReturn = false;
					if (row["ShipFlag"].ToString().Equals("")) blReturn = false;
					if (row["Station"].ToString().Equals("")) blReturn = false;
					if (row["Voy_No"].ToString().Equals("")) blReturn = false;
					if (row["Origin"].ToString().Equals("")) blReturn = false;
					if (row["Port_Operator"].ToString().Equals("")) blReturn = false;
					if (row["Load_Port"].ToString().Equals("")) blReturn = false;
					if (row["Discharge_Port"].ToString().Equals("")) blReturn = false;
					if (row["CargoDesc"].ToString().Equals("")) blReturn = false;
				}

				DataRow[] sr = sql.dsUser.Tables["RELATEDTB1"].Select("");
				// The loop condition stops at the first party row with a blank required field. It
				// skips the loop entirely if a manifest field was already blank.
				for (int j = 0; j < sr.Length && blReturn; j++)
				{
						// Type is compared as text. Each listed type has its own set of required
						// columns, and every set includes Code and Name.
						if (sr[j]["Type"].ToString().Equals("1"))
						{
							if (sr[j]["Code"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Name"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address1"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address2"].ToString().Equals("")) blReturn = false;
						}
						else if (sr[j]["Type"].ToString().Equals("2"))
						{
							if (sr[j]["Code"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Name"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address1"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address2"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Roc_no"].ToString().Equals("")) blReturn = false;
							if (sr[j]["OrgType"].ToString().Equals("")) blReturn = false;
						}
						else if (sr[j]["Type"].ToString().Equals("3"))
						{
							if (sr[j]["Code"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Name"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address1"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address2"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address3"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Auth_no"].ToString().Equals("")) blReturn = false;
						}
						else if (sr[j]["Type"].ToString().Equals("6"))
						{
							if (sr[j]["Code"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Name"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address1"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address2"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Auth_no"].ToString().Equals("")) blReturn = false;
						}
						else if (sr[j]["Type"].ToString().Equals("9"))
						{
							if (sr[j]["Code"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Name"].ToString().Equals("")) blReturn = false;
							if (sr[j]["Address1"].ToString().Equals("")) blReturn = false;
						}
				}
			}
			else
				blReturn = false;

			return blReturn;
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			// Each filter adds a condition ending in AND; the trailing joiner is cut off below.
			StringBuilder sb = new StringBuilder();
			string sCondition = "";
			string sWhere = "";
			if (!txtVesselIDFilter.Text.Equals(""))
				sb.Append("b.Vessel_ID = '" + SqlQuote(txtVesselIDFilter.Text) + "' AND ");
			if (!txtVoyNoFilter.Text.Equals(""))
				sb.Append("b.Voy_No = '" + SqlQuote(txtVoyNoFilter.Text) + "' AND");

			sWhere = sb.ToString();
			if (!sWhere.Equals(""))
			{
				// Removes the last four characters, which drops the trailing joiner. Example: a
				// vessel filter alone gives "b.Vessel_ID = 'V1' AND ", which becomes "b.Vessel_ID
				// = 'V1' ". A voyage filter alone gives "b.Voy_No = 'X' AND", which becomes
				// "b.Voy_No = 'X'".
				sWhere = sWhere.Substring(0, sWhere.Length - 4);
				// The default condition is wrapped in parentheses, so the filters are ANDed with
				// the whole of it.
				sCondition = "WHERE ((b.SCN_No IS NULL OR b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Port_Operator IS NULL OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Port_Operator = '' OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Station IS NULL OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Station = '') AND " + sWhere;
			}
			else
				sCondition = "WHERE (b.SCN_No IS NULL OR b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Port_Operator IS NULL OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Port_Operator = '' OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Station IS NULL OR (b.SCN_No IS NULL) OR (b.SCN_No = '') OR (a.IsComplete <> 1) AND b.Station = ''";

			// On failure the grid keeps its current rows and no message is shown.
			bool blRetVal = sql.OpenTempOBLList(sCondition);
			if (blRetVal)
			{
				//Load Grid
				ugOBLList.DataSource = sql.dsUser.Tables["TempOBLList"];
				ugOBLList.DataBind();
			}
		}

		private void btnVesselIDFilter_Click(object sender, EventArgs e)
		{
			frmLookup dlg = new frmLookup();
			dlg.FillList("Vessel ID", dsRef.Tables["ALLVESSELID"], "", "VSL_ID,VSL_DESC,VSL_FLAG,VSL_NAT", "Vessel ID,Description,Ship Flag,Nationality", "80,200,80,80", ",");
			dlg.ShowDialog();
			if (dlg.bSelect)
			{
				// Only the ID is copied; the filter does not use nationality or flag.
				txtVesselIDFilter.Text = dlg.sSelected[0].Trim();
			}
			dlg.Dispose();
		}

		private void btnDest_Click(object sender, EventArgs e)
		{
			LookUpForm();
		}

		private void LookUpForm()
		{
			frmLookup dlg = new frmLookup();
			// Columns are Code then Description, so index 0 is the port code and index 1 its
			// description.
			dlg.FillList("Destination Port", dsRef.Tables["PORT"], "", "Code,Description", "Code,Description", "80,270", ",");
			dlg.ShowDialog();
			if (dlg.bSelect)
			{
				lblDest.Text = dlg.sSelected[1];
				txtDest.Text = dlg.sSelected[0];
			}
			dlg.Dispose();
		}

		private void txtDest_Validating(object sender, EventArgs e)
		{
			if (!txtDest.Text.Trim().Equals(""))
			{
				string sDest = txtDest.Text.Trim();

				// The code must match a PORT row exactly. The description label is then filled
				// from that row.
				DataRow[] rows = dsRef.Tables["PORT"].Select("Code='" + SqlQuote(sDest) + "'");
				if (rows.Length == 0)
				{
					MessageBox.Show("Invalid Destinantion Code", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtDest.Text = "";
					lblDest.Text = "";
				}
				else
				{
					lblDest.Text = rows[0]["Description"].ToString();
				}
			}
			else
			{
				lblDest.Text = "";
			}
		}

		#region "Dispose"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false when called from the finalizer, and then only the base cleanup
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region "Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignSCN));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.lblHeader = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDest = new System.Windows.Forms.Label();
			this.txtDest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnDest = new System.Windows.Forms.Button();
			this.lblDescription = new System.Windows.Forms.Label();
			this.chkUserDefined = new CheckBox();
			this.chkSelectAll = new System.Windows.Forms.CheckBox();
			this.txtShipFlag = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtNationality = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmbCustomStation = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cmbPort = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.lblCustomStation = new System.Windows.Forms.Label();
			this.lblPortOperator = new System.Windows.Forms.Label();
			this.lblVesselID = new System.Windows.Forms.Label();
			this.btnCustomStation = new System.Windows.Forms.Button();
			this.btnPortOperator = new System.Windows.Forms.Button();
			this.btnVesselID = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtVesselID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.txtVoyNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSCN = new System.Windows.Forms.Button();
			this.txtSCNNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.ugOBLList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbButton = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnFind = new System.Windows.Forms.Button();
			this.txtVoyNoFilter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label7 = new System.Windows.Forms.Label();
			this.btnVesselIDFilter = new System.Windows.Forms.Button();
			this.txtVesselIDFilter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShipFlag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNationality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCustomStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).BeginInit();
			this.gbButton.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNoFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselIDFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblHeader.ForeColor = System.Drawing.Color.Transparent;
			this.lblHeader.Location = new System.Drawing.Point(0, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(825, 31);
			this.lblHeader.TabIndex = 268;
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.lblDest);
			this.groupBox1.Controls.Add(this.txtDest);
			this.groupBox1.Controls.Add(this.btnDest);
			this.groupBox1.Controls.Add(this.lblDescription);
			this.groupBox1.Controls.Add(this.chkUserDefined);
			this.groupBox1.Controls.Add(this.chkSelectAll);
			this.groupBox1.Controls.Add(this.txtShipFlag);
			this.groupBox1.Controls.Add(this.txtNationality);
			this.groupBox1.Controls.Add(this.cmbCustomStation);
			this.groupBox1.Controls.Add(this.cmbPort);
			this.groupBox1.Controls.Add(this.lblCustomStation);
			this.groupBox1.Controls.Add(this.lblPortOperator);
			this.groupBox1.Controls.Add(this.lblVesselID);
			this.groupBox1.Controls.Add(this.btnCustomStation);
			this.groupBox1.Controls.Add(this.btnPortOperator);
			this.groupBox1.Controls.Add(this.btnVesselID);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtVesselID);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtVoyNo);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnSCN);
			this.groupBox1.Controls.Add(this.txtSCNNo);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Location = new System.Drawing.Point(7, 103);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(809, 155);
			this.groupBox1.TabIndex = 269;
			this.groupBox1.TabStop = false;
			// 
			// lblDest
			// 
			this.lblDest.BackColor = System.Drawing.SystemColors.Control;
			this.lblDest.Location = new System.Drawing.Point(242, 128);
			this.lblDest.Name = "lblDest";
			this.lblDest.Size = new System.Drawing.Size(194, 20);
			this.lblDest.TabIndex = 330;
			this.lblDest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDest
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			this.txtDest.Appearance = appearance7;
			this.txtDest.AutoSize = true;
			this.txtDest.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDest.Location = new System.Drawing.Point(125, 127);
			this.txtDest.MaxLength = 5;
			this.txtDest.Name = "txtDest";
			this.txtDest.Size = new System.Drawing.Size(85, 21);
			this.txtDest.TabIndex = 327;
			this.txtDest.Validating += new System.ComponentModel.CancelEventHandler(this.txtDest_Validating);
			// 
			// btnDest
			// 
			this.btnDest.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDest.Image = ((System.Drawing.Image)(resources.GetObject("btnDest.Image")));
			this.btnDest.Location = new System.Drawing.Point(216, 128);
			this.btnDest.Name = "btnDest";
			this.btnDest.Size = new System.Drawing.Size(20, 20);
			this.btnDest.TabIndex = 328;
			this.btnDest.UseVisualStyleBackColor = false;
			this.btnDest.Click += new System.EventHandler(this.btnDest_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(30, 127);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(78, 20);
			this.lblDescription.TabIndex = 329;
			this.lblDescription.Text = "Destination";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkUserDefined
			// 
			this.chkUserDefined.AutoSize = true;
			this.chkUserDefined.Location = new System.Drawing.Point(242, 19);
			this.chkUserDefined.Name = "chkUserDefined";
			this.chkUserDefined.Size = new System.Drawing.Size(88, 17);
			this.chkUserDefined.TabIndex = 326;
			this.chkUserDefined.Text = "User Defined";
			this.chkUserDefined.UseVisualStyleBackColor = true;
			this.chkUserDefined.CheckedChanged += new System.EventHandler(this.chkUserDefined_CheckedChanged);
			// 
			// chkSelectAll
			// 
			this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkSelectAll.AutoSize = true;
			this.chkSelectAll.Location = new System.Drawing.Point(644, 101);
			this.chkSelectAll.Name = "chkSelectAll";
			this.chkSelectAll.Size = new System.Drawing.Size(70, 17);
			this.chkSelectAll.TabIndex = 303;
			this.chkSelectAll.Text = "Select All";
			this.chkSelectAll.UseVisualStyleBackColor = true;
			this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
			// 
			// txtShipFlag
			// 
			this.txtShipFlag.AutoSize = true;
			this.txtShipFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtShipFlag.Location = new System.Drawing.Point(38, 15);
			this.txtShipFlag.MaxLength = 6;
			this.txtShipFlag.Name = "txtShipFlag";
			this.txtShipFlag.Size = new System.Drawing.Size(22, 21);
			this.txtShipFlag.TabIndex = 302;
			// 
			// txtNationality
			// 
			this.txtNationality.AutoSize = true;
			this.txtNationality.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNationality.Location = new System.Drawing.Point(9, 15);
			this.txtNationality.MaxLength = 6;
			this.txtNationality.Name = "txtNationality";
			this.txtNationality.Size = new System.Drawing.Size(23, 21);
			this.txtNationality.TabIndex = 301;
			// 
			// cmbCustomStation
			// 
			this.cmbCustomStation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbCustomStation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbCustomStation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbCustomStation.DisplayMember = "";
			this.cmbCustomStation.Location = new System.Drawing.Point(125, 97);
			this.cmbCustomStation.MaxLength = 6;
			this.cmbCustomStation.Name = "cmbCustomStation";
			this.cmbCustomStation.Size = new System.Drawing.Size(85, 21);
			this.cmbCustomStation.TabIndex = 300;
			this.cmbCustomStation.ValueMember = "";
			this.cmbCustomStation.TextChanged += new System.EventHandler(this.cmbCustomStation_TextChanged);
			this.cmbCustomStation.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbCustomStation_InitializeLayout);
			// 
			// cmbPort
			// 
			this.cmbPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbPort.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbPort.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbPort.DisplayMember = "";
			this.cmbPort.Location = new System.Drawing.Point(125, 70);
			this.cmbPort.MaxLength = 6;
			this.cmbPort.Name = "cmbPort";
			this.cmbPort.Size = new System.Drawing.Size(85, 21);
			this.cmbPort.TabIndex = 299;
			this.cmbPort.ValueMember = "";
			this.cmbPort.TextChanged += new System.EventHandler(this.cmbPort_TextChanged);
			this.cmbPort.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbPort_InitializeLayout);
			// 
			// lblCustomStation
			// 
			this.lblCustomStation.BackColor = System.Drawing.SystemColors.Control;
			this.lblCustomStation.Location = new System.Drawing.Point(251, 96);
			this.lblCustomStation.Name = "lblCustomStation";
			this.lblCustomStation.Size = new System.Drawing.Size(305, 20);
			this.lblCustomStation.TabIndex = 297;
			this.lblCustomStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPortOperator
			// 
			this.lblPortOperator.BackColor = System.Drawing.SystemColors.Control;
			this.lblPortOperator.Location = new System.Drawing.Point(251, 70);
			this.lblPortOperator.Name = "lblPortOperator";
			this.lblPortOperator.Size = new System.Drawing.Size(305, 20);
			this.lblPortOperator.TabIndex = 296;
			this.lblPortOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVesselID
			// 
			this.lblVesselID.BackColor = System.Drawing.SystemColors.Control;
			this.lblVesselID.Location = new System.Drawing.Point(251, 43);
			this.lblVesselID.Name = "lblVesselID";
			this.lblVesselID.Size = new System.Drawing.Size(305, 20);
			this.lblVesselID.TabIndex = 295;
			this.lblVesselID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCustomStation
			// 
			this.btnCustomStation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCustomStation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCustomStation.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomStation.Image")));
			this.btnCustomStation.Location = new System.Drawing.Point(216, 97);
			this.btnCustomStation.Name = "btnCustomStation";
			this.btnCustomStation.Size = new System.Drawing.Size(20, 20);
			this.btnCustomStation.TabIndex = 108;
			this.btnCustomStation.UseVisualStyleBackColor = false;
			this.btnCustomStation.Click += new System.EventHandler(this.btnCustomStation_Click);
			// 
			// btnPortOperator
			// 
			this.btnPortOperator.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPortOperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPortOperator.Image = ((System.Drawing.Image)(resources.GetObject("btnPortOperator.Image")));
			this.btnPortOperator.Location = new System.Drawing.Point(216, 71);
			this.btnPortOperator.Name = "btnPortOperator";
			this.btnPortOperator.Size = new System.Drawing.Size(20, 20);
			this.btnPortOperator.TabIndex = 107;
			this.btnPortOperator.UseVisualStyleBackColor = false;
			this.btnPortOperator.Click += new System.EventHandler(this.btnPortOperator_Click);
			// 
			// btnVesselID
			// 
			this.btnVesselID.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnVesselID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnVesselID.Image = ((System.Drawing.Image)(resources.GetObject("btnVesselID.Image")));
			this.btnVesselID.Location = new System.Drawing.Point(216, 44);
			this.btnVesselID.Name = "btnVesselID";
			this.btnVesselID.Size = new System.Drawing.Size(20, 20);
			this.btnVesselID.TabIndex = 106;
			this.btnVesselID.UseVisualStyleBackColor = false;
			this.btnVesselID.Click += new System.EventHandler(this.btnVesselID_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(17, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(91, 20);
			this.label4.TabIndex = 105;
			this.label4.Text = "Custom Station";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(17, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 20);
			this.label3.TabIndex = 103;
			this.label3.Text = "Port Operator";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVesselID
			// 
			this.txtVesselID.AutoSize = true;
			this.txtVesselID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVesselID.Location = new System.Drawing.Point(125, 43);
			this.txtVesselID.MaxLength = 9;
			this.txtVesselID.Name = "txtVesselID";
			this.txtVesselID.Size = new System.Drawing.Size(85, 21);
			this.txtVesselID.TabIndex = 100;
			this.txtVesselID.Validating += new System.ComponentModel.CancelEventHandler(this.txtVesselID_Validating);
			this.txtVesselID.TextChanged += new System.EventHandler(this.txtVesselID_TextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(17, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 20);
			this.label2.TabIndex = 101;
			this.label2.Text = "Vessel ID";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVoyNo
			// 
			this.txtVoyNo.AutoSize = true;
			this.txtVoyNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVoyNo.Location = new System.Drawing.Point(460, 15);
			this.txtVoyNo.MaxLength = 17;
			this.txtVoyNo.Name = "txtVoyNo";
			this.txtVoyNo.Size = new System.Drawing.Size(160, 21);
			this.txtVoyNo.TabIndex = 98;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(352, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 20);
			this.label1.TabIndex = 99;
			this.label1.Text = "Voyage No";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSCN
			// 
			this.btnSCN.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSCN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSCN.Image = ((System.Drawing.Image)(resources.GetObject("btnSCN.Image")));
			this.btnSCN.Location = new System.Drawing.Point(216, 16);
			this.btnSCN.Name = "btnSCN";
			this.btnSCN.Size = new System.Drawing.Size(20, 20);
			this.btnSCN.TabIndex = 7;
			this.btnSCN.UseVisualStyleBackColor = false;
			this.btnSCN.Click += new System.EventHandler(this.btnSCN_Click);
			// 
			// txtSCNNo
			// 
			this.txtSCNNo.AutoSize = true;
			this.txtSCNNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSCNNo.Location = new System.Drawing.Point(125, 16);
			this.txtSCNNo.MaxLength = 6;
			this.txtSCNNo.Name = "txtSCNNo";
			this.txtSCNNo.Size = new System.Drawing.Size(85, 21);
			this.txtSCNNo.TabIndex = 6;
			this.txtSCNNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSCNNo_Validating);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(17, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(91, 20);
			this.label6.TabIndex = 97;
			this.label6.Text = "SCN No";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ugOBLList
			// 
			this.ugOBLList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ugOBLList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ugOBLList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugOBLList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugOBLList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ugOBLList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.ugOBLList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.ugOBLList.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
			this.ugOBLList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ugOBLList.DisplayLayout.Override.RowAlternateAppearance = appearance1;
			appearance2.BackColor = System.Drawing.Color.White;
			this.ugOBLList.DisplayLayout.Override.RowAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.LightGreen;
			this.ugOBLList.DisplayLayout.Override.RowPreviewAppearance = appearance3;
			this.ugOBLList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugOBLList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
			this.ugOBLList.Location = new System.Drawing.Point(7, 264);
			this.ugOBLList.Name = "ugOBLList";
			this.ugOBLList.Size = new System.Drawing.Size(714, 249);
			this.ugOBLList.TabIndex = 270;
			this.ugOBLList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugOBLList_InitializeLayout);
			// 
			// gbButton
			// 
			this.gbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbButton.Controls.Add(this.btnSave);
			this.gbButton.Controls.Add(this.btnExit);
			this.gbButton.Location = new System.Drawing.Point(736, 230);
			this.gbButton.Name = "gbButton";
			this.gbButton.Size = new System.Drawing.Size(80, 114);
			this.gbButton.TabIndex = 271;
			this.gbButton.TabStop = false;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(16, 19);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(48, 33);
			this.btnSave.TabIndex = 4;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(16, 65);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(48, 33);
			this.btnExit.TabIndex = 8;
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnFind);
			this.groupBox2.Controls.Add(this.txtVoyNoFilter);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.btnVesselIDFilter);
			this.groupBox2.Controls.Add(this.txtVesselIDFilter);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(7, 36);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(809, 61);
			this.groupBox2.TabIndex = 272;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Filter Options";
			// 
			// btnFind
			// 
			this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnFind.BackColor = System.Drawing.Color.Transparent;
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.Location = new System.Drawing.Point(745, 13);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(48, 35);
			this.btnFind.TabIndex = 112;
			this.btnFind.UseVisualStyleBackColor = false;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// txtVoyNoFilter
			// 
			this.txtVoyNoFilter.AutoSize = true;
			this.txtVoyNoFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVoyNoFilter.Location = new System.Drawing.Point(460, 20);
			this.txtVoyNoFilter.MaxLength = 17;
			this.txtVoyNoFilter.Name = "txtVoyNoFilter";
			this.txtVoyNoFilter.Size = new System.Drawing.Size(160, 21);
			this.txtVoyNoFilter.TabIndex = 110;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(345, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(91, 20);
			this.label7.TabIndex = 111;
			this.label7.Text = "Voyage No";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnVesselIDFilter
			// 
			this.btnVesselIDFilter.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnVesselIDFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnVesselIDFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnVesselIDFilter.Image")));
			this.btnVesselIDFilter.Location = new System.Drawing.Point(216, 20);
			this.btnVesselIDFilter.Name = "btnVesselIDFilter";
			this.btnVesselIDFilter.Size = new System.Drawing.Size(20, 20);
			this.btnVesselIDFilter.TabIndex = 109;
			this.btnVesselIDFilter.UseVisualStyleBackColor = false;
			this.btnVesselIDFilter.Click += new System.EventHandler(this.btnVesselIDFilter_Click);
			// 
			// txtVesselIDFilter
			// 
			this.txtVesselIDFilter.AutoSize = true;
			this.txtVesselIDFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVesselIDFilter.Location = new System.Drawing.Point(125, 19);
			this.txtVesselIDFilter.MaxLength = 9;
			this.txtVesselIDFilter.Name = "txtVesselIDFilter";
			this.txtVesselIDFilter.Size = new System.Drawing.Size(85, 21);
			this.txtVesselIDFilter.TabIndex = 107;
			this.txtVesselIDFilter.Validating += new System.ComponentModel.CancelEventHandler(this.txtVesselIDFilter_Validating);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(17, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(91, 20);
			this.label5.TabIndex = 108;
			this.label5.Text = "Vessel ID";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmAssignSCN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(825, 519);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gbButton);
			this.Controls.Add(this.ugOBLList);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblHeader);
			this.Name = "frmAssignSCN";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtShipFlag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNationality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCustomStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).EndInit();
			this.gbButton.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNoFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselIDFilter)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
