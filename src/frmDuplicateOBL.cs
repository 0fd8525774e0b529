/*
 * A modal dialog that creates a new bill from an existing one. btnOK_Click rejects a blank or
 * already used job number, then CopyJob loads every table of the old job into sql.dsUser. CopyJob
 * replays those rows as INSERTs through the OBLSql Update methods, using a single OBLXml.OceanBL
 * object to carry each row in turn. The caller sets sOldJobNo, sUser, SystemID and MessageType
 * before showing the form and treats DialogResult.OK as success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SolvoRio.raStandardLib.PIPs;
using SolvoRio.StdLib.StdMethod;

namespace SolvoRio.eManifest.OceanBL
{
	/// <summary>
	/// Copies the bill sOldJobNo to a new job number the user keys in: header, trading partners,
	/// second carrier, cargo items with their dangerous goods, containers, container links and
	/// vehicles. The copy starts as a new unsent job (response 01P).
	/// </summary>
	public class frmDuplicateOBL : Form
	{
		/// <summary>
		/// This one object both reads and writes: its Open calls fill sql.dsUser and its Update
		/// calls insert the copy, so CopyJob depends on the tables it loaded being still in that
		/// DataSet.
		/// </summary>
		public OBLSql sql = new OBLSql();
		public SolvoRio.eManifest.Sql.RefSql refsql = new SolvoRio.eManifest.Sql.RefSql();
		public string sUser = "";
		/// <summary>
		/// Must be set before the form loads: the Load handler shows it, and CopyJob builds every
		/// filter from it.
		/// </summary>
		public string sOldJobNo = "";
		/// <summary>
		/// Becomes Resp.SysID of the copy's first response row.
		/// </summary>
		public string SystemID = "";
		/// <summary>
		/// The copy takes this message type from the caller, not from the old job's row.
		/// </summary>
		public string MessageType = "";

		public TextBox txtNewJobNo;
		public Button btnOK;
		public Button btnCancel;
		private Label lblOldJobNo;
		private Label lblNewJobNo;

		public frmDuplicateOBL()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblOldJobNo = new Label();
			this.lblNewJobNo = new Label();
			this.txtNewJobNo = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			//
			// lblOldJobNo
			//
			this.lblOldJobNo.Location = new Point(12, 12);
			this.lblOldJobNo.Name = "lblOldJobNo";
			this.lblOldJobNo.Size = new Size(270, 20);
			this.lblOldJobNo.Text = "Duplicate Job No :";
			//
			// lblNewJobNo
			//
			this.lblNewJobNo.Location = new Point(12, 42);
			this.lblNewJobNo.Name = "lblNewJobNo";
			this.lblNewJobNo.Size = new Size(100, 20);
			this.lblNewJobNo.Text = "New Job No :";
			//
			// txtNewJobNo
			//
			this.txtNewJobNo.CharacterCasing = CharacterCasing.Upper;
			this.txtNewJobNo.Location = new Point(112, 40);
			this.txtNewJobNo.MaxLength = 14;
			this.txtNewJobNo.Name = "txtNewJobNo";
			this.txtNewJobNo.Size = new Size(170, 20);
			this.txtNewJobNo.TabIndex = 0;
			//
			// btnOK
			//
			this.btnOK.Location = new Point(126, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(207, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			//
			// frmDuplicateOBL
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(294, 113);
			this.Controls.Add(this.lblOldJobNo);
			this.Controls.Add(this.lblNewJobNo);
			this.Controls.Add(this.txtNewJobNo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDuplicateOBL";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Duplicate Ocean BL";
			this.Load += new EventHandler(this.frmDuplicateOBL_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void frmDuplicateOBL_Load(object sender, EventArgs e)
		{
			lblOldJobNo.Text = "Duplicate Job No : " + sOldJobNo;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Trimmed first, so a number made only of spaces counts as blank and is refused below.
			string sNewJobNo = txtNewJobNo.Text.Trim();
			if (sNewJobNo == "")
			{
				MessageBox.Show("Please key in the new Job No!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtNewJobNo.Focus();
				return;
			}
			int nCount;
			try
			{
				// COUNT(*) returns an SQL int, which is why ExecuteScalar's result is cast
				// straight to int.
				SqlCommand cmd = new SqlCommand("select count(*) from MASTER_JOB where Job_No=@Job_No", sql.GetConnection);
				cmd.Parameters.Add("@Job_No", SqlDbType.NVarChar, 14).Value = sNewJobNo;
				nCount = (int)cmd.ExecuteScalar();
			}
			catch (Exception ex)
			{
				// A failed lookup leaves the dialog open and copies nothing.
				MessageBox.Show(ex.Message);
				return;
			}
			// Any existing MASTER_JOB row with this number blocks the copy before anything is read
			// or written.
			if (nCount > 0)
			{
				MessageBox.Show("Job No already exist !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtNewJobNo.Focus();
				return;
			}
			// On failure the dialog stays open with the SQL layer's message, so the user can try
			// another number or cancel.
			if (!CopyJob(sNewJobNo))
			{
				MessageBox.Show(sql.GetErrorMsg);
				return;
			}
			// Setting DialogResult tells the caller that the copy completed.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Reads every part of the old job and writes it again under sNewJobNo. It stops at the
		/// first write that fails; sql.GetErrorMsg then tells why.
		/// </summary>
		private bool CopyJob(string sNewJobNo)
		{
			// All seven loads use the same old-job filter; RELATEDTB also adds Manifest = 'M'.
			string sWhere = " where Job_No='" + sOldJobNo + "'";
			// The || chain stops at the first load that fails, so later tables are not read and
			// nothing is written.
			if (!sql.OpenMASTERJOB(sWhere) || !sql.OpenRelatedTables(sWhere + " and Manifest = 'M'")
				|| !sql.OpenITEM_DTLSMASTER(sWhere) || !sql.OpenMASTERDGS(sWhere) || !sql.OpenEQPMMASTER(sWhere)
				|| !sql.OpenEQPMITEMMASTER(sWhere) || !sql.OpenVehicle(sWhere))
				return false;

			// Row 0 of each table is the old job's header. If either table came back empty,
			// Rows[0] would throw here.
			DataRow drJob = sql.dsUser.Tables["MASTERJOB"].Rows[0];
			DataRow drHead = sql.dsUser.Tables["RELATEDTB"].Rows[0];
			// This one object is reused for every insert below; each loop overwrites only the
			// fields it sets, and the rest keep earlier values.
			OBLXml.OceanBL oblxml = new OBLXml.OceanBL();

			oblxml.JobInfo.JobNo = sNewJobNo;
			oblxml.JobInfo.AgentCode = drJob["Agent_Code"].ToString();
			oblxml.JobInfo.UserID = sUser;
			oblxml.JobInfo.DeclType.Code = drHead["Decl_Type"].ToString();
			oblxml.JobInfo.Create_Date = DateTime.Now;
			// Status "A", Send_Status "P" (Pending in GetJobSendStatusValueList) and Cancellation
			// false make the copy a fresh unsent job whatever state the old one had. Only
			// IsComplete is carried over.
			oblxml.JobInfo.Status = "A";
			oblxml.JobInfo.Send_Status = "P";
			oblxml.JobInfo.LastUpdate_By = sUser;
			oblxml.JobInfo.LastUpdate_Date = DateTime.Now;
			oblxml.JobInfo.Cancellation = false;
			// A null IsComplete becomes false; Convert is reached only for a non-null value.
			oblxml.JobInfo.IsComplete = drJob["IsComplete"] != DBNull.Value && Convert.ToBoolean(drJob["IsComplete"]);
			oblxml.JobInfo.MessageType = MessageType;

			oblxml.ShipmentInfo.DestinationPort.Code = drHead["Dest_Port"].ToString();
			oblxml.ShipmentInfo.DestinationPort.Description = drHead["Dest_PortDesc"].ToString();
			oblxml.ShipmentInfo.LoadingPort.Code = drHead["Load_Port"].ToString();
			oblxml.ShipmentInfo.LoadingPort.Description = drHead["Load_PortDesc"].ToString();
			oblxml.ShipmentInfo.DischargePort.Code = drHead["Discharge_Port"].ToString();
			oblxml.ShipmentInfo.DischargePort.Description = drHead["Discharge_PortDesc"].ToString();
			oblxml.ShipmentInfo.TranshipmentPort.Code = drHead["Transhipment_Port"].ToString();
			oblxml.ShipmentInfo.TranshipmentPort.Description = drHead["Transhipment_PortDesc"].ToString();
			oblxml.ShipmentInfo.PortOprt.Operator.Code = drHead["Port_Operator"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.SCNNo = drHead["SCN_No"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code = drHead["Vessel_ID"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Description = drHead["Vessel_Name"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.VoyageNo = drHead["Voy_No"].ToString();
			oblxml.ShipmentInfo.BySea.OceanBL = drHead["Ocean_BL"].ToString();
			oblxml.ShipmentInfo.CustomsStation.Code = drHead["Station"].ToString();
			oblxml.ShipmentInfo.CustomsStation.Description = drHead["StationDesc"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.ETA = InfraCellValueUtil.GetDateVal(drHead["ETA"]);
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.Nationality.Code = drHead["Nationality"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.ShipFlag.Code = drHead["ShipFlag"].ToString();
			oblxml.ShipmentInfo.Origin.Code = drHead["Origin"].ToString();
			oblxml.ShipmentInfo.Origin.Description = drHead["OriginDesc"].ToString();
			oblxml.HeaderCargoDesc = drHead["CargoDesc"].ToString();
			oblxml.Other_Info.Freight_Charges = drHead["Freight_Charges"].ToString();
			oblxml.Other_Info.Freight_Payable = drHead["Freight_Payable"].ToString();
			oblxml.Other_Info.No_Original_BL = drHead["Original_BL"].ToString();
			oblxml.Other_Info.Issue_Place = drHead["Issue_Place"].ToString();
			oblxml.Other_Info.Issue_Date = InfraCellValueUtil.GetDateVal(drHead["Issue_Date"]);
			oblxml.Other_Info.Package_No_InWords = drHead["Package_No"].ToString();
			oblxml.ShipmentInfo.BySea.SCNInfo.ATA = InfraCellValueUtil.GetDateVal(drHead["ATA"]);

			// Each partner goes back under the Type it was stored with: UpdateMASTERJOBFILE writes
			// the local partner under its sOversea argument and the oversea one under sLocal.
			FillPartner(oblxml.LocalTradingPartner, "1");
			FillPartner(oblxml.OverseaTradingPartner, "2");
			FillPartner(oblxml.NotifyParty, "9");
			FillPartner(oblxml.SA, "3");
			FillPartner(oblxml.PSA, "6");
			FillPartner(oblxml.FreightForwarder, "7");

			// ResType "01P" is listed as "New" by GetDeclarationListingValueList, and ResCounter 1
			// makes this the copy's first response.
			oblxml.Resp.CreateDate = DateTime.Now;
			oblxml.Resp.SysID = SystemID;
			oblxml.Resp.DocID = "OBL";
			oblxml.Resp.ResType = "01P";
			oblxml.Resp.ResCounter = 1;
			oblxml.Resp.SendCode = sNewJobNo;
			oblxml.Resp.ResDate = DateTime.Now;

			// The header is written before any child rows; if it fails, CopyJob returns before the
			// carrier, item, container or vehicle inserts run.
			if (!sql.UpdateMASTERJOBFILE("INSERT", oblxml, "2", "1"))
				return false;

			// Each RELATEDTB2 row overwrites SecondCarrierInfo and is inserted at once; with no
			// rows, no second carrier is written. A null fromSCN becomes false.
			foreach (DataRow dr in sql.dsUser.Tables["RELATEDTB2"].Rows)
			{
				oblxml.SecondCarrierInfo.fromSCN = dr["fromSCN"] != DBNull.Value && Convert.ToBoolean(dr["fromSCN"]);
				oblxml.SecondCarrierInfo.Nationality.Code = dr["Nationality"].ToString();
				oblxml.SecondCarrierInfo.Nationality.Description = dr["Nationality_Desc"].ToString();
				oblxml.SecondCarrierInfo.SCN.Code = dr["SCN_No"].ToString();
				oblxml.SecondCarrierInfo.ShipFlag.Code = dr["ShipFlag"].ToString();
				oblxml.SecondCarrierInfo.ShipFlag.Description = dr["ShipFlag_Desc"].ToString();
				oblxml.SecondCarrierInfo.UnloadingPort.Code = dr["Unloading_port"].ToString();
				oblxml.SecondCarrierInfo.UnloadingPort.Description = dr["Unloading_portDesc"].ToString();
				oblxml.SecondCarrierInfo.VesselID.Code = dr["Vessel_id"].ToString();
				oblxml.SecondCarrierInfo.VesselID.Description = dr["Vessel_name"].ToString();
				oblxml.SecondCarrierInfo.VoyageNo.Code = dr["Voyage_no"].ToString();
				if (!sql.UpdateSECONDCARRIER("INSERT", oblxml))
					return false;
			}

			// Items go in with their dangerous goods, which the item procedure stores as well.
			foreach (DataRow dr in sql.dsUser.Tables["ITEM_DTLSMASTER"].Rows)
			{
				// Item numbers are kept from the old job, so the container links and vehicles
				// copied later still point at the same items.
				oblxml.Item.ItemNo = InfraCellValueUtil.GetIntVal(dr["Item_No"]);
				oblxml.Item.Cargo.PaymentType = dr["Payment_Type"].ToString();
				oblxml.Item.Cargo.CargoClass.Code = dr["Cargo_Class"].ToString();
				oblxml.Item.Cargo.CargoClass.Description = dr["Cargo_ClassDesc"].ToString();
				oblxml.Item.Cargo.CargoDescription.DescLine1 = dr["Cargo_Desc1"].ToString();
				oblxml.Item.Cargo.CargoDescription.DescLine2 = dr["Cargo_Desc2"].ToString();
				oblxml.Item.Marking = dr["mark_nos"].ToString();
				// A package count read as an int is stored in the double Packing.Quantity.
				oblxml.Item.Cargo.Packing.Quantity = InfraCellValueUtil.GetIntVal(dr["Package_No"]);
				oblxml.Item.Cargo.Packing.UOM.Code = dr["Package_Type"].ToString();
				oblxml.Item.Cargo.Weight.Quantity = InfraCellValueUtil.GetDoubleVal(dr["Gross_Weight"]);
				oblxml.Item.Cargo.Weight.UOM.Code = dr["Gross_Weight_Unit"].ToString();
				oblxml.Item.Cargo.Volume.Quantity = InfraCellValueUtil.GetDoubleVal(dr["Measurement"]);
				oblxml.Item.Cargo.Volume.UOM.Code = dr["Measurement_unit"].ToString();
				oblxml.Item.Cargo.Matrics.Quantity = InfraCellValueUtil.GetDoubleVal(dr["Matrics"]);
				oblxml.Item.Cargo.Matrics.UOM.Code = dr["Matrics_Unit"].ToString();
				oblxml.Item.HarmonisedCode = dr["HarmonisedCode"].ToString();

				// Only the first MASTER_DGS row for the item is used. With none, every
				// dangerous-goods field is reset, so the reused object does not carry the previous
				// item's values into this insert.
				DataRow[] drDGS = sql.dsUser.Tables["MASTER_DGS"].Select("Item_No=" + oblxml.Item.ItemNo);
				oblxml.Item.DGS.IsDG = drDGS.Length > 0;
				oblxml.Item.DGS.UNDG.Code = drDGS.Length > 0 ? drDGS[0]["UNDG_CODE"].ToString() : "";
				oblxml.Item.DGS.UNDG.Description = drDGS.Length > 0 ? drDGS[0]["UNDG_DESC"].ToString() : "";
				oblxml.Item.DGS.IMOClass.Code = drDGS.Length > 0 ? drDGS[0]["IMO_CLASS"].ToString() : "";
				oblxml.Item.DGS.LPKClass.Code = drDGS.Length > 0 ? drDGS[0]["LPK_CLASS"].ToString() : "";
				oblxml.Item.DGS.FlashPoint = drDGS.Length > 0 ? InfraCellValueUtil.GetIntVal(drDGS[0]["FLASH_POINT"]) : 0;
				if (!sql.UpdateITEM_DTLSMASTER("INSERT", oblxml))
					return false;
			}

			foreach (DataRow dr in sql.dsUser.Tables["EQPMMASTER"].Rows)
			{
				oblxml.Cont.ContainerNo = dr["Container_No"].ToString();
				oblxml.Cont.Size = InfraCellValueUtil.GetIntVal(dr["Container_Size"]);
				oblxml.Cont.ContainerType.Code = dr["Container_Type"].ToString();
				oblxml.Cont.TempStorage.Quantity = InfraCellValueUtil.GetIntVal(dr["Temperature_storage"]);
				oblxml.Cont.TempStorage.UOM.Code = dr["temperature_storageF"].ToString();
				oblxml.Cont.TempTrans.Quantity = InfraCellValueUtil.GetIntVal(dr["Temperature_transport"]);
				oblxml.Cont.TempTrans.UOM.Code = dr["Temperature_transportF"].ToString();
				oblxml.Cont.ContainerStatus.Code = dr["container_status"].ToString();
				oblxml.Cont.ContMovement = dr["container_movement"].ToString();
				oblxml.Cont.SealNo = dr["seal_number"].ToString();
				oblxml.Cont.SealParty.Code = dr["seal_party"].ToString();
				// The refercontact column goes into ReferContact.Description, not Code.
				oblxml.Cont.ReferContact.Description = dr["refercontact"].ToString();
				if (!sql.UpdateEQPMMASTER("INSERT", oblxml))
					return false;
			}

			// Links go in after both items and containers exist. Each row sets only Item.ItemNo
			// and Cont.ContainerNo; the other container fields still hold the last container's
			// values.
			foreach (DataRow dr in sql.dsUser.Tables["EQPMITEMMASTER"].Rows)
			{
				oblxml.Item.ItemNo = InfraCellValueUtil.GetIntVal(dr["Item_No"]);
				oblxml.Cont.ContainerNo = dr["Container_no"].ToString();
				if (!sql.UpdateEQPMITEMMASTER("INSERT", oblxml))
					return false;
			}

			foreach (DataRow dr in sql.dsUser.Tables["VEHICLE"].Rows)
			{
				oblxml.Item.ItemNo = InfraCellValueUtil.GetIntVal(dr["Item_No"]);
				// FillVehicle leaves RunningNo alone, so it is set on the next line from the old
				// row, keeping the old numbering.
				FillVehicle(oblxml.CarInfo, dr);
				oblxml.CarInfo.RunningNo = InfraCellValueUtil.GetIntVal(dr["RunningNo"]);
				if (!sql.UpdateVEHICLEMASTER("INSERT", oblxml))
					return false;
			}
			return true;
		}

		/// <summary>Fills tp from the old job's PARTNER row of sType; with no such row tp stays empty.</summary>
		private void FillPartner(TradingPartner tp, string sType)
		{
			// Type is matched as text. If several rows share a type, only the first is copied.
			DataRow[] drs = sql.dsUser.Tables["RELATEDTB1"].Select("Type='" + sType + "'");
			if (drs.Length == 0) return;
			tp.Trader.Code = drs[0]["Code"].ToString();
			tp.BusinessDtl.CompanyName = drs[0]["Name"].ToString();
			tp.BusinessDtl.MaillingAddr.Address1 = drs[0]["Address1"].ToString();
			tp.BusinessDtl.MaillingAddr.Address2 = drs[0]["Address2"].ToString();
			tp.BusinessDtl.MaillingAddr.Address3 = drs[0]["Address3"].ToString();
			tp.BusinessDtl.ROCNo = drs[0]["Roc_no"].ToString();
			tp.BusinessDtl.OrganizationType.Code = drs[0]["OrgType"].ToString();
			tp.BusinessDtl.AuthorisedCode = drs[0]["Auth_no"].ToString();
		}

		/// <summary>Fills car from a VEHICLE row, all but the running number.</summary>
		internal static void FillVehicle(SolvoRio.eManifest.CommonXML.Vehicle car, DataRow dr)
		{
			car.ChasisNo = dr["ChasisNo"].ToString();
			car.CarMake = dr["Make"].ToString();
			car.Model = dr["Model"].ToString();
			car.EngineNo = dr["EngineNo"].ToString();
			car.UseFlag = dr["UN"].ToString();
			// CC is read as a double; the other fields are copied as text.
			car.CarCC = InfraCellValueUtil.GetDoubleVal(dr["CC"]);
			car.YearManufacture = dr["YearMact"].ToString();
			car.Country = dr["Country"].ToString();
		}
	}
}
