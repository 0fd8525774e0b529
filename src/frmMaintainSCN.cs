/*
 * Lists SCN records in a grid and lets the user add, edit and delete them through editors for SCN
 * no., voyage no., vessel ID and port operator. On load it reads the port-operator and vessel
 * reference tables into dsRef, binds the grid to the SCN table held in sql.dsUser, and locks the
 * editors. New and Edit set bNew or bEdit, unlock the editors and lock the grid; Save or Cancel
 * clears the editors and restores the buttons. Every save or delete changes rows in sql.dsUser's
 * SCN table, then pushes them through sql.UpdateTable with the VAN_SCN adapter that
 * sql.SetVAN_SCNCmd prepares. New records get a job number built from a running counter kept in
 * the RunningNo table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Diagnostics;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

using SolvoRio.eManifest.Sql;

namespace SolvoRio.eManifest.OceanBL
{
	/// <summary>
	/// Maintenance form for SCN records.
	/// </summary>
	public partial class frmMaintainSCN : System.Windows.Forms.Form
	{
	


		/// <summary>
		/// Helper for the SCN data: it owns dsUser, the VAN_SCN adapter and the last error text,
		/// and every grid, save and delete step in this form goes through it.
		/// </summary>
		public OBLSql sql = new OBLSql();
		public SolvoRio.eManifest.Sql.RefSql refsql = new SolvoRio.eManifest.Sql.RefSql();
		public SqlConnection SetSqlConnection {set{sql.SetConnection = value;}}
		public SqlConnection SetRefSqlConnection {set{refsql.SetConnection = value;}}
		/// <summary>
		/// Reference tables PORTOPR and ALLVESSELID, filled by OpenTables and read by the lookups,
		/// the port combo and the vessel ID check.
		/// </summary>
		public DataSet dsRef = new DataSet();

		/// <summary>
		/// Window title and header text, taken over by the Load handler, so the setters only take
		/// effect when used before the form loads.
		/// </summary>
		public string _Formlabel = "";
		public string SetFormLabel {set{_Formlabel = value;}}
		public string _label = "";
		public string SetLabel {set{_label = value;}}

		/// <summary>
		/// Edit mode flags; at most one is true, and SaveRecord uses them to choose between adding
		/// a row and changing the selected one.
		/// </summary>
		private bool bNew = false;
		private bool bEdit = false;

	
		#region Form Elements
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.GroupBox groupBox1;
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
		private System.ComponentModel.IContainer components = null;
		#endregion Form Elements
		#region Constructor/Destructor
		public frmMaintainSCN()
		{
			InitializeComponent();
		}
		#endregion Constructor/Destructor
		#region	Control Events
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			
			// The editors are cleared so the new record starts empty, and the grid is locked so
			// the selection cannot change mid-entry.
			EnableControls();
			ResetColumns();
			bNew = true;
			bEdit = false;
			btnNew.Enabled = false;
			btnEdit.Enabled = false;
			btnDelete.Enabled = false;
			btnCancel.Enabled = true;
			btnSave.Enabled = true;
			ugOBLList.Enabled = false;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{	
			if (ugOBLList.ActiveRow == null)
			{
				MessageBox.Show("No Record Selected!","Edit Record",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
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
				if ( ugOBLList.ActiveRow != null)
				{
					if (MessageBox.Show("Do you want to delete this record?","eManifest Enterprise",
						MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (DelRecord())
						{
							// The data row is already deleted and saved by DelRecord; the grid row
							// is removed without a prompt, and LoadGrid then rereads the table
							// from the database.
							ugOBLList.DeleteSelectedRows(false);
							LoadGrid();
							ResetColumns();
							MessageBox.Show("Record has been deleted successfully!",
								"Delete Record",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						else
						{
							MessageBox.Show("Error deleting the record!",
								"Delete Record",MessageBoxButtons.OK,MessageBoxIcon.Error);
							// Shows the helper's own error text after the generic message.
							MessageBox.Show(sql.GetErrorMsg);
						}
					}

				}
				else
					MessageBox.Show("No Record Selected!","Delete Record",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message + "\n" + Ex.StackTrace);
			}
		}

		/// <summary>
		/// Finds the SCN row whose JOB_NO matches the active grid row, marks it deleted and saves
		/// it through the adapter. Returns false when no row matches or the update fails.
		/// </summary>
		private bool DelRecord()
		{
			bool success = false;

			// 1) Set VAN_SCN File Command
			sql.SetVAN_SCNCmd();
			// 2) Get data to be marked for deletion
			DataRow[] dr = sql.dsUser.Tables["SCN"].Select("JOB_NO = '" + ugOBLList.ActiveRow.Cells["JOB_NO"].Value + "'");
			if (dr.Length > 0)
			{
				dr[0].Delete();
				success = sql.UpdateTable("SCN", ref sql.adVAN_SCN, ref sql.dsUser);
			}
			return success;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing was written to the dataset while editing, so clearing the editors is enough
			// to drop the entry.
			ResetColumns();
			DisableControls();
			
			if (bNew)
			{
				ResetColumns();
				bNew = false;
			}
			else if(bEdit)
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
			if(SaveRecord())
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
				MessageBox.Show("Record has been updated successfully!",
					"Update Record",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
				MessageBox.Show("Error updating the record!","Update Record",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}

		/// <summary>
		/// Writes the editor fields into the SCN table and pushes the change through the VAN_SCN
		/// adapter. Returns false when the update fails, and when a new record has an empty SCN No.
		/// or gets no job number.
		/// </summary>
		private bool SaveRecord()
		{
			DataRow dr	 = null;
			DataRow[] dra = null;
			bool success = true;
			// SYSTEM_ID comes from the SystemID app setting, or "EME" when the setting is absent.
			string systemID = ConfigurationSettings.AppSettings["SystemID"];
			
			if (systemID == null)
				systemID = "EME";

			// The VAN_SCN commands are prepared before any row is added or changed, since
			// UpdateTable sends the change through that adapter.
			sql.SetVAN_SCNCmd();
			if (bNew)
			{
				dr = sql.dsUser.Tables["SCN"].NewRow();
				
				if (txtSCNNo.Text.Equals(""))
				{
					MessageBox.Show("SCN No. is not allowed to be emptied !", "Save Record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					success = false;
				}
				else
				{
					dr["SYSTEM_ID"]				= systemID;
					dr["JOB_NO"]				= GetSCN_JobNo_FrRunningNo();
					// A job number that could not be built stops the save here, before the
					// detached row from NewRow is added, so the table is left unchanged.
					if (dr["JOB_NO"].Equals(""))
						return false;
					dr["SCN_NO"]				= txtSCNNo.Text.Trim();
				    dr["VesselID"]				= txtVesselID.Text.Trim();
					dr["VesselName"]			= lblVesselID.Text.Trim();
				    dr["Voyage_No"]				= txtVoyNo.Text.Trim();
					dr["Port_Operator"]			= cmbPort.Text.Trim();
					dr["Port_OperatorDesc"]		= lblPortOperator.Text.Trim();
					dr["LAST_UPDATE"]			= DateTime.Today;

					// Added rows stay in the table even when the update fails, so the in-memory
					// table can then hold a row that is not in the database.
					sql.dsUser.Tables["SCN"].Rows.Add(dr);

					if (!sql.UpdateTable("SCN", ref sql.adVAN_SCN, ref sql.dsUser))
					{
						MessageBox.Show(sql.GetErrorMsg);
						success = false;
					}
				
				}
			}
			// Checked on its own rather than as an else; the button handlers never set both flags,
			// so only one branch runs.
			if (bEdit)
			{
				// The grid is locked during an edit, so the active row is still the one whose
				// values LoadSelectedRecord put into the editors.
				dra = sql.dsUser.Tables["SCN"].Select("JOB_NO = '" +  ugOBLList.ActiveRow.Cells["JOB_NO"].Value.ToString().Trim() + "'");
				dr = dra[0];

				dr["SYSTEM_ID"]				= systemID;
				dr["SCN_NO"]				= txtSCNNo.Text.Trim();
				dr["VesselID"]				= txtVesselID.Text.Trim();
				dr["VesselName"]			= lblVesselID.Text.Trim();
				dr["Voyage_No"]				= txtVoyNo.Text.Trim();
				dr["Port_Operator"]			= cmbPort.Text.Trim();
				dr["Port_OperatorDesc"]		= lblPortOperator.Text.Trim();
				dr["LAST_UPDATE"]			= DateTime.Today;
				
				if (!sql.UpdateTable("SCN", ref sql.adVAN_SCN, ref sql.dsUser))
				{
					MessageBox.Show(sql.GetErrorMsg);
					success = false;
				}
			}
			return success;
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	
		private void btnVesselID_Click(object sender, System.EventArgs e)
		{	
			// The lookup shows four vessel columns from ALLVESSELID; the editor takes the first
			// selected value and the label takes the second.
			ra.StandardUI.frmLookup lkup = new ra.StandardUI.frmLookup();
			lkup.FillList("Vessel ID", dsRef.Tables["ALLVESSELID"],"", "VSL_ID,VSL_DESC,VSL_FLAG,VSL_NAT",
				"Vessel ID,Description,Ship Flag,Nationality", "80,200,80,80",",");
			lkup.ShowDialog();
			if (lkup.bSelect)
			{
				txtVesselID.Text = lkup.sSelected[0].Trim();
				lblVesselID.Text = lkup.sSelected[1].Trim();
			}
		}

		private void btnPortOperator_Click(object sender, System.EventArgs e)
		{
			ra.StandardUI.frmLookup lkup = new ra.StandardUI.frmLookup();
			lkup.FillList("Port Operator", dsRef.Tables["PORTOPR"], "", "Code,Desc1", "CODE,DESCRIPTION", "80,270", ",");
			lkup.ShowDialog();
			if (lkup.bSelect)
			{
				// The code is set before the label, because setting cmbPort.Text raises
				// TextChanged, which rewrites lblPortOperator from the combo row. The lookup's
				// description is then written last.
				cmbPort.Text = lkup.sSelected[0].Trim();
				lblPortOperator.Text = lkup.sSelected[1].Trim();
			}
		}
		#endregion Control Events
		#region Functions/Procedures
		/// <summary>
		/// Loads the two reference tables into dsRef. A failure is reported and loading goes on.
		/// </summary>
		private void OpenTables()
		{
			if (!refsql.OpenPortOpr(dsRef))
				MessageBox.Show(refsql.GetErrorMsg);
			if (!refsql.OpenAllVesselID(dsRef))
				MessageBox.Show(refsql.GetErrorMsg);
			
		}

		/// <summary>
		/// Rebinds the grid only when the SCN table is read; otherwise the grid keeps its previous
		/// source.
		/// </summary>
		private void LoadGrid()
		{
			if (sql.OpenSCN())
			{
				ugOBLList.DataSource = sql.dsUser.Tables["SCN"];
				ugOBLList.DataBind();
			}
		}

		private void LoadComboBox()
		{
			// Binds the port combo to PORTOPR, with CODE as both the shown text and the value.
			SolvoRio.StdLib.StdMethod.InfraCellValueUtil.SetupComboBox(ref cmbPort, dsRef.Tables["PORTOPR"], "CODE", "CODE");
		}

		/// <summary>
		/// Copies the active grid row into the editors and labels. The cell keys match the column
		/// names the grid layout uses.
		/// </summary>
		private void LoadSelectedRecord()
		{
			
			if (ugOBLList.ActiveRow == null)
				return;

			txtSCNNo.Text		= ugOBLList.ActiveRow.Cells["SCN_NO"].Value.ToString();
			txtVesselID.Text	= ugOBLList.ActiveRow.Cells["VESSELID"].Value.ToString();
			txtVoyNo.Text		= ugOBLList.ActiveRow.Cells["VOYAGE_NO"].Value.ToString();
			cmbPort.Text		= ugOBLList.ActiveRow.Cells["PORT_OPERATOR"].Value.ToString();
			lblVesselID.Text	= ugOBLList.ActiveRow.Cells["VESSELNAME"].Value.ToString();
			lblPortOperator.Text= ugOBLList.ActiveRow.Cells["PORT_OPERATORDESC"].Value.ToString();
		
		}
		#endregion Functions/Procedures
		#region Events
		/// <summary>
		/// Reference tables are opened before LoadComboBox, which reads PORTOPR from dsRef.
		/// Clearing the active row leaves the editors empty until the user picks a record.
		/// </summary>
		private void frmMaintainSCN_Load(object sender, System.EventArgs e)
		{
			this.Text		= _Formlabel;
			lblHeader.Text	= _label;

			OpenTables();
			LoadGrid();
			LoadComboBox();
			SetUI();
			DisableControls();
			btnCancel.Enabled = false;
			btnSave.Enabled = false;
			ugOBLList.ActiveRow = null;

		}

		/// <summary>
		/// Column keys here are those of the PORTOPR table, Code and Desc1, which
		/// cmbPort_TextChanged also reads.
		/// </summary>
		private void cmbPort_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			cmbPort.DisplayLayout.CopyFrom(SolvoRio.StdLib.StdMethod.InfraCellValueUtil.GetUltraComboLayout());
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
		}

		private void EnableControls()
		{
			txtSCNNo.Enabled = true;
			txtVesselID.Enabled = true;
			txtVoyNo.Enabled = true;
			cmbPort.Enabled = true;
			btnVesselID.Enabled = true;
			btnPortOperator.Enabled = true;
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

		/// <summary>
		/// Captions for the shown columns; the rest of the SCN table's columns are hidden,
		/// including the description columns held in the labels.
		/// </summary>
		private void ugOBLList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["JOB_NO"].Header.Caption			= "Job No.";
			e.Layout.Bands[0].Columns["SCN_NO"].Header.Caption			= "SCN No.";
			e.Layout.Bands[0].Columns["VESSELID"].Header.Caption		= "Vessel ID";
			e.Layout.Bands[0].Columns["VOYAGE_NO"].Header.Caption		= "Voyage No.";
			e.Layout.Bands[0].Columns["PORT_OPERATOR"].Header.Caption	= "Port Operator";


			e.Layout.Bands[0].Columns["SYSTEM_ID"].Hidden				= true;
			e.Layout.Bands[0].Columns["Manifest"].Hidden				= true;
			e.Layout.Bands[0].Columns["VESSELNAME"].Hidden				= true;
			e.Layout.Bands[0].Columns["PORT_OPERATORDESC"].Hidden		= true;
			e.Layout.Bands[0].Columns["LAST_UPDATE"].Hidden				= true;
			e.Layout.Bands[0].Columns["UPDATE_DATETIME"].Hidden			= true;
			e.Layout.Bands[0].Columns["USED"].Hidden					= true;
			e.Layout.Bands[0].Columns["JobNo_Used"].Hidden				= true;
			e.Layout.Bands[0].Columns["ETA"].Hidden						= true;
			e.Layout.Bands[0].Columns["ETD"].Hidden						= true;
		}

		/// <summary>
		/// Builds a job number as "S", today's date as yyMMdd and the counter padded to three
		/// digits. Example: counter 42 on a day formatted 240115 gives "S240115042", and 43 is
		/// written back. A counter of 999 or more restarts at 0, giving "000" and writing back 1;
		/// an empty counter is taken as 1.
		/// </summary>
		private string GetSCN_JobNo_FrRunningNo()
		{
			DataRow dr = null;
			DataRow[] dra = null;
			int SCN_JobNo = 0, SCN_NewNo = 0;
			string prefix = "S";
			string Seq_SCNJobNo = "" ;
			string Job_SCNNo = "";
			string dateFormat= DateTime.Today.ToString("yyMMdd");
	
			// When the running-number table is not loaded the method returns an empty string, and
			// the new row is not saved.
			if(!sql.OpenSCN_JobNo())
			{
				MessageBox.Show(sql.GetErrorMsg);
				return Job_SCNNo;
			}

			if(sql.dsUser.Tables.Contains("SCN_JobNo"))
			{
				// Only the first row of SCN_JobNo is used as the counter.
				dra = sql.dsUser.Tables["SCN_JobNo"].Select();
				dr=dra[0];

				if (dr["SCN_JobNo"].ToString().Equals("")
					|| dr["SCN_JobNo"] == null)
					SCN_JobNo=1;
				else
					SCN_JobNo = (int) dr["SCN_JobNo"];

				if (SCN_JobNo >= 999)
					SCN_JobNo = 0;

				// Pads to three digits: 7 becomes "007", 42 becomes "042", and 100 to 998 stay as
				// they are.
				if (SCN_JobNo >= 0 && SCN_JobNo < 10)
					Seq_SCNJobNo = "00" + SCN_JobNo.ToString();
				else if (SCN_JobNo >= 10 && SCN_JobNo < 100)
					Seq_SCNJobNo = "0" + SCN_JobNo.ToString();
				else
					Seq_SCNJobNo = SCN_JobNo.ToString();

				Job_SCNNo = prefix + dateFormat + Seq_SCNJobNo;
				SCN_NewNo = SCN_JobNo+1;

                // The new counter value is written back here, after the number has been built from
                // the value just read; a number whose counter was not moved on is not used.
                if (!sql.ExecuteNonQuery("UPDATE RunningNo SET SCN_JobNo = " + SCN_NewNo ))
                {
                    MessageBox.Show(sql.GetErrorMsg);
                    Job_SCNNo = "";
                }
			}
			return Job_SCNNo;
				
		}

		/// <summary>
		/// Editor fields are filled from the grid on a click, and when the active row changes by
		/// keyboard.
		/// </summary>
		private void ugOBLList_Click(object sender, System.EventArgs e)
		{
			// Wired to both Click and AfterSelectChange, so a keyboard move also refreshes the
			// editors.
			if (ugOBLList.ActiveRow != null)
				LoadSelectedRecord();
		}

		/// <summary>
		/// Keeps a combo and its description label in step. When the typed text matches no combo
		/// row, the text, value and label are all cleared; otherwise the label shows the named cell
		/// of the matched row. A null label skips the label update.
		/// </summary>
		private void UltraComboBox_Validated(UltraCombo cmb, Label lbl, string RowCellName)
		{
			UltraGridRow cmbRow = cmb.ActiveRow;

			if(cmbRow == null)
			{
				cmb.Text = "";
				cmb.Value = "";
				if(lbl != null)
					lbl.Text = "";
			}
			else
			{
				if(lbl != null)
					lbl.Text = cmbRow.Cells[RowCellName].Value.ToString();
			}
		}

		private void cmbPort_TextChanged(object sender, System.EventArgs e)
		{
			// Runs on every text change, including the clears done by ResetColumns and the codes
			// set by the lookup.
			UltraComboBox_Validated(cmbPort, lblPortOperator, "Desc1");
		}

		/// <summary>
		/// An empty vessel ID is allowed and skips the check. A non-empty one must be a VSL_ID in
		/// ALLVESSELID; a single quote is doubled so it stays inside the quoted filter value.
		/// </summary>
		private void txtVesselID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!txtVesselID.Text.Trim().Equals(""))
			{
				string vslCode = txtVesselID.Text.Trim();
				DataRow[] existCodeList = dsRef.Tables["ALLVESSELID"].Select("VSL_ID = '" + vslCode.Replace("'", "''") + "'");

				if(existCodeList.Length == 0)
				{
					// On a miss the field and label are cleared and focus goes back to the editor.
					// e.Cancel is not set, so the now-empty field passes validation.
					MessageBox.Show("Invalid Vessel ID", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtVesselID.Text = "";
					txtVesselID.Focus();
					lblVesselID.Text = "";
				}
				else
				{
					DataRow dr = existCodeList[0];
					// A match sets the label to the vessel description from the reference table.
					lblVesselID.Text = dr["VSL_DESC"].ToString();
				}
			}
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
		#endregion Events
		#region Properties
		#endregion Properties

		/// <summary>
		/// Disposes the designer's component container before the base form's own cleanup.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintainSCN));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.lblHeader = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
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
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).BeginInit();
			this.gbButton.SuspendLayout();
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
			this.lblHeader.Size = new System.Drawing.Size(822, 31);
			this.lblHeader.TabIndex = 269;
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.cmbPort);
			this.groupBox1.Controls.Add(this.lblPortOperator);
			this.groupBox1.Controls.Add(this.lblVesselID);
			this.groupBox1.Controls.Add(this.btnPortOperator);
			this.groupBox1.Controls.Add(this.btnVesselID);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtVesselID);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtVoyNo);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtSCNNo);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Location = new System.Drawing.Point(11, 34);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(801, 131);
			this.groupBox1.TabIndex = 270;
			this.groupBox1.TabStop = false;
			// 
			// cmbPort
			// 
			this.cmbPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbPort.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbPort.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
			this.cmbPort.DisplayMember = "";
			this.cmbPort.Location = new System.Drawing.Point(125, 97);
			this.cmbPort.MaxLength = 6;
			this.cmbPort.Name = "cmbPort";
			this.cmbPort.Size = new System.Drawing.Size(85, 21);
			this.cmbPort.TabIndex = 300;
			this.cmbPort.ValueMember = "";
			this.cmbPort.TextChanged += new System.EventHandler(this.cmbPort_TextChanged);
			this.cmbPort.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbPort_InitializeLayout);
			// 
			// lblPortOperator
			// 
			this.lblPortOperator.BackColor = System.Drawing.SystemColors.Control;
			this.lblPortOperator.Location = new System.Drawing.Point(242, 98);
			this.lblPortOperator.Name = "lblPortOperator";
			this.lblPortOperator.Size = new System.Drawing.Size(305, 20);
			this.lblPortOperator.TabIndex = 298;
			this.lblPortOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVesselID
			// 
			this.lblVesselID.BackColor = System.Drawing.SystemColors.Control;
			this.lblVesselID.Location = new System.Drawing.Point(242, 71);
			this.lblVesselID.Name = "lblVesselID";
			this.lblVesselID.Size = new System.Drawing.Size(305, 20);
			this.lblVesselID.TabIndex = 297;
			this.lblVesselID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPortOperator
			// 
			this.btnPortOperator.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPortOperator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPortOperator.Image = ((System.Drawing.Image)(resources.GetObject("btnPortOperator.Image")));
			this.btnPortOperator.Location = new System.Drawing.Point(216, 97);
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
			this.btnVesselID.Location = new System.Drawing.Point(216, 70);
			this.btnVesselID.Name = "btnVesselID";
			this.btnVesselID.Size = new System.Drawing.Size(20, 20);
			this.btnVesselID.TabIndex = 108;
			this.btnVesselID.UseVisualStyleBackColor = false;
			this.btnVesselID.Click += new System.EventHandler(this.btnVesselID_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 97);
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
			this.txtVesselID.Location = new System.Drawing.Point(125, 70);
			this.txtVesselID.MaxLength = 9;
			this.txtVesselID.Name = "txtVesselID";
			this.txtVesselID.Size = new System.Drawing.Size(85, 21);
			this.txtVesselID.TabIndex = 100;
			this.txtVesselID.Validating += new System.ComponentModel.CancelEventHandler(this.txtVesselID_Validating);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(17, 70);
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
			this.txtVoyNo.Location = new System.Drawing.Point(125, 43);
			this.txtVoyNo.MaxLength = 17;
			this.txtVoyNo.Name = "txtVoyNo";
			this.txtVoyNo.Size = new System.Drawing.Size(181, 21);
			this.txtVoyNo.TabIndex = 98;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(17, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 20);
			this.label1.TabIndex = 99;
			this.label1.Text = "Voyage No";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			appearance3.BackColor = System.Drawing.Color.Gray;
			this.ugOBLList.DisplayLayout.Override.RowPreviewAppearance = appearance3;
			this.ugOBLList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.ugOBLList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Free;
			this.ugOBLList.Location = new System.Drawing.Point(11, 171);
			this.ugOBLList.Name = "ugOBLList";
			this.ugOBLList.Size = new System.Drawing.Size(714, 352);
			this.ugOBLList.TabIndex = 271;
			this.ugOBLList.Click += new System.EventHandler(this.ugOBLList_Click);
			this.ugOBLList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugOBLList_Click);
			this.ugOBLList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugOBLList_InitializeLayout);
			// 
			// gbButton
			// 
			this.gbButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbButton.Controls.Add(this.btnSave);
			this.gbButton.Controls.Add(this.btnCancel);
			this.gbButton.Controls.Add(this.btnDelete);
			this.gbButton.Controls.Add(this.btnNew);
			this.gbButton.Controls.Add(this.btnExit);
			this.gbButton.Controls.Add(this.btnEdit);
			this.gbButton.Location = new System.Drawing.Point(740, 166);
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
			// frmMaintainSCN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(822, 533);
			this.Controls.Add(this.gbButton);
			this.Controls.Add(this.ugOBLList);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblHeader);
			this.Name = "frmMaintainSCN";
			this.Text = "frmMaintainSCN";
			this.Load += new System.EventHandler(this.frmMaintainSCN_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVesselID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVoyNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSCNNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugOBLList)).EndInit();
			this.gbButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
