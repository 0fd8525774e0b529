/*
 * A maintenance screen for ship-call (SCN) records. On load it fills dsRef with port operator,
 * vessel, port, customs station and country tables through refsql. It binds the SCN table in
 * sql.dsUser to the grid and loads SCNMaintenance, which holds each record's station, dates,
 * nationality, flag and ports. New and Edit unlock the editors and lock the grid until Save or
 * Cancel, and bNew and bEdit tell SaveRecord which path to take. A save writes the SCN row through
 * adVAN_SCN, then the extra details through UpdateSCN, then reloads SCNMaintenance.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmMaintainSCN2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.GroupBox gbSCN;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVesselID;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtVoyNo;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSCNNo;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugOBLList;
		private System.Windows.Forms.GroupBox gbButton;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnPortOperator;
		private System.Windows.Forms.Button btnVesselID;
		private System.Windows.Forms.Label lblPortOperator;
		private System.Windows.Forms.Label lblVesselID;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPort;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbCustStation;
		private System.Windows.Forms.Button btnLookStation;
		private System.Windows.Forms.Label label8;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ETA;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblCustStation;
		private System.Windows.Forms.Label lblNat;
		private System.Windows.Forms.Label lblShip;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbShipFlag;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbNationality;
		private System.Windows.Forms.Button btnNat;
		private System.Windows.Forms.Button btnShip;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox gbPort;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTrans;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisch;
		private System.Windows.Forms.Label lblTrans;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDest;
		private System.Windows.Forms.Label lblDest;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoad;
		private System.Windows.Forms.Label lblDisch;
		private System.Windows.Forms.Label lblLoad;
		private System.Windows.Forms.Button btnTrans;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnDisch;
		private System.Windows.Forms.Button btnDest;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblUploading;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.GroupBox gbVessel;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabMain;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl uTabPage2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblStdTone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblBeamTone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblDispTone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblDWTTone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblLOATone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblNRTTone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor lblGRTTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uCapacityTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uStdTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uBeamTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uDispTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uDWTTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uLOATone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uNRTTone;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uGRTTone;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label42;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lblCapacityTone;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ETD;
		private System.Windows.Forms.Label lblETD;

		/// <summary>
		/// These setters hand the caller's connections to the two SQL objects. They must be used
		/// before the form loads, because Load opens tables through both.
		/// </summary>
		public System.Data.SqlClient.SqlConnection SetSqlConnection				{set {sql.SetConnection = value;}}
		public System.Data.SqlClient.SqlConnection SetRefSqlConnection			    {set {refsql.SetConnection = value;}}
		/// <summary>
		/// Stored here and applied in Load, to the window caption and the header label.
		/// </summary>
		public string SetFormLabel				{ set { _Formlabel = value; } }
		public string SetLabel				{ set { _label = value; } }

		public OBLSql sql = new OBLSql();
        public Sql.RefSql refsql = new Sql.RefSql();
		/// <summary>
		/// Holds the reference tables that the combos, lookups, vessel details and port
		/// descriptions read.
		/// </summary>
		public DataSet dsRef = new DataSet();
		public string _Formlabel = "";
		public string _label = "";

		/// <summary>
		/// At most one of these is true: New sets bNew, Edit sets bEdit, and Save or Cancel clears
		/// both, which returns the form to browse mode.
		/// </summary>
		private bool bNew = false;
		private bool bEdit = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region "Constructor"

		public frmMaintainSCN2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			EnableControls();
			// ResetColumns clears only the SCN number, vessel, voyage and operator fields.
			// Station, dates, nationality, flag and ports keep the values last shown, and a new
			// record is saved with them as they stand.
			ResetColumns();
			bNew = true;
			bEdit = false;
			btnNew.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			btnCancel.Enabled = true;
			btnSave.Enabled = true;
			// The grid stays locked while editing, because the edit path of SaveRecord finds its
			// row through the grid's active row.
			ugOBLList.Enabled = false;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (ugOBLList.ActiveRow == null)
			{
				MessageBox.Show("No Record Selected!","Edit Record",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// the editors show the record being edited, also after a save or cancel cleared them
			LoadSelectedRecord();
			EnableControls();
			bNew = false;
			bEdit = true;
			btnNew.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			btnCancel.Enabled = true;
			btnSave.Enabled = true;
			ugOBLList.Enabled = false;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (ugOBLList.ActiveRow != null)
				{
					if(MessageBox.Show("Do you want to delete this record?","eManifest Enterprise",
						MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{
						if(DelRecord())
						{
                            // The false argument skips the grid's own delete prompt, since the
                            // user has already confirmed. LoadGrid then reloads the table from the
                            // database.
                            ugOBLList.DeleteSelectedRows(false);
							LoadGrid();
							ResetColumns();
							MessageBox.Show("Record has been deleted successfully!","Delete Record",MessageBoxButtons.OK,MessageBoxIcon.Information);	
						}
						else
						{
							MessageBox.Show("Error deleting the record!","Delete Record",MessageBoxButtons.OK,MessageBoxIcon.Error);
                            MessageBox.Show(sql.GetErrorMsg);
						}
					}
				}
                else MessageBox.Show("No Record Selected!","Delete Record",MessageBoxButtons.OK,MessageBoxIcon.Warning);	
			}
			catch(Exception ex)
			{
				// Any exception in the delete path is reported with its stack trace, and the form
				// stays usable.
				MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Prepares the adapter with SetVAN_SCNCmd, marks the SCN row with the active grid row's
		/// JOB_NO as deleted, and sends the change through adVAN_SCN. If no row matches, nothing is
		/// sent and the result is false. Only the SCN row is removed here; SCNMaintenance is not
		/// touched.
		/// </summary>
		private bool DelRecord()
		{
			bool success=false;

			sql.SetVAN_SCNCmd();
			DataRow[] dr = sql.dsUser.Tables["SCN"].Select("JOB_NO = '" + ugOBLList.ActiveRow.Cells["JOB_NO"].Value.ToString() + "'");

			if (dr.Length > 0)
			{
				// Delete only marks the row; UpdateTable is what sends the delete to the database.
				dr[0].Delete();
				success = sql.UpdateTable("SCN",ref sql.adVAN_SCN,ref  sql.dsUser);
			}
			
			return success;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ResetColumns();
			DisableControls();
			if (bNew==true)
			{
				ResetColumns();
				bNew = false;
			}
			else if (bEdit==true)
			{
				bEdit = false;
			}
			btnNew.Enabled = true;
			btnEdit.Enabled = true;
			btnDelete.Enabled = true;
			btnCancel.Enabled = false;
			btnSave.Enabled = false;
			ugOBLList.Enabled = true;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// On failure the editors and the New or Edit mode stay as they were, so the user can
			// correct the input and save again.
			if (SaveRecord())
			{
				ResetColumns();
				DisableControls();
				bNew = false;
				bEdit = false;
				btnNew.Enabled = true;
				btnEdit.Enabled = true;
				btnDelete.Enabled = true;
				btnCancel.Enabled = false;
				btnSave.Enabled = false;
				ugOBLList.Enabled = true;
				MessageBox.Show("Record has been updated successfully!","Update Record",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
				MessageBox.Show("Error updating the record!","Update Record",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}

        /// <summary>
        /// Returns false and shows a message at the first step that fails. The steps run in order:
        /// the SCN row (new or edited), then UpdateSCN with the tab fields, then a reload of
        /// SCNMaintenance so that LoadSCNInfo sees the saved details.
        /// </summary>
        private bool SaveRecord()
        {
            DataRow dr = null;
            DataRow[] drArr = null;
            bool success = true;

            //Get the system id from confuiguration
            String sSystemID = System.Configuration.ConfigurationSettings.AppSettings["SystemID"];
            // AppSettings returns null for a missing key, and in that case the fixed default below
            // is used.
            if (sSystemID == null)
                sSystemID = "EME";

            sql.SetVAN_SCNCmd();
            if (bNew)
            {
                // A row from NewRow is not in the table until Rows.Add, so the early returns below
                // leave the SCN table unchanged.
                dr = sql.dsUser.Tables["SCN"].NewRow();

                //Check if SCN No. is empty
                if (this.txtSCNNo.Text.Equals(""))
                {
                    MessageBox.Show("SCN No. is not allowed to be emptied !", "Save Record", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                dr["SYSTEM_ID"] = sSystemID;
                // The counter is advanced when this number is drawn, before the row below is
                // saved. An empty result means drawing failed and the message has already been
                // shown.
                dr["JOB_NO"] = GetSCN_JobNo_FrRunningNo();
                if (dr["JOB_NO"].Equals(""))
                    return false;
                dr["SCN_NO"] = this.txtSCNNo.Text.Trim();
                
                dr["VesselID"] = this.txtVesselID.Text.Trim();
                dr["VesselName"] = this.lblVesselID.Text.Trim();
                dr["Voyage_No"] = this.txtVoyNo.Text.Trim();
                dr["Port_Operator"] = this.cmbPort.Text.Trim();
                dr["Port_OperatorDesc"] = this.lblPortOperator.Text.Trim();
                dr["LAST_UPDATE"] = System.DateTime.Today;

                sql.dsUser.Tables["SCN"].Rows.Add(dr);

                success = sql.UpdateTable("SCN", ref sql.adVAN_SCN, ref sql.dsUser);
                if (!success)
                {
                    MessageBox.Show(sql.GetErrorMsg);
                    return false;
                }
            }
            // The edit path finds its row by the active grid row's JOB_NO and never changes JOB_NO
            // itself.
            if (bEdit)
            {
                drArr = sql.dsUser.Tables["SCN"].Select("JOB_NO = '" + ugOBLList.ActiveRow.Cells["JOB_NO"].Value.ToString().Trim() + "'");
                // Assumes the row is still in the SCN table; with no match, drArr[0] would throw.
                dr = drArr[0];

                dr["SYSTEM_ID"] = sSystemID;
                dr["SCN_NO"] = this.txtSCNNo.Text.Trim();

                dr["VesselID"] = this.txtVesselID.Text.Trim();
                dr["VesselName"] = this.lblVesselID.Text.Trim();
                dr["Voyage_No"] = this.txtVoyNo.Text.Trim();
                dr["Port_Operator"] = this.cmbPort.Text.Trim();
                dr["Port_OperatorDesc"] = this.lblPortOperator.Text.Trim();
                dr["LAST_UPDATE"] = System.DateTime.Today;

                success = sql.UpdateTable("SCN", ref sql.adVAN_SCN, ref sql.dsUser);
                if (!success)
                {
                    MessageBox.Show(sql.GetErrorMsg);
                    return false;
                }
            }

            // Both paths reach this call with dr set. Save is enabled only after New or Edit, and
            // those set exactly one of the flags. ETA and ETD are passed as the editors hold them,
            // null included.
            if (!sql.UpdateSCN(dr["JOB_NO"].ToString(), this.txtSCNNo.Text.Trim(), this.cmbCustStation.Text.Trim(), this.ETA.Value, this.ETD.Value,
                this.cmbNationality.Text.Trim(), this.cmbShipFlag.Text.Trim(), this.txtLoad.Text.Trim(), this.txtDisch.Text.Trim(), this.txtDest.Text.Trim(), this.txtTrans.Text.Trim())
                || !sql.OpenSCNMaintenance())
            {
                MessageBox.Show(sql.GetErrorMsg);
                return false;
            }

            sql.SetVAN_SCNCmd(); 

            // Here success is the result of the last UpdateTable, which must have been true to get
            // this far.
            return success;
        }

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnVesselID_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            // sSelected follows the column order given to FillList, so [0] is VSL_ID and [1] is
            // VSL_DESC.
            frm.FillList("Vessel ID", dsRef.Tables["ALLVESSELID"], "", "VSL_ID,VSL_DESC,VSL_FLAG,VSL_NAT", "Vessel ID,Description,Ship Flag,Nationality", "80,200,80,80", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                txtVesselID.Text = frm.sSelected[0].Trim();
                lblVesselID.Text = frm.sSelected[1].Trim();
                // Also fills nationality, flag and the measurement fields from the chosen vessel's
                // ALLVESSELID row.
                loadVesselInfo();
            }
		}
		private void btnPortOperator_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Port Operator", dsRef.Tables["PORTOPR"], "", "Code,Desc1", "CODE,DESCRIPTION", "80,270", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                cmbPort.Text = frm.sSelected[0].Trim();
                lblPortOperator.Text = frm.sSelected[1].Trim();
            }
		}

		#region "Reference Table and Grid load"
		/// <summary>
		/// Each failure shows its message and moves on, so one failed table does not stop the
		/// others from loading.
		/// </summary>
		private void OpenTables()
		{
            bool success = refsql.OpenPortOpr(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);
            success = refsql.OpenAllVesselID(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);
            success = refsql.OpenPort(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);
            success = refsql.OpenCustomStation(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);
            success = refsql.OpenCountry(dsRef);
            if (!success)
                MessageBox.Show(refsql.GetErrorMsg);
		}

		/// <summary>
		/// The grid binds directly to sql.dsUser's SCN table, so DelRecord and SaveRecord work on
		/// the same rows the grid shows.
		/// </summary>
		private void LoadGrid()
		{
            bool success = sql.OpenSCN();
			if (success != false)
			{
                ugOBLList.DataSource = sql.dsUser.Tables["SCN"];
                ugOBLList.DataBind();
			}

            success = sql.OpenSCNMaintenance();
            if (!success)
            {
                MessageBox.Show("Failed open SCN Maintenance table");
            }
		}

		/// <summary>
		/// Nationality and ship flag are both bound to COUNTRY; every combo shows and stores the
		/// CODE column.
		/// </summary>
		private void LoadComboBox()
		{
            SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbPort, dsRef.Tables["PORTOPR"], "CODE", "CODE");
            SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbCustStation, dsRef.Tables["CUSTSTATION"], "CODE", "CODE");
            SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbNationality, dsRef.Tables["COUNTRY"], "CODE", "CODE");
            SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbShipFlag, dsRef.Tables["COUNTRY"], "CODE", "CODE");
		}

		private void LoadSelectedRecord()
		{
			if (ugOBLList.ActiveRow == null)
				return;

			// A DBNull cell gives an empty string through ToString, so blank columns clear the
			// editors.
			this.txtSCNNo.Text = ugOBLList.ActiveRow.Cells["SCN_NO"].Value.ToString();
			this.txtVesselID.Text = ugOBLList.ActiveRow.Cells["VESSELID"].Value.ToString();
			this.txtVoyNo.Text = ugOBLList.ActiveRow.Cells["VOYAGE_NO"].Value.ToString();
			cmbPort.Text = ugOBLList.ActiveRow.Cells["PORT_OPERATOR"].Value.ToString();

            lblVesselID.Text = ugOBLList.ActiveRow.Cells["VESSELNAME"].Value.ToString();
            lblPortOperator.Text = ugOBLList.ActiveRow.Cells["PORT_OPERATORDESC"].Value.ToString();
			
			// This must run after txtSCNNo is set, because LoadSCNInfo filters SCNMaintenance by
			// that text.
			LoadSCNInfo();
		}

		private void LoadSCNInfo()
		{
            //Not assign these values in loadgrid because there is problem with linking the transaction tables, just use this way now
            DataTable dt = sql.dsUser.Tables["SCNMaintenance"];
            DataRow[] rows;
            // Matches on both JOB_NO and the SCN number now in the box; quotes in the SCN number
            // are doubled for the filter syntax.
            rows = dt.Select("JOB_NO='" + ugOBLList.ActiveRow.Cells["JOB_NO"].Value.ToString() + "' AND SCN_NO='" + txtSCNNo.Text.Replace("'", "''") + "'");

            // a record without these details shows none, so that its save keeps no other record's
            cmbCustStation.Text = "";
            ETA.Value = null;
            ETD.Value = null;
            txtLoad.Text = txtDisch.Text = txtDest.Text = txtTrans.Text = "";
			if (rows.Length>0)
			{
                cmbCustStation.Text = rows[0]["Station"].ToString();
                // A blank date leaves the editor at the null set above.
                if (!rows[0]["ETA"].ToString().Trim().Equals(""))
                    ETA.Value = rows[0]["ETA"];
                if (!rows[0]["ETD"].ToString().Trim().Equals(""))
                    ETD.Value = rows[0]["ETD"];
                // Setting the combo text fires its TextChanged handler, which fills the matching
                // description label.
                cmbNationality.Text = rows[0]["Nationality"].ToString();
                cmbShipFlag.Text = rows[0]["ShipFlag"].ToString();
                txtLoad.Text = rows[0]["Load_Port"].ToString();
                txtDisch.Text = rows[0]["Discharge_Port"].ToString();
                txtDest.Text = rows[0]["Dest_Port"].ToString();
                txtTrans.Text = rows[0]["Transhipment_Port"].ToString();
			}
        }
		#endregion

		#region "Form, Control Events"

		/// <summary>
		/// The order matters: OpenTables fills dsRef before LoadComboBox binds the combos to its
		/// tables, and LoadGrid loads SCNMaintenance before any row can be chosen.
		/// </summary>
		private void frmMaintainSCN_Load(object sender, System.EventArgs e)
		{
			this.Text = _Formlabel;
			lblHeader.Text = _label;

			OpenTables();
			LoadGrid();
			LoadComboBox();

			SetUI();

			DisableControls();
			btnCancel.Enabled = false;
			btnSave.Enabled = false;

			// No row is active until the user picks one, so Edit and Delete warn until then.
			ugOBLList.ActiveRow = null;	// to avoid data binding problem
		}

		private void cmbPort_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbPort.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
			// The combo's source is PORTOPR, whose description column is Desc1, so the layout
			// names that column.
			e.Layout.Bands[0].Columns["Code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["Desc1"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Code"].Width = 60;
			e.Layout.Bands[0].Columns["Desc1"].Width = 270;
		}

		private void DisableControls()
		{
			txtSCNNo.Enabled = false;
			txtVesselID.Enabled = false;
			txtVoyNo.Enabled = false;
			cmbPort.Enabled = false;
			btnVesselID.Enabled = false;
            btnPortOperator.Enabled = false;

            // Children of a disabled group box are disabled too, so this also locks the station,
            // dates, flags and ports that are not listed above.
            SetControl(false);
		}

		private void EnableControls()
		{
			txtSCNNo.Enabled = true;
			txtVesselID.Enabled = true;
			txtVoyNo.Enabled = true;
			cmbPort.Enabled = true;
			btnVesselID.Enabled = true;
            btnPortOperator.Enabled = true;
            SetControl(true);
		}

        private void SetControl(bool bStatus)
        {
            gbSCN.Enabled = bStatus;
            gbVessel.Enabled = bStatus;
            gbPort.Enabled = bStatus;
        }

		private void ResetColumns()
		{
			txtSCNNo.Text = "";
			txtVesselID.Text = "";
			txtVoyNo.Text = "";
			cmbPort.Text = "";
            lblVesselID.Text = "";
            lblPortOperator.Text = "";
		}

		private void ugOBLList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Only the five identifying columns stay visible; the rest, ETA and ETD included, are
			// hidden.
			e.Layout.Bands[0].Columns["JOB_NO"].Header.Caption = "Job No.";
			e.Layout.Bands[0].Columns["SCN_NO"].Header.Caption = "SCN No.";
			e.Layout.Bands[0].Columns["VESSELID"].Header.Caption = "Vessel ID";
			e.Layout.Bands[0].Columns["VOYAGE_NO"].Header.Caption = "Voyage No.";
			e.Layout.Bands[0].Columns["PORT_OPERATOR"].Header.Caption = "Port Operator";

			e.Layout.Bands[0].Columns["SYSTEM_ID"].Hidden = true;
			e.Layout.Bands[0].Columns["Manifest"].Hidden = true;
			e.Layout.Bands[0].Columns["VESSELNAME"].Hidden = true;
			e.Layout.Bands[0].Columns["PORT_OPERATORDESC"].Hidden = true;
			e.Layout.Bands[0].Columns["LAST_UPDATE"].Hidden = true;
			e.Layout.Bands[0].Columns["UPDATE_DATETIME"].Hidden = true;
			e.Layout.Bands[0].Columns["USED"].Hidden = true;
			e.Layout.Bands[0].Columns["JobNo_Used"].Hidden = true;
			e.Layout.Bands[0].Columns["ETA"].Hidden = true;
			e.Layout.Bands[0].Columns["ETD"].Hidden = true;
		}

        /// <summary>
        /// Builds "S", then today's date as yyMMdd, then the counter as three digits, and stores
        /// counter + 1 back. Example: counter 7 gives a number ending "007" and stores 8. A counter
        /// of 999 or more restarts at 000 and stores 1. The counter does not restart each day.
        /// Returns an empty string after showing the error if reading or updating fails.
        /// </summary>
        private string GetSCN_JobNo_FrRunningNo()
        {
            DataRow dr = null;
            DataRow[] drArr = null;

            int currentValue = 0;
            int nextValue = 0;

            string jobPrefix = "S";
            string stringValue = "";
            string JobNo = "";

            string dtToday = System.DateTime.Today.ToString("yyMMdd");

            bool success = sql.OpenSCN_JobNo();
            if (!success)
            {
                MessageBox.Show(sql.GetErrorMsg);
                return JobNo;
            }

            if (sql.dsUser.Tables.Contains("SCN_JobNo"))
            {
                drArr = sql.dsUser.Tables["SCN_JobNo"].Select();
                dr = drArr[0];

                // A DBNull cell gives an empty string through ToString, so an empty counter starts
                // at 1.
                if (dr["SCN_JobNo"].ToString().Equals("") || dr["SCN_JobNo"] == null)
                    currentValue = 1;
                else
                    currentValue = (int)dr["SCN_JobNo"];

                if (currentValue >= 999)
                    currentValue = 0;

                if (currentValue >= 0 && currentValue < 10)
                    stringValue = "00" + currentValue.ToString();
                else if (currentValue >= 10 && currentValue < 100)
                    stringValue = "0" + currentValue.ToString();
                else
                    stringValue = currentValue.ToString();

				JobNo = jobPrefix + dtToday + stringValue;
				nextValue = currentValue + 1;

                // The UPDATE has no WHERE clause, so every row of RunningNo takes the new value.
                if (!sql.ExecuteNonQuery("UPDATE RunningNo SET SCN_JobNo = " + nextValue))
                {
                    MessageBox.Show(sql.GetErrorMsg);
                    JobNo = "";
                }
            }

            return JobNo;
        }

		#endregion

		/// <summary>
		/// Wired to both Click and AfterSelectChange, so a keyboard selection refreshes the editors
		/// as well.
		/// </summary>
		private void ugOBLList_Click(object sender, System.EventArgs e)
		{
            if (ugOBLList.ActiveRow != null)
                LoadSelectedRecord();
		}

		/// <summary>
		/// Captions for the action buttons, which the designer leaves without text or image.
		/// </summary>
		private void SetUI()
		{
			btnNew.Text = "New";
			btnEdit.Text = "Edit";
			btnDelete.Text = "Delete";
			btnSave.Text = "Save";
			btnCancel.Text = "Cancel";
			btnExit.Text = "Exit";
		}

		#region "ComboBox Validated"

		/// <summary>
		/// Runs on every text change of the combos. With no active row, the text, value and label
		/// are all cleared; otherwise the label takes the active row's RowCellName cell.
		/// </summary>
		private void UltraComboBox_Validated(Infragistics.Win.UltraWinGrid.UltraCombo cmb, Label lbl, string RowCellName)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow row = cmb.ActiveRow;
			if (row == null)
			{
				cmb.Text = "";
				cmb.Value = "";
                if (lbl != null) lbl.Text = "";
			}
			else 
			{
                if (lbl != null) lbl.Text = row.Cells[RowCellName].Value.ToString();
			}
		}

		private void cmbPort_TextChanged(object sender, System.EventArgs e)
		{
            // Desc1 is the description column of PORTOPR, the table this combo is bound to.
            UltraComboBox_Validated(cmbPort, lblPortOperator, "Desc1");
		}

		#endregion

		/// <summary>
		/// An unknown ID is cleared and focus is sent back, but e.Cancel is not set, so focus can
		/// still move on after the message.
		/// </summary>
		private void txtVesselID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!txtVesselID.Text.Trim().Equals(""))
			{
				string sVesselID = txtVesselID.Text.Trim();

				// Quotes are doubled so an ID containing an apostrophe cannot break the filter
				// expression.
				DataRow[] rows = dsRef.Tables["ALLVESSELID"].Select("VSL_ID = '" + sVesselID.Replace("'", "''") + "'"); 
				if (rows.Length == 0)
				{
					MessageBox.Show("Invalid Vessel ID", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtVesselID.Text = "";
                    this.txtVesselID.Focus();
                    lblVesselID.Text = "";
				}
                else
                {
                    DataRow dr = rows[0];
                    lblVesselID.Text = dr["VSL_DESC"].ToString();
                    loadVesselInfo();
                }

			}
		}

		private void btnLookStation_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Customs Station", dsRef.Tables["CUSTSTATION"], "", "CODE,DESCRIPTION", "Code,Description", "80,270", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                // Unlike the vessel lookup, these lookup results are used untrimmed.
                cmbCustStation.Text = frm.sSelected[0];
                lblCustStation.Text = frm.sSelected[1];
            }
		}

		private void btnNat_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Nationality", dsRef.Tables["COUNTRY"], "", "CODE,DESCRIPTION", "Code,Description", "80,270", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                cmbNationality.Text = frm.sSelected[0];
                lblNat.Text = frm.sSelected[1];
            }
		}

		private void btnShip_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Ship Flag", dsRef.Tables["COUNTRY"], "", "CODE,DESCRIPTION", "Code,Description", "80,270", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                cmbShipFlag.Text = frm.sSelected[0];
                lblShip.Text = frm.sSelected[1];
            }
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            // PORT lookups show the country as a third column, but only the code and description
            // are used.
            frm.FillList("Loading Port", dsRef.Tables["PORT"], "", "Code,Description,Country", "Code,Description,Country", "80,185,90", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                lblLoad.Text = frm.sSelected[1];
                txtLoad.Text = frm.sSelected[0];
            }
		}

		private void btnDest_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Destination Port", dsRef.Tables["PORT"], "", "Code,Description,Country", "Code,Description,Country", "80,185,90", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                lblDest.Text = frm.sSelected[1];
                txtDest.Text = frm.sSelected[0];
            }

		}

		private void btnDisch_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Discharge Port", dsRef.Tables["PORT"], "", "Code,Description,Country", "Code,Description,Country", "80,185,90", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                lblDisch.Text = frm.sSelected[1];
                txtDisch.Text = frm.sSelected[0];
            }
		}

		private void btnTrans_Click(object sender, System.EventArgs e)
		{
            ra.StandardUI.frmLookup frm = new ra.StandardUI.frmLookup();
            frm.FillList("Transshipment Port", dsRef.Tables["PORT"], "", "Code,Description,Country", "Code,Description,Country", "80,185,90", ",");
            frm.ShowDialog();
            if (frm.bSelect)
            {
                lblTrans.Text = frm.sSelected[1];
                txtTrans.Text = frm.sSelected[0];
            }
		}

		/// <summary>
		/// Fills the description, nationality, flag and eight measurement pairs from ALLVESSELID. A
		/// blank measure shows 0, an unknown ID zeroes every measure and blanks its code, and a
		/// blank ID changes nothing. A value that cannot be read as a number throws, and the catch
		/// only shows the message.
		/// </summary>
		private void loadVesselInfo()
		{
			try
			{
				if (!txtVesselID.Text.Trim().Equals(""))
				{
					string sVesselID = txtVesselID.Text.Trim();

                    DataRow[] rows = null;
                    rows = dsRef.Tables["ALLVESSELID"].Select("VSL_ID = '" + sVesselID.Replace("'", "''") + "'");

                    if (rows.Length > 0)
                    {
                        DataRow dr = rows[0];
                        lblVesselID.Text = dr["VSL_DESC"].ToString();
                        // Setting these texts fires the combos' TextChanged handlers, which update
                        // lblNat and lblShip.
                        cmbNationality.Text = dr["VSL_NAT"].ToString();
                        cmbShipFlag.Text = dr["VSL_FLAG"].ToString();

                        // Example: VSL_GRT "1500" shows 1500 and an empty VSL_GRT shows 0; the
                        // matching _CODE column fills the box beside it.
                        if (!dr["VSL_GRT"].ToString().Trim().Equals(""))
                            uGRTTone.Value = System.Convert.ToDouble(dr["VSL_GRT"].ToString());
                        else
                            uGRTTone.Value = 0;
                        lblGRTTone.Text = dr["VSL_GRT_CODE"].ToString();

                        if (!dr["VSL_NRT"].ToString().Trim().Equals(""))
                            uNRTTone.Value = System.Convert.ToDouble(dr["VSL_NRT"].ToString());
                        else
                            uNRTTone.Value = 0;
                        lblNRTTone.Text = dr["VSL_NRT_CODE"].ToString();

                        if (!dr["VSL_LOA"].ToString().Trim().Equals(""))
                            uLOATone.Value = System.Convert.ToDouble(dr["VSL_LOA"].ToString());
                        else
                            uLOATone.Value = 0;
                        lblLOATone.Text = dr["VSL_LOA_CODE"].ToString();

                        if (!dr["VSL_DWT"].ToString().Trim().Equals(""))
                            uDWTTone.Value = System.Convert.ToDouble(dr["VSL_DWT"].ToString());
                        else
                            uDWTTone.Value = 0;
                        lblDWTTone.Text = dr["VSL_DWT_CODE"].ToString();

                        if (!dr["VSL_DSPWGHT"].ToString().Trim().Equals(""))
                            uDispTone.Value = System.Convert.ToDouble(dr["VSL_DSPWGHT"].ToString());
                        else
                            uDispTone.Value = 0;
                        lblDispTone.Text = dr["VSL_DSPWGHT_CODE"].ToString();

                        if (!dr["VSL_BEAM"].ToString().Trim().Equals(""))
                            uBeamTone.Value = System.Convert.ToDouble(dr["VSL_BEAM"].ToString());
                        else
                            uBeamTone.Value = 0;
                        lblBeamTone.Text = dr["VSL_BEAM_CODE"].ToString();

                        if (!dr["VSL_CAPACITY"].ToString().Trim().Equals(""))
                            uCapacityTone.Value = System.Convert.ToDouble(dr["VSL_CAPACITY"].ToString());
                        else
                            uCapacityTone.Value = 0;
                        lblCapacityTone.Text = dr["VSL_CAPACITY_CODE"].ToString();

                        if (!dr["VSL_STDRAFT"].ToString().Trim().Equals(""))
                            uStdTone.Value = System.Convert.ToDouble(dr["VSL_STDRAFT"].ToString());
                        else
                            uStdTone.Value = 0;
                        lblStdTone.Text = dr["VSL_STDRAFT_CODE"].ToString();
                    }
                    else
                    {
                        uGRTTone.Value = 0;
                        lblGRTTone.Text = "";
                        uNRTTone.Value = 0;
                        lblNRTTone.Text = "";
                        uLOATone.Value = 0;
                        lblLOATone.Text = "";
                        uDWTTone.Value = 0;
                        lblDWTTone.Text = "";
                        uDispTone.Value = 0;
                        lblDispTone.Text = "";
                        uBeamTone.Value = 0;
                        lblBeamTone.Text = "";
                        uCapacityTone.Value = 0;
                        lblCapacityTone.Text = "";
                        uStdTone.Value = 0;
                        lblStdTone.Text = "";
                    }
				} 
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	
		private void cmbCustStation_TextChanged(object sender, System.EventArgs e)
		{
            // DESCRIPTION is the label column in both CUSTSTATION and COUNTRY, the tables bound to
            // these combos.
            UltraComboBox_Validated(cmbCustStation, lblCustStation, "DESCRIPTION");
		}

		private void cmbNationality_TextChanged(object sender, System.EventArgs e)
		{
            UltraComboBox_Validated(cmbNationality, lblNat, "DESCRIPTION");
		}

		private void cmbShipFlag_TextChanged(object sender, System.EventArgs e)
		{
            UltraComboBox_Validated(cmbShipFlag, lblShip, "DESCRIPTION");
		}

		private void txtVesselID_ValueChanged(object sender, System.EventArgs e)
		{
			// Fires on every change to the ID, so the vessel details follow the typing; the check
			// for an unknown ID happens only in Validating.
			loadVesselInfo();
		}

		/// <summary>
		/// Returns an empty string for an unknown or blank code, and also after showing an error if
		/// the lookup throws; quotes are doubled for the filter.
		/// </summary>
		private string getPortDesc(string code)
		{
			string sDesc = "";
			try
			{
				DataRow[] rows = dsRef.Tables["PORT"].Select("code='" + code.Replace("'", "''") + "'"); 
				if (rows.Length > 0)
					sDesc = rows[0]["description"].ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return sDesc;
		}

		private void txtLoad_Leave(object sender, System.EventArgs e)
		{
			// Loading, destination and discharge labels update when focus leaves the box; the
			// transshipment label updates on every change.
			lblLoad.Text = getPortDesc(txtLoad.Text);
		}

		private void txtDest_Leave(object sender, System.EventArgs e)
		{
			lblDest.Text = getPortDesc(txtDest.Text);		
		}

		private void txtDisch_Leave(object sender, System.EventArgs e)
		{
			lblDisch.Text = getPortDesc(txtDisch.Text);	
		}

		private void txtTrans_ValueChanged(object sender, System.EventArgs e)
		{
			lblTrans.Text = getPortDesc(txtTrans.Text);	
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintainSCN2));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.uTabPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbPort = new System.Windows.Forms.GroupBox();
            this.txtTrans = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDisch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblTrans = new System.Windows.Forms.Label();
            this.txtDest = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDest = new System.Windows.Forms.Label();
            this.txtLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDisch = new System.Windows.Forms.Label();
			this.lblLoad = new System.Windows.Forms.Label();
			this.btnTrans = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnDisch = new System.Windows.Forms.Button();
			this.btnDest = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.lblUploading = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.uTabPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbVessel = new System.Windows.Forms.GroupBox();
			this.lblCapacityTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblStdTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblBeamTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDispTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDWTTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblLOATone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblNRTTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblGRTTone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uCapacityTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uStdTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uBeamTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uDispTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uDWTTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uLOATone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uNRTTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.uGRTTone = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.label49 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.gbSCN = new System.Windows.Forms.GroupBox();
			this.ETD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblETD = new System.Windows.Forms.Label();
			this.lblNat = new System.Windows.Forms.Label();
			this.lblShip = new System.Windows.Forms.Label();
			this.cmbShipFlag = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cmbNationality = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.btnNat = new System.Windows.Forms.Button();
			this.btnShip = new System.Windows.Forms.Button();
			this.label25 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblCustStation = new System.Windows.Forms.Label();
			this.ETA = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblDate = new System.Windows.Forms.Label();
			this.cmbCustStation = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.btnLookStation = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbPort = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.lblPortOperator = new System.Windows.Forms.Label();
			this.lblVesselID = new System.Windows.Forms.Label();
			this.btnPortOperator = new System.Windows.Forms.Button();
			this.btnVesselID = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtVesselID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label2 = new System.Windows.Forms.Label();
            this.txtVoyNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new System.Windows.Forms.Label();
            this.txtSCNNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.ugOBLList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbButton = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.uTabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.uTabPage2.SuspendLayout();
			this.gbPort.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTrans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDisch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLoad)).BeginInit();
			this.uTabPage1.SuspendLayout();
			this.gbVessel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblCapacityTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStdTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBeamTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDispTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDWTTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLOATone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNRTTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGRTTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCapacityTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uStdTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uBeamTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDispTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDWTTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uLOATone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uNRTTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uGRTTone)).BeginInit();
			this.gbSCN.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ETD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbShipFlag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNationality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ETA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCustStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).BeginInit();
			this.gbButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTabMain)).BeginInit();
			this.uTabMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// uTabPage2
			// 
			this.uTabPage2.Controls.Add(this.gbPort);
			this.uTabPage2.Location = new System.Drawing.Point(2, 21);
			this.uTabPage2.Name = "uTabPage2";
			this.uTabPage2.Size = new System.Drawing.Size(831, 143);
			// 
			// gbPort
			// 
			this.gbPort.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.gbPort.Controls.Add(this.txtTrans);
			this.gbPort.Controls.Add(this.txtDisch);
			this.gbPort.Controls.Add(this.lblTrans);
			this.gbPort.Controls.Add(this.txtDest);
			this.gbPort.Controls.Add(this.lblDest);
			this.gbPort.Controls.Add(this.txtLoad);
			this.gbPort.Controls.Add(this.lblDisch);
			this.gbPort.Controls.Add(this.lblLoad);
			this.gbPort.Controls.Add(this.btnTrans);
			this.gbPort.Controls.Add(this.btnLoad);
			this.gbPort.Controls.Add(this.btnDisch);
			this.gbPort.Controls.Add(this.btnDest);
			this.gbPort.Controls.Add(this.label7);
			this.gbPort.Controls.Add(this.lblUploading);
			this.gbPort.Controls.Add(this.lblDescription);
			this.gbPort.Controls.Add(this.lblLoading);
			this.gbPort.Location = new System.Drawing.Point(14, 17);
			this.gbPort.Name = "gbPort";
			this.gbPort.Size = new System.Drawing.Size(805, 111);
			this.gbPort.TabIndex = 276;
			this.gbPort.TabStop = false;
			this.gbPort.Text = "Port";
			// 
			// txtTrans
			// 
			this.txtTrans.AutoSize = true;
			this.txtTrans.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTrans.Location = new System.Drawing.Point(505, 41);
			this.txtTrans.MaxLength = 5;
			this.txtTrans.Name = "txtTrans";
			this.txtTrans.Size = new System.Drawing.Size(60, 21);
			this.txtTrans.TabIndex = 20;
			this.txtTrans.ValueChanged += new System.EventHandler(this.txtTrans_ValueChanged);
			// 
			// txtDisch
			// 
            appearance1.BackColor = Color.FromArgb(255, 255, 192);
			this.txtDisch.Appearance = appearance1;
			this.txtDisch.AutoSize = true;
			this.txtDisch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDisch.Location = new System.Drawing.Point(505, 15);
			this.txtDisch.MaxLength = 5;
			this.txtDisch.Name = "txtDisch";
			this.txtDisch.Size = new System.Drawing.Size(60, 21);
			this.txtDisch.TabIndex = 18;
			this.txtDisch.Leave += new System.EventHandler(this.txtDisch_Leave);
			// 
			// lblTrans
			// 
			this.lblTrans.BackColor = System.Drawing.SystemColors.Control;
			this.lblTrans.Location = new System.Drawing.Point(595, 41);
			this.lblTrans.Name = "lblTrans";
			this.lblTrans.Size = new System.Drawing.Size(184, 20);
			this.lblTrans.TabIndex = 319;
			this.lblTrans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDest
			// 
			this.txtDest.AutoSize = true;
			this.txtDest.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtDest.Location = new System.Drawing.Point(115, 42);
			this.txtDest.MaxLength = 5;
			this.txtDest.Name = "txtDest";
			this.txtDest.Size = new System.Drawing.Size(60, 21);
			this.txtDest.TabIndex = 16;
			this.txtDest.Leave += new System.EventHandler(this.txtDest_Leave);
			// 
			// lblDest
			// 
			this.lblDest.BackColor = System.Drawing.SystemColors.Control;
			this.lblDest.Location = new System.Drawing.Point(203, 40);
			this.lblDest.Name = "lblDest";
			this.lblDest.Size = new System.Drawing.Size(184, 20);
			this.lblDest.TabIndex = 318;
			this.lblDest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtLoad
			// 
            appearance2.BackColor = Color.FromArgb(255, 255, 192);
			this.txtLoad.Appearance = appearance2;
			this.txtLoad.AutoSize = true;
			this.txtLoad.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtLoad.Location = new System.Drawing.Point(115, 16);
			this.txtLoad.MaxLength = 5;
			this.txtLoad.Name = "txtLoad";
			this.txtLoad.Size = new System.Drawing.Size(60, 21);
			this.txtLoad.TabIndex = 14;
			this.txtLoad.Leave += new System.EventHandler(this.txtLoad_Leave);
			// 
			// lblDisch
			// 
			this.lblDisch.BackColor = System.Drawing.SystemColors.Control;
			this.lblDisch.Location = new System.Drawing.Point(595, 15);
			this.lblDisch.Name = "lblDisch";
			this.lblDisch.Size = new System.Drawing.Size(184, 20);
			this.lblDisch.TabIndex = 317;
			this.lblDisch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLoad
			// 
			this.lblLoad.BackColor = System.Drawing.SystemColors.Control;
			this.lblLoad.Location = new System.Drawing.Point(205, 16);
			this.lblLoad.Name = "lblLoad";
			this.lblLoad.Size = new System.Drawing.Size(184, 20);
			this.lblLoad.TabIndex = 316;
			this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnTrans
			// 
			this.btnTrans.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnTrans.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTrans.Image = ((System.Drawing.Image)(resources.GetObject("btnTrans.Image")));
			this.btnTrans.Location = new System.Drawing.Point(568, 41);
			this.btnTrans.Name = "btnTrans";
			this.btnTrans.Size = new System.Drawing.Size(20, 20);
			this.btnTrans.TabIndex = 21;
			this.btnTrans.UseVisualStyleBackColor = false;
			this.btnTrans.Click += new System.EventHandler(this.btnTrans_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
			this.btnLoad.Location = new System.Drawing.Point(179, 16);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(20, 20);
			this.btnLoad.TabIndex = 15;
			this.btnLoad.UseVisualStyleBackColor = false;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnDisch
			// 
			this.btnDisch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDisch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDisch.Image = ((System.Drawing.Image)(resources.GetObject("btnDisch.Image")));
			this.btnDisch.Location = new System.Drawing.Point(568, 15);
			this.btnDisch.Name = "btnDisch";
			this.btnDisch.Size = new System.Drawing.Size(20, 20);
			this.btnDisch.TabIndex = 19;
			this.btnDisch.UseVisualStyleBackColor = false;
			this.btnDisch.Click += new System.EventHandler(this.btnDisch_Click);
			// 
			// btnDest
			// 
			this.btnDest.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDest.Image = ((System.Drawing.Image)(resources.GetObject("btnDest.Image")));
			this.btnDest.Location = new System.Drawing.Point(179, 42);
			this.btnDest.Name = "btnDest";
			this.btnDest.Size = new System.Drawing.Size(20, 20);
			this.btnDest.TabIndex = 17;
			this.btnDest.UseVisualStyleBackColor = false;
			this.btnDest.Click += new System.EventHandler(this.btnDest_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(416, 45);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(71, 13);
			this.label7.TabIndex = 16;
			this.label7.Text = "Transhipment";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblUploading
			// 
			this.lblUploading.AutoSize = true;
			this.lblUploading.Location = new System.Drawing.Point(410, 19);
			this.lblUploading.Name = "lblUploading";
			this.lblUploading.Size = new System.Drawing.Size(77, 13);
			this.lblUploading.TabIndex = 8;
			this.lblUploading.Text = "Discharge Port";
			this.lblUploading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(39, 46);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 13);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Destination";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLoading
			// 
			this.lblLoading.AutoSize = true;
			this.lblLoading.Location = new System.Drawing.Point(32, 20);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(67, 13);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = "Loading Port";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// uTabPage1
			// 
			this.uTabPage1.Controls.Add(this.gbVessel);
			this.uTabPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.uTabPage1.Name = "uTabPage1";
			this.uTabPage1.Size = new System.Drawing.Size(831, 143);
			// 
			// gbVessel
			// 
			this.gbVessel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbVessel.Controls.Add(this.lblCapacityTone);
			this.gbVessel.Controls.Add(this.lblStdTone);
			this.gbVessel.Controls.Add(this.lblBeamTone);
			this.gbVessel.Controls.Add(this.lblDispTone);
			this.gbVessel.Controls.Add(this.lblDWTTone);
			this.gbVessel.Controls.Add(this.lblLOATone);
			this.gbVessel.Controls.Add(this.lblNRTTone);
			this.gbVessel.Controls.Add(this.lblGRTTone);
			this.gbVessel.Controls.Add(this.uCapacityTone);
			this.gbVessel.Controls.Add(this.uStdTone);
			this.gbVessel.Controls.Add(this.uBeamTone);
			this.gbVessel.Controls.Add(this.uDispTone);
			this.gbVessel.Controls.Add(this.uDWTTone);
			this.gbVessel.Controls.Add(this.uLOATone);
			this.gbVessel.Controls.Add(this.uNRTTone);
			this.gbVessel.Controls.Add(this.uGRTTone);
			this.gbVessel.Controls.Add(this.label49);
			this.gbVessel.Controls.Add(this.label48);
			this.gbVessel.Controls.Add(this.label47);
			this.gbVessel.Controls.Add(this.label46);
			this.gbVessel.Controls.Add(this.label45);
			this.gbVessel.Controls.Add(this.label44);
			this.gbVessel.Controls.Add(this.label43);
			this.gbVessel.Controls.Add(this.label42);
			this.gbVessel.Location = new System.Drawing.Point(12, 11);
			this.gbVessel.Name = "gbVessel";
			this.gbVessel.Size = new System.Drawing.Size(805, 117);
			this.gbVessel.TabIndex = 277;
			this.gbVessel.TabStop = false;
			this.gbVessel.Text = "Vessel Measurement";
			// 
			// lblCapacityTone
			// 
            appearance3.BackColor = Color.LightCyan;
            appearance3.ForeColor = Color.Black;
            appearance3.ForeColorDisabled = Color.Black;
			this.lblCapacityTone.Appearance = appearance3;
			this.lblCapacityTone.AutoSize = true;
			this.lblCapacityTone.Location = new System.Drawing.Point(680, 87);
			this.lblCapacityTone.MaxLength = 6;
			this.lblCapacityTone.Name = "lblCapacityTone";
			this.lblCapacityTone.ReadOnly = true;
			this.lblCapacityTone.Size = new System.Drawing.Size(45, 21);
			this.lblCapacityTone.TabIndex = 326;
			// 
			// lblStdTone
			// 
            appearance4.BackColor = Color.LightCyan;
            appearance4.ForeColor = Color.Black;
            appearance4.ForeColorDisabled = Color.Black;
			this.lblStdTone.Appearance = appearance4;
			this.lblStdTone.AutoSize = true;
			this.lblStdTone.Location = new System.Drawing.Point(680, 63);
			this.lblStdTone.MaxLength = 6;
			this.lblStdTone.Name = "lblStdTone";
			this.lblStdTone.ReadOnly = true;
			this.lblStdTone.Size = new System.Drawing.Size(45, 21);
			this.lblStdTone.TabIndex = 38;
			// 
			// lblBeamTone
			// 
            appearance5.BackColor = Color.LightCyan;
            appearance5.ForeColor = Color.Black;
            appearance5.ForeColorDisabled = Color.Black;
			this.lblBeamTone.Appearance = appearance5;
			this.lblBeamTone.AutoSize = true;
			this.lblBeamTone.Location = new System.Drawing.Point(680, 39);
			this.lblBeamTone.MaxLength = 6;
			this.lblBeamTone.Name = "lblBeamTone";
			this.lblBeamTone.ReadOnly = true;
			this.lblBeamTone.Size = new System.Drawing.Size(45, 21);
			this.lblBeamTone.TabIndex = 36;
			// 
			// lblDispTone
			// 
            appearance6.BackColor = Color.LightCyan;
            appearance6.ForeColor = Color.Black;
            appearance6.ForeColorDisabled = Color.Black;
			this.lblDispTone.Appearance = appearance6;
			this.lblDispTone.AutoSize = true;
			this.lblDispTone.Location = new System.Drawing.Point(680, 15);
			this.lblDispTone.MaxLength = 6;
			this.lblDispTone.Name = "lblDispTone";
			this.lblDispTone.ReadOnly = true;
			this.lblDispTone.Size = new System.Drawing.Size(45, 21);
			this.lblDispTone.TabIndex = 34;
			// 
			// lblDWTTone
			// 
            appearance7.BackColor = Color.LightCyan;
            appearance7.ForeColor = Color.Black;
            appearance7.ForeColorDisabled = Color.Black;
			this.lblDWTTone.Appearance = appearance7;
			this.lblDWTTone.AutoSize = true;
			this.lblDWTTone.Location = new System.Drawing.Point(340, 87);
			this.lblDWTTone.MaxLength = 6;
			this.lblDWTTone.Name = "lblDWTTone";
			this.lblDWTTone.ReadOnly = true;
			this.lblDWTTone.Size = new System.Drawing.Size(45, 21);
			this.lblDWTTone.TabIndex = 32;
			// 
			// lblLOATone
			// 
            appearance8.BackColor = Color.LightCyan;
            appearance8.ForeColor = Color.Black;
            appearance8.ForeColorDisabled = Color.Black;
			this.lblLOATone.Appearance = appearance8;
			this.lblLOATone.AutoSize = true;
			this.lblLOATone.Location = new System.Drawing.Point(340, 63);
			this.lblLOATone.MaxLength = 6;
			this.lblLOATone.Name = "lblLOATone";
			this.lblLOATone.ReadOnly = true;
			this.lblLOATone.Size = new System.Drawing.Size(45, 21);
			this.lblLOATone.TabIndex = 29;
			// 
			// lblNRTTone
			// 
            appearance9.BackColor = Color.LightCyan;
            appearance9.ForeColor = Color.Black;
            appearance9.ForeColorDisabled = Color.Black;
			this.lblNRTTone.Appearance = appearance9;
			this.lblNRTTone.AutoSize = true;
			this.lblNRTTone.Location = new System.Drawing.Point(340, 39);
			this.lblNRTTone.MaxLength = 6;
			this.lblNRTTone.Name = "lblNRTTone";
			this.lblNRTTone.ReadOnly = true;
			this.lblNRTTone.Size = new System.Drawing.Size(45, 21);
			this.lblNRTTone.TabIndex = 25;
			// 
			// lblGRTTone
			// 
            appearance10.BackColor = Color.LightCyan;
            appearance10.ForeColor = Color.Black;
            appearance10.ForeColorDisabled = Color.Black;
			this.lblGRTTone.Appearance = appearance10;
			this.lblGRTTone.AutoSize = true;
			this.lblGRTTone.Location = new System.Drawing.Point(340, 15);
			this.lblGRTTone.MaxLength = 6;
			this.lblGRTTone.Name = "lblGRTTone";
			this.lblGRTTone.ReadOnly = true;
			this.lblGRTTone.Size = new System.Drawing.Size(45, 21);
			this.lblGRTTone.TabIndex = 20;
			// 
			// uCapacityTone
			// 
            appearance11.BackColor = Color.LightCyan;
            appearance11.ForeColor = Color.Black;
            appearance11.ForeColorDisabled = Color.Black;
			this.uCapacityTone.Appearance = appearance11;
			this.uCapacityTone.Location = new System.Drawing.Point(590, 87);
			this.uCapacityTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uCapacityTone.MaskInput = "nnnnnn";
            this.uCapacityTone.MaxValue = 9.999999999E+07;
			this.uCapacityTone.Name = "uCapacityTone";
			this.uCapacityTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uCapacityTone.PromptChar = ' ';
			this.uCapacityTone.Size = new System.Drawing.Size(86, 21);
			this.uCapacityTone.TabIndex = 39;
			// 
			// uStdTone
			// 
            appearance12.BackColor = Color.LightCyan;
            appearance12.ForeColor = Color.Black;
            appearance12.ForeColorDisabled = Color.Black;
			this.uStdTone.Appearance = appearance12;
			this.uStdTone.Location = new System.Drawing.Point(590, 63);
			this.uStdTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uStdTone.MaskInput = "nnnnnn";
            this.uStdTone.MaxValue = 9.999999999E+07;
			this.uStdTone.Name = "uStdTone";
			this.uStdTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uStdTone.PromptChar = ' ';
			this.uStdTone.ReadOnly = true;
			this.uStdTone.Size = new System.Drawing.Size(86, 21);
			this.uStdTone.TabIndex = 37;
			// 
			// uBeamTone
			// 
            appearance13.BackColor = Color.LightCyan;
            appearance13.ForeColor = Color.Black;
            appearance13.ForeColorDisabled = Color.Black;
			this.uBeamTone.Appearance = appearance13;
			this.uBeamTone.Location = new System.Drawing.Point(590, 39);
			this.uBeamTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uBeamTone.MaskInput = "nnnnnn";
            this.uBeamTone.MaxValue = 9.999999999E+07;
			this.uBeamTone.Name = "uBeamTone";
			this.uBeamTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uBeamTone.PromptChar = ' ';
			this.uBeamTone.ReadOnly = true;
			this.uBeamTone.Size = new System.Drawing.Size(86, 21);
			this.uBeamTone.TabIndex = 35;
			// 
			// uDispTone
			// 
            appearance14.BackColor = Color.LightCyan;
            appearance14.ForeColor = Color.Black;
            appearance14.ForeColorDisabled = Color.Black;
			this.uDispTone.Appearance = appearance14;
			this.uDispTone.Location = new System.Drawing.Point(590, 15);
			this.uDispTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uDispTone.MaskInput = "nnnnnn";
            this.uDispTone.MaxValue = 9.999999999E+07;
			this.uDispTone.Name = "uDispTone";
			this.uDispTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uDispTone.PromptChar = ' ';
			this.uDispTone.ReadOnly = true;
			this.uDispTone.Size = new System.Drawing.Size(86, 21);
			this.uDispTone.TabIndex = 33;
			// 
			// uDWTTone
			// 
            appearance15.BackColor = Color.LightCyan;
            appearance15.ForeColor = Color.Black;
            appearance15.ForeColorDisabled = Color.Black;
			this.uDWTTone.Appearance = appearance15;
			this.uDWTTone.Location = new System.Drawing.Point(250, 87);
			this.uDWTTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uDWTTone.MaskInput = "nnnnnn";
            this.uDWTTone.MaxValue = 9.999999999E+07;
			this.uDWTTone.Name = "uDWTTone";
			this.uDWTTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uDWTTone.PromptChar = ' ';
			this.uDWTTone.ReadOnly = true;
			this.uDWTTone.Size = new System.Drawing.Size(86, 21);
			this.uDWTTone.TabIndex = 31;
			// 
			// uLOATone
			// 
            appearance16.BackColor = Color.LightCyan;
            appearance16.ForeColor = Color.Black;
            appearance16.ForeColorDisabled = Color.Black;
			this.uLOATone.Appearance = appearance16;
			this.uLOATone.Location = new System.Drawing.Point(250, 63);
			this.uLOATone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uLOATone.MaskInput = "nnnnnn";
            this.uLOATone.MaxValue = 9.999999999E+07;
			this.uLOATone.Name = "uLOATone";
			this.uLOATone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uLOATone.PromptChar = ' ';
			this.uLOATone.ReadOnly = true;
			this.uLOATone.Size = new System.Drawing.Size(86, 21);
			this.uLOATone.TabIndex = 26;
			// 
			// uNRTTone
			// 
            appearance17.BackColor = Color.LightCyan;
            appearance17.ForeColor = Color.Black;
            appearance17.ForeColorDisabled = Color.Black;
			this.uNRTTone.Appearance = appearance17;
			this.uNRTTone.Location = new System.Drawing.Point(250, 39);
			this.uNRTTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uNRTTone.MaskInput = "nnnnnn";
            this.uNRTTone.MaxValue = 9.999999999E+07;
			this.uNRTTone.Name = "uNRTTone";
			this.uNRTTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uNRTTone.PromptChar = ' ';
			this.uNRTTone.ReadOnly = true;
			this.uNRTTone.Size = new System.Drawing.Size(86, 21);
			this.uNRTTone.TabIndex = 23;
			// 
			// uGRTTone
			// 
            appearance18.BackColor = Color.LightCyan;
            appearance18.ForeColor = Color.Black;
            appearance18.ForeColorDisabled = Color.Black;
			this.uGRTTone.Appearance = appearance18;
			this.uGRTTone.Location = new System.Drawing.Point(250, 15);
			this.uGRTTone.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.uGRTTone.MaskInput = "nnnnnn";
            this.uGRTTone.MaxValue = 9.999999999E+07;
			this.uGRTTone.Name = "uGRTTone";
			this.uGRTTone.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uGRTTone.PromptChar = ' ';
			this.uGRTTone.ReadOnly = true;
			this.uGRTTone.Size = new System.Drawing.Size(86, 21);
			this.uGRTTone.TabIndex = 18;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(79, 39);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(160, 20);
			this.label49.TabIndex = 30;
			this.label49.Text = "Net Gross Reg Tonnage (NRT)";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(104, 87);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(136, 20);
			this.label48.TabIndex = 28;
			this.label48.Text = "Dead Weight (DWT)";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(493, 15);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(90, 20);
			this.label47.TabIndex = 27;
			this.label47.Text = "Disp Weight";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(493, 39);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(90, 20);
			this.label46.TabIndex = 24;
			this.label46.Text = "Beam";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(493, 63);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(90, 20);
			this.label45.TabIndex = 22;
			this.label45.Text = "Standard Draft";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(493, 87);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(90, 20);
			this.label44.TabIndex = 21;
			this.label44.Text = "Capacity";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(87, 63);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(152, 20);
			this.label43.TabIndex = 19;
			this.label43.Text = "Vessel Overall Length (LOA)";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(99, 16);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(140, 20);
			this.label42.TabIndex = 17;
			this.label42.Text = "Gross Reg Tonnage (GRT)";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeader.ForeColor = System.Drawing.Color.Transparent;
			this.lblHeader.Location = new System.Drawing.Point(0, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(936, 31);
			this.lblHeader.TabIndex = 269;
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbSCN
			// 
			this.gbSCN.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.gbSCN.Controls.Add(this.ETD);
			this.gbSCN.Controls.Add(this.lblETD);
			this.gbSCN.Controls.Add(this.lblNat);
			this.gbSCN.Controls.Add(this.lblShip);
			this.gbSCN.Controls.Add(this.cmbShipFlag);
			this.gbSCN.Controls.Add(this.cmbNationality);
			this.gbSCN.Controls.Add(this.btnNat);
			this.gbSCN.Controls.Add(this.btnShip);
			this.gbSCN.Controls.Add(this.label25);
			this.gbSCN.Controls.Add(this.label17);
			this.gbSCN.Controls.Add(this.lblCustStation);
			this.gbSCN.Controls.Add(this.ETA);
			this.gbSCN.Controls.Add(this.lblDate);
			this.gbSCN.Controls.Add(this.cmbCustStation);
			this.gbSCN.Controls.Add(this.btnLookStation);
			this.gbSCN.Controls.Add(this.label8);
			this.gbSCN.Controls.Add(this.cmbPort);
			this.gbSCN.Controls.Add(this.lblPortOperator);
			this.gbSCN.Controls.Add(this.lblVesselID);
			this.gbSCN.Controls.Add(this.btnPortOperator);
			this.gbSCN.Controls.Add(this.btnVesselID);
			this.gbSCN.Controls.Add(this.label3);
			this.gbSCN.Controls.Add(this.txtVesselID);
			this.gbSCN.Controls.Add(this.label2);
			this.gbSCN.Controls.Add(this.txtVoyNo);
			this.gbSCN.Controls.Add(this.label1);
			this.gbSCN.Controls.Add(this.txtSCNNo);
			this.gbSCN.Controls.Add(this.label6);
			this.gbSCN.Location = new System.Drawing.Point(11, 34);
			this.gbSCN.Name = "gbSCN";
			this.gbSCN.Size = new System.Drawing.Size(835, 128);
			this.gbSCN.TabIndex = 270;
			this.gbSCN.TabStop = false;
			this.gbSCN.Text = "SCN";
			// 
			// ETD
			// 
            appearance19.BackColor = Color.FromArgb(255, 255, 192);
			this.ETD.Appearance = appearance19;
			this.ETD.DateTime = new System.DateTime(2005, 12, 2, 0, 0, 0, 0);
			this.ETD.Location = new System.Drawing.Point(684, 42);
			this.ETD.MaskInput = "{LOC}mm/dd/yyyy";
			this.ETD.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.ETD.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.ETD.Name = "ETD";
			this.ETD.Size = new System.Drawing.Size(111, 21);
			this.ETD.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ETD.SpinWrap = true;
			this.ETD.TabIndex = 330;
			this.ETD.Value = new System.DateTime(2005, 12, 2, 0, 0, 0, 0);
			// 
			// lblETD
			// 
			this.lblETD.AutoSize = true;
			this.lblETD.Location = new System.Drawing.Point(638, 46);
			this.lblETD.Name = "lblETD";
			this.lblETD.Size = new System.Drawing.Size(29, 13);
			this.lblETD.TabIndex = 331;
			this.lblETD.Text = "ETD";
			this.lblETD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNat
			// 
			this.lblNat.BackColor = System.Drawing.SystemColors.Control;
			this.lblNat.Location = new System.Drawing.Point(591, 68);
			this.lblNat.Name = "lblNat";
			this.lblNat.Size = new System.Drawing.Size(179, 20);
			this.lblNat.TabIndex = 329;
			this.lblNat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblShip
			// 
			this.lblShip.BackColor = System.Drawing.SystemColors.Control;
			this.lblShip.Location = new System.Drawing.Point(591, 94);
			this.lblShip.Name = "lblShip";
			this.lblShip.Size = new System.Drawing.Size(179, 20);
			this.lblShip.TabIndex = 328;
			this.lblShip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbShipFlag
			// 
            appearance20.BackColor = Color.FromArgb(255, 255, 192);
			this.cmbShipFlag.Appearance = appearance20;
			this.cmbShipFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbShipFlag.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbShipFlag.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbShipFlag.DisplayMember = "";
			this.cmbShipFlag.Location = new System.Drawing.Point(503, 94);
			this.cmbShipFlag.Name = "cmbShipFlag";
			this.cmbShipFlag.Size = new System.Drawing.Size(49, 21);
			this.cmbShipFlag.TabIndex = 324;
			this.cmbShipFlag.ValueMember = "";
			this.cmbShipFlag.TextChanged += new System.EventHandler(this.cmbShipFlag_TextChanged);
			// 
			// cmbNationality
			// 
            appearance21.BackColor = Color.FromArgb(255, 255, 192);
			this.cmbNationality.Appearance = appearance21;
			this.cmbNationality.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbNationality.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbNationality.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbNationality.DisplayMember = "";
			this.cmbNationality.Location = new System.Drawing.Point(503, 68);
			this.cmbNationality.MaxLength = 2;
			this.cmbNationality.Name = "cmbNationality";
			this.cmbNationality.Size = new System.Drawing.Size(49, 21);
			this.cmbNationality.TabIndex = 322;
			this.cmbNationality.ValueMember = "";
			this.cmbNationality.TextChanged += new System.EventHandler(this.cmbNationality_TextChanged);
			// 
			// btnNat
			// 
			this.btnNat.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNat.Image = ((System.Drawing.Image)(resources.GetObject("btnNat.Image")));
			this.btnNat.Location = new System.Drawing.Point(560, 68);
			this.btnNat.Name = "btnNat";
			this.btnNat.Size = new System.Drawing.Size(17, 20);
			this.btnNat.TabIndex = 323;
			this.btnNat.UseVisualStyleBackColor = false;
			this.btnNat.Click += new System.EventHandler(this.btnNat_Click);
			// 
			// btnShip
			// 
			this.btnShip.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnShip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShip.Image = ((System.Drawing.Image)(resources.GetObject("btnShip.Image")));
			this.btnShip.Location = new System.Drawing.Point(560, 94);
			this.btnShip.Name = "btnShip";
			this.btnShip.Size = new System.Drawing.Size(17, 20);
			this.btnShip.TabIndex = 325;
			this.btnShip.UseVisualStyleBackColor = false;
			this.btnShip.Click += new System.EventHandler(this.btnShip_Click);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(436, 72);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 13);
			this.label25.TabIndex = 327;
			this.label25.Text = "Nationality";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(441, 98);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(51, 13);
			this.label17.TabIndex = 326;
			this.label17.Text = "Ship Flag";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCustStation
			// 
			this.lblCustStation.Location = new System.Drawing.Point(588, 16);
			this.lblCustStation.Name = "lblCustStation";
			this.lblCustStation.Size = new System.Drawing.Size(182, 20);
			this.lblCustStation.TabIndex = 311;
			this.lblCustStation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ETA
			// 
            appearance22.BackColor = Color.FromArgb(255, 255, 192);
			this.ETA.Appearance = appearance22;
			this.ETA.DateTime = new System.DateTime(2005, 12, 2, 0, 0, 0, 0);
			this.ETA.Location = new System.Drawing.Point(503, 42);
			this.ETA.MaskInput = "{LOC}mm/dd/yyyy";
			this.ETA.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this.ETA.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.ETA.Name = "ETA";
			this.ETA.Size = new System.Drawing.Size(111, 21);
			this.ETA.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ETA.SpinWrap = true;
			this.ETA.TabIndex = 307;
			this.ETA.Value = new System.DateTime(2005, 12, 2, 0, 0, 0, 0);
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(457, 46);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(28, 13);
			this.lblDate.TabIndex = 308;
			this.lblDate.Text = "ETA";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbCustStation
			// 
            appearance23.BackColor = Color.FromArgb(255, 255, 192);
			this.cmbCustStation.Appearance = appearance23;
			this.cmbCustStation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance24.BackColor = Color.White;
			this.cmbCustStation.DisplayLayout.Appearance = appearance24;
			this.cmbCustStation.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbCustStation.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = Color.WhiteSmoke;
			this.cmbCustStation.DisplayLayout.Override.RowAlternateAppearance = appearance25;
            appearance26.BackColor = Color.LightBlue;
			this.cmbCustStation.DisplayLayout.Override.RowPreviewAppearance = appearance26;
			this.cmbCustStation.DisplayMember = "";
			this.cmbCustStation.Location = new System.Drawing.Point(503, 16);
			this.cmbCustStation.MaxLength = 2;
			this.cmbCustStation.Name = "cmbCustStation";
			this.cmbCustStation.Size = new System.Drawing.Size(49, 21);
			this.cmbCustStation.TabIndex = 304;
			this.cmbCustStation.ValueMember = "";
			this.cmbCustStation.TextChanged += new System.EventHandler(this.cmbCustStation_TextChanged);
			// 
			// btnLookStation
			// 
			this.btnLookStation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLookStation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLookStation.Image = ((System.Drawing.Image)(resources.GetObject("btnLookStation.Image")));
			this.btnLookStation.Location = new System.Drawing.Point(560, 16);
			this.btnLookStation.Name = "btnLookStation";
			this.btnLookStation.Size = new System.Drawing.Size(17, 20);
			this.btnLookStation.TabIndex = 305;
			this.btnLookStation.UseVisualStyleBackColor = false;
			this.btnLookStation.Click += new System.EventHandler(this.btnLookStation_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(407, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(78, 13);
			this.label8.TabIndex = 306;
			this.label8.Text = "Custom Station";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbPort
			// 
            appearance27.BackColor = Color.FromArgb(255, 255, 192);
			this.cmbPort.Appearance = appearance27;
			this.cmbPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbPort.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbPort.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cmbPort.DisplayMember = "";
			this.cmbPort.Location = new System.Drawing.Point(125, 94);
			this.cmbPort.MaxLength = 6;
			this.cmbPort.Name = "cmbPort";
			this.cmbPort.Size = new System.Drawing.Size(85, 21);
			this.cmbPort.TabIndex = 300;
			this.cmbPort.ValueMember = "";
			this.cmbPort.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbPort_InitializeLayout);
			this.cmbPort.TextChanged += new System.EventHandler(this.cmbPort_TextChanged);
			// 
			// lblPortOperator
			// 
			this.lblPortOperator.BackColor = System.Drawing.SystemColors.Control;
			this.lblPortOperator.Location = new System.Drawing.Point(242, 94);
			this.lblPortOperator.Name = "lblPortOperator";
			this.lblPortOperator.Size = new System.Drawing.Size(173, 20);
			this.lblPortOperator.TabIndex = 298;
			this.lblPortOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVesselID
			// 
			this.lblVesselID.BackColor = System.Drawing.SystemColors.Control;
			this.lblVesselID.Location = new System.Drawing.Point(242, 68);
			this.lblVesselID.Name = "lblVesselID";
			this.lblVesselID.Size = new System.Drawing.Size(173, 20);
			this.lblVesselID.TabIndex = 297;
			this.lblVesselID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPortOperator
			// 
			this.btnPortOperator.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPortOperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPortOperator.Image = ((System.Drawing.Image)(resources.GetObject("btnPortOperator.Image")));
			this.btnPortOperator.Location = new System.Drawing.Point(216, 94);
			this.btnPortOperator.Name = "btnPortOperator";
			this.btnPortOperator.Size = new System.Drawing.Size(20, 20);
			this.btnPortOperator.TabIndex = 109;
			this.btnPortOperator.UseVisualStyleBackColor = false;
			this.btnPortOperator.Click += new System.EventHandler(this.btnPortOperator_Click);
			// 
			// btnVesselID
			// 
			this.btnVesselID.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnVesselID.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnVesselID.Image = ((System.Drawing.Image)(resources.GetObject("btnVesselID.Image")));
			this.btnVesselID.Location = new System.Drawing.Point(216, 68);
			this.btnVesselID.Name = "btnVesselID";
			this.btnVesselID.Size = new System.Drawing.Size(20, 20);
			this.btnVesselID.TabIndex = 108;
			this.btnVesselID.UseVisualStyleBackColor = false;
			this.btnVesselID.Click += new System.EventHandler(this.btnVesselID_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(39, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 103;
			this.label3.Text = "Port Operator";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVesselID
			// 
            appearance28.BackColor = Color.FromArgb(255, 255, 192);
			this.txtVesselID.Appearance = appearance28;
			this.txtVesselID.AutoSize = true;
			this.txtVesselID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVesselID.Location = new System.Drawing.Point(125, 68);
			this.txtVesselID.MaxLength = 9;
			this.txtVesselID.Name = "txtVesselID";
			this.txtVesselID.Size = new System.Drawing.Size(85, 21);
			this.txtVesselID.TabIndex = 100;
			this.txtVesselID.Validating += new System.ComponentModel.CancelEventHandler(this.txtVesselID_Validating);
			this.txtVesselID.ValueChanged += new System.EventHandler(this.txtVesselID_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(57, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 101;
			this.label2.Text = "Vessel ID";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVoyNo
			// 
            appearance29.BackColor = Color.FromArgb(255, 255, 192);
			this.txtVoyNo.Appearance = appearance29;
			this.txtVoyNo.AutoSize = true;
			this.txtVoyNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtVoyNo.Location = new System.Drawing.Point(125, 42);
			this.txtVoyNo.MaxLength = 17;
			this.txtVoyNo.Name = "txtVoyNo";
			this.txtVoyNo.Size = new System.Drawing.Size(165, 21);
			this.txtVoyNo.TabIndex = 98;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(49, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 13);
			this.label1.TabIndex = 99;
			this.label1.Text = "Voyage No";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSCNNo
			// 
            appearance30.BackColor = Color.FromArgb(255, 255, 192);
			this.txtSCNNo.Appearance = appearance30;
			this.txtSCNNo.AutoSize = true;
			this.txtSCNNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSCNNo.Location = new System.Drawing.Point(125, 16);
			this.txtSCNNo.MaxLength = 6;
			this.txtSCNNo.Name = "txtSCNNo";
			this.txtSCNNo.Size = new System.Drawing.Size(85, 21);
			this.txtSCNNo.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(63, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(46, 13);
			this.label6.TabIndex = 97;
			this.label6.Text = "SCN No";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ugOBLList
			// 
			this.ugOBLList.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ugOBLList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ugOBLList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugOBLList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugOBLList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ugOBLList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugOBLList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugOBLList.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugOBLList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            appearance31.BackColor = Color.WhiteSmoke;
			this.ugOBLList.DisplayLayout.Override.RowAlternateAppearance = appearance31;
            appearance32.BackColor = Color.White;
			this.ugOBLList.DisplayLayout.Override.RowAppearance = appearance32;
            appearance33.BackColor = Color.Gray;
			this.ugOBLList.DisplayLayout.Override.RowPreviewAppearance = appearance33;
			this.ugOBLList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ugOBLList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			this.ugOBLList.Location = new System.Drawing.Point(13, 340);
			this.ugOBLList.Name = "ugOBLList";
			this.ugOBLList.Size = new System.Drawing.Size(911, 303);
			this.ugOBLList.TabIndex = 271;
			this.ugOBLList.Click += new System.EventHandler(this.ugOBLList_Click);
			this.ugOBLList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugOBLList_Click);
			this.ugOBLList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugOBLList_InitializeLayout);
			// 
			// gbButton
			// 
			this.gbButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.gbButton.Controls.Add(this.btnSave);
			this.gbButton.Controls.Add(this.btnCancel);
			this.gbButton.Controls.Add(this.btnDelete);
			this.gbButton.Controls.Add(this.btnNew);
			this.gbButton.Controls.Add(this.btnExit);
			this.gbButton.Controls.Add(this.btnEdit);
			this.gbButton.Location = new System.Drawing.Point(852, 34);
			this.gbButton.Name = "gbButton";
			this.gbButton.Size = new System.Drawing.Size(72, 293);
			this.gbButton.TabIndex = 272;
			this.gbButton.TabStop = false;
			// 
			// btnSave
			// 
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSave.Location = new System.Drawing.Point(12, 151);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(48, 40);
			this.btnSave.TabIndex = 7;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(12, 197);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 40);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDelete.Location = new System.Drawing.Point(12, 105);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(48, 40);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNew.Location = new System.Drawing.Point(12, 14);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(48, 40);
			this.btnNew.TabIndex = 3;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnExit
			// 
			this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(12, 243);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(48, 40);
			this.btnExit.TabIndex = 2;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEdit.Location = new System.Drawing.Point(12, 59);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(48, 40);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// uTabMain
			// 
			this.uTabMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uTabMain.Controls.Add(this.ultraTabSharedControlsPage1);
			this.uTabMain.Controls.Add(this.ultraTabSharedControlsPage5);
			this.uTabMain.Controls.Add(this.uTabPage1);
			this.uTabMain.Controls.Add(this.uTabPage2);
			this.uTabMain.Location = new System.Drawing.Point(11, 168);
			this.uTabMain.Name = "uTabMain";
			this.uTabMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.uTabMain.Size = new System.Drawing.Size(835, 166);
			this.uTabMain.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
			this.uTabMain.TabIndex = 278;
			ultraTab1.TabPage = this.uTabPage2;
			ultraTab1.Text = "Port";
			ultraTab2.TabPage = this.uTabPage1;
			ultraTab2.Text = "Vessel";
			this.uTabMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																								ultraTab1,
																								ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(831, 143);
			// 
			// ultraTabSharedControlsPage5
			// 
			this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
			this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(931, 354);
			// 
			// frmMaintainSCN2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(936, 647);
			this.Controls.Add(this.uTabMain);
			this.Controls.Add(this.gbButton);
			this.Controls.Add(this.ugOBLList);
			this.Controls.Add(this.gbSCN);
			this.Controls.Add(this.lblHeader);
			this.Name = "frmMaintainSCN2";
			this.Text = "frmMaintainSCN";
			this.Load += new System.EventHandler(this.frmMaintainSCN_Load);
			this.uTabPage2.ResumeLayout(false);
			this.gbPort.ResumeLayout(false);
			this.gbPort.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTrans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDisch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLoad)).EndInit();
			this.uTabPage1.ResumeLayout(false);
			this.gbVessel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lblCapacityTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStdTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBeamTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDispTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDWTTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLOATone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNRTTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGRTTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCapacityTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uStdTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uBeamTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDispTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDWTTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uLOATone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uNRTTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uGRTTone)).EndInit();
			this.gbSCN.ResumeLayout(false);
			this.gbSCN.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ETD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbShipFlag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNationality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ETA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCustStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).EndInit();
			this.gbButton.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTabMain)).EndInit();
			this.uTabMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
