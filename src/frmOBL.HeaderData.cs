/*
 * Moves Ocean B/L data between the form's controls and the shared oblxml object, and back from the
 * dataset sql.dsUser. The Save*XML methods copy control values into parts of oblxml: parties,
 * header, response, second carrier, master job and SCN. FillData fills the controls from the
 * RELATEDTB, RELATEDTB1 and RELATEDTB2 tables. Fill_Partner reads cmbDeclType.Value, so
 * Fill_Header must run before it. CheckExist counts rows for the job number in three tables, then
 * either rejects the number or deletes the incomplete job.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.StdLib.StdMethod;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns false before touching oblxml when the declaration type combo shows no text;
		/// otherwise it returns true. The local, oversea, SA and notify groups are copied only when
		/// their code box is non-blank, so a blank code leaves whatever oblxml already held for
		/// that party. PSA is always written and freight forwarder is always blanked.
		/// </summary>
		private bool SavePartnerXML()
		{
			if(cmbDeclType.Text.ToString().Equals("")){return false;}
			
			// Decl type "23" or "28" gives sLocal "1" and sOversea "2"; any other value, such as
			// "22", gives the reverse. These codes are separate from the "22"/"28A" test
			// Fill_Partner uses to place rows.
			if(cmbDeclType.Value.ToString().Equals("23") || cmbDeclType.Value.ToString().Equals("28"))
			{	sLocal = "1";
				sOversea ="2";
			}
			else
			{	
				sLocal = "2";
				sOversea ="1";
			}

			if(txtLocal.Text.Trim()!="")
			{	
				oblxml.LocalTradingPartner.Trader.Code = txtLocal.Text.Trim();
				oblxml.LocalTradingPartner.BusinessDtl.CompanyName = txtLocalName.Text.Trim();
				oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address1 = txtLocalAdd1.Text.Trim();
				oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address2 = txtLocalAdd2.Text.Trim();
				oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address3 = txtLocalAdd3.Text.Trim();
				oblxml.LocalTradingPartner.BusinessDtl.ROCNo = txtlocalROC.Text.Trim();
				// A null combo value becomes an empty code, so GetStringVal is only called with a
				// value present.
				if(cmbOrgType.Value == null)
					oblxml.LocalTradingPartner.BusinessDtl.OrganizationType.Code = "";
				else
					oblxml.LocalTradingPartner.BusinessDtl.OrganizationType.Code = InfraCellValueUtil.GetStringVal(cmbOrgType.Value);
			}
			if(txtOversea.Text.Trim()!="")
			{	oblxml.OverseaTradingPartner.Trader.Code = txtOversea.Text.Trim();
				oblxml.OverseaTradingPartner.BusinessDtl.CompanyName = txtOverseaName.Text.Trim();
				oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address1 = txtOverseaAdd1.Text.Trim();
				oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address2 = txtOverseaAdd2.Text.Trim();
				oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address3 = txtOverseaAdd3.Text.Trim();
				oblxml.OverseaTradingPartner.BusinessDtl.ROCNo = txtlocalROC.Text.Trim();
				if(cmbOrgType.Value == null)
					oblxml.OverseaTradingPartner.BusinessDtl.OrganizationType.Code = "";
				else
					oblxml.OverseaTradingPartner.BusinessDtl.OrganizationType.Code = InfraCellValueUtil.GetStringVal(cmbOrgType.Value);
			}
			if(txtSACode.Text.Trim()!="")
			{	oblxml.SA.Trader.Code = txtSACode.Text.Trim();
				oblxml.SA.BusinessDtl.CompanyName = txtSAName.Text.Trim();
				oblxml.SA.BusinessDtl.MaillingAddr.Address1 = txtSAAdd1.Text.Trim();
				oblxml.SA.BusinessDtl.MaillingAddr.Address2 = txtSAAdd2.Text.Trim();
				oblxml.SA.BusinessDtl.MaillingAddr.Address3 = txtSAAdd3.Text.Trim();
				oblxml.SA.BusinessDtl.AuthorisedCode = txtSAAgent.Text.Trim();
			}
			if(txtNotify.Text.Trim()!="")
			{	oblxml.NotifyParty.Trader.Code = txtNotify.Text.Trim();
				oblxml.NotifyParty.BusinessDtl.CompanyName = txtNotifyName.Text.Trim();
				oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address1 = txtNotifyAdd1.Text.Trim();
				oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address2 = txtNotifyAdd2.Text.Trim();
				oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address3 = txtNotifyAdd3.Text.Trim();
				oblxml.NotifyParty.BusinessDtl.ROCNo = txtNotifyROC.Text.Trim();
			}
			// PSA fields are copied even when the boxes are blank, so empty text becomes empty
			// strings in oblxml.
			oblxml.PSA.Trader.Code = txtPSACode.Text.Trim();
			oblxml.PSA.BusinessDtl.CompanyName = txtPSAName.Text.Trim();
			oblxml.PSA.BusinessDtl.MaillingAddr.Address1 = txtPSAAdd1.Text.Trim();
			oblxml.PSA.BusinessDtl.MaillingAddr.Address2 = txtPSAAdd2.Text.Trim();
			oblxml.PSA.BusinessDtl.MaillingAddr.Address3 = txtPSAAdd3.Text.Trim();
			oblxml.PSA.BusinessDtl.AuthorisedCode = txtPSAAgent.Text.Trim();
			
			// No control feeds the freight forwarder, so every save resets all six of its fields
			// to empty strings.
			oblxml.FreightForwarder.Trader.Code="";
			oblxml.FreightForwarder.BusinessDtl.CompanyName="";
			oblxml.FreightForwarder.BusinessDtl.MaillingAddr.Address1="";
			oblxml.FreightForwarder.BusinessDtl.MaillingAddr.Address2="";
			oblxml.FreightForwarder.BusinessDtl.MaillingAddr.Address3="";
			oblxml.FreightForwarder.BusinessDtl.AuthorisedCode="";
			
			return true;

		}

		/// <summary>
		/// Always returns true. Port codes and descriptions, origin description and port operator
		/// are copied untrimmed, while most other text is trimmed. The ETA, issue and ATA dates are
		/// converted through GetDateVal.
		/// </summary>
		private bool SaveHeaderXML()
		{	
			oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();
			oblxml.JobInfo.AgentCode = "";
			oblxml.JobInfo.UserID = lblUser.Text.Trim();
			// The value is read only when the combo shows text; with no text the declaration code
			// becomes an empty string.
			if(!cmbDeclType.Text.Equals(""))
				oblxml.JobInfo.DeclType.Code  = InfraCellValueUtil.GetStringVal(cmbDeclType.Value);
			else
				oblxml.JobInfo.DeclType.Code= "";
			
			oblxml.HeaderCargoDesc = txtHeaderCargoDesc.Text.Trim();
			oblxml.ShipmentInfo.DestinationPort.Code = txtDest.Text;
			oblxml.ShipmentInfo.DestinationPort.Description = lblDest.Text;
			oblxml.ShipmentInfo.LoadingPort.Code = txtLoad.Text;
			oblxml.ShipmentInfo.LoadingPort.Description = lblLoad.Text;
			oblxml.ShipmentInfo.DischargePort.Code = txtDisch.Text;
			oblxml.ShipmentInfo.DischargePort.Description = lblDisch.Text;
			oblxml.ShipmentInfo.TranshipmentPort.Code = txtTrans.Text;
			oblxml.ShipmentInfo.TranshipmentPort.Description = lblTrans.Text;

			// The operator code comes from the combo's displayed text, not its Value.
			oblxml.ShipmentInfo.PortOprt.Operator.Code = cmbPort.Text;
			oblxml.ShipmentInfo.PortOprt.Operator.Description = lblPort.Text;

			oblxml.ShipmentInfo.BySea.SCNInfo.SCNNo = txtSCN.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code = txtVesselID.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Description = lblVID.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.VoyageNo =txtVoyage.Text.Trim();
			oblxml.ShipmentInfo.BySea.OceanBL = txtOCBL.Text.Trim();
			oblxml.ShipmentInfo.CustomsStation.Code = cmbCS.Text.Trim();
			oblxml.ShipmentInfo.CustomsStation.Description = lblCustomsStation.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.ShipFlag.Code = cmbShipFlag.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.Nationality.Code = cmbNationality.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.ETA = InfraCellValueUtil.GetDateVal(ETA.Value);
			// The Value is read only when the combo shows text; blank text stores an empty origin
			// code.
			if(cmbOrigin.Text.ToString().Equals(""))
				oblxml.ShipmentInfo.Origin.Code = "";
			else
				oblxml.ShipmentInfo.Origin.Code = cmbOrigin.Value.ToString();
			oblxml.ShipmentInfo.Origin.Description = lblOrigin.Text;
			oblxml.Other_Info.Freight_Charges = txtFreight_Charges.Text.Trim();
			oblxml.Other_Info.Freight_Payable = txtFreight_Payable.Text.Trim();
			oblxml.Other_Info.Issue_Date = InfraCellValueUtil.GetDateVal(txtIssue_Date.Value);
			oblxml.Other_Info.Issue_Place = txtIssue_Place.Text.Trim();
			oblxml.Other_Info.No_Original_BL = txtOriginal_BL.Text.Trim();
			oblxml.Other_Info.Package_No_InWords = txtPackage_Nos.Text.Trim();
			oblxml.ShipmentInfo.BySea.SCNInfo.ATA = InfraCellValueUtil.GetDateVal(ATA.Value);
			return true;
		}

		/// <summary>
		/// Builds a fixed response record: DocID "OBL", type "01P", counter 1, and SendCode set to
		/// the job number. CreateDate and ResDate come from two separate DateTime.Now calls, so
		/// they may differ slightly. All officer, status and reference fields are blanked.
		/// </summary>
		private bool SaveResponseXML()
		{	oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();
			oblxml.Resp.CreateDate = DateTime.Now;
			oblxml.Resp.SysID = SystemID;
			oblxml.Resp.DocID = "OBL";
			oblxml.Resp.ResType = "01P";  
			oblxml.Resp.ResCounter = 1;
			oblxml.Resp.SendCode = txtJobNo.Text.Trim();
			oblxml.Resp.ResDate =DateTime.Now;   
			oblxml.Resp.Officer = "";
			oblxml.Resp.OffName = "";
			oblxml.Resp.Station = "";
			oblxml.Resp.StatusCode = "" ;
			oblxml.Resp.Remark = "";
			oblxml.Resp.SendSnrf = "";
			oblxml.Resp.RecvSnrf ="" ;
			oblxml.Resp.HBLNo ="";
			oblxml.Resp.RegNo ="";
			return true;
		}

		/// <summary>
		/// Copies the second carrier controls that Fill_SecondCarrier loads from RELATEDTB2.
		/// fromSCN follows chkDefault2, and the unloading port code is left untrimmed.
		/// </summary>
		private bool SaveSecondCarrierXML()
		{
			oblxml.SecondCarrierInfo.fromSCN = chkDefault2.Checked;
			oblxml.SecondCarrierInfo.Nationality.Code = cmbNationality2.Text.Trim();
			oblxml.SecondCarrierInfo.Nationality.Description = lblNat2.Text;
			oblxml.SecondCarrierInfo.SCN.Code = txtSCN2.Text.Trim();
			oblxml.SecondCarrierInfo.ShipFlag.Code = cmbShipFlag2.Text.Trim();
			oblxml.SecondCarrierInfo.ShipFlag.Description = lblShip2.Text.Trim();
			oblxml.SecondCarrierInfo.UnloadingPort.Code = txtDisch2.Text;
			oblxml.SecondCarrierInfo.UnloadingPort.Description = lblDisch2.Text.Trim();
			oblxml.SecondCarrierInfo.VesselID.Code = txtVesselID2.Text.Trim();
			oblxml.SecondCarrierInfo.VesselID.Description = lblVID2.Text.Trim();
			oblxml.SecondCarrierInfo.VoyageNo.Code = txtVoy2.Text.Trim();

			return true;
		}

		/// <summary>
		/// Stamps a new job with status "A" and send status "P" and a creation time of now. When
		/// ResType is "963", sql.GetLatestResponseInfo receives oblxml by ref after those fields
		/// are set, so anything it writes there replaces them. The last-update fields and
		/// Cancellation are set after that call and therefore always hold these values.
		/// </summary>
		private bool SaveMasterJobXML()
		{	oblxml.JobInfo.JobNo = txtJobNo.Text.Trim();
			oblxml.JobInfo.AgentCode = "";
			oblxml.JobInfo.UserID = lblUser.Text.Trim();
			oblxml.JobInfo.Create_Date = DateTime.Now;
			oblxml.JobInfo.Status ="A";  //A - ALive D - Dead
			oblxml.JobInfo.Send_Status ="P";  // P - Pending  S - Sent
			if (ResType.Equals("963"))
			{
				sql.GetLatestResponseInfo(ResType,txtJobNo.Text.Trim(),ref oblxml);
			}
			oblxml.JobInfo.LastUpdate_By = lblUser.Text.Trim();
			oblxml.JobInfo.LastUpdate_Date = DateTime.Now;
			oblxml.JobInfo.Cancellation = false;
			return true;
		}

		/// <summary>
		/// The job number here comes from the label lblJobNo, not from txtJobNo as in the other
		/// save methods.
		/// </summary>
		private bool SaveVANSCNXML()
		{	oblxml.SCNNo = txtSCN.Text.Trim();
			oblxml.JobNo = lblJobNo.Text;
			return true;
		}

		/// <summary>
		/// The order is required. Fill_Header sets cmbDeclType.Value, and Fill_Partner reads it to
		/// decide which partner rows go to the local or oversea boxes. Nil-cargo data is filled
		/// only when MessageType is exactly "NIL".
		/// </summary>
		private void FillData()
		{
			Fill_Header();
			Fill_Partner();
			Fill_Item();
			Fill_SecondCarrier();
			if(MessageType.Equals("NIL"))
				Fill_NilCargo ();
		}

		/// <summary>
		/// The job number is always set from JobNo. Everything else comes only from row 0 of
		/// RELATEDTB; with no rows, the controls keep their previous contents. Dates pass through
		/// GetDateVal before going into the date controls.
		/// </summary>
		private void Fill_Header()
		{	txtJobNo.Text = JobNo;
			if(sql.dsUser.Tables["RELATEDTB"].Rows.Count >0)
			{
				cmbDeclType.Value = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Decl_Type"].ToString();
								
				txtDest.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Dest_Port"].ToString();
				txtLoad.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Load_Port"].ToString();
				txtDisch.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Discharge_Port"].ToString();
				txtTrans.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Transhipment_Port"].ToString();
				// The destination description is shown only when a destination code exists. The
				// other port descriptions are copied as stored, even when their code is blank.
				lblDest.Text = ( txtDest.Text.Trim() =="" ? "" :sql.dsUser.Tables["RELATEDTB"].Rows[0]["Dest_PortDesc"].ToString());
				lblLoad.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Load_PortDesc"].ToString();
				lblDisch.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Discharge_PortDesc"].ToString();
				lblTrans.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Transhipment_PortDesc"].ToString();

				cmbPort.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Port_Operator"].ToString();
				
				txtSCN.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["SCN_No"].ToString();
				txtVesselID.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Vessel_ID"].ToString();
				lblVID.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Vessel_Name"].ToString();
				cmbNationality.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Nationality"].ToString();
				cmbShipFlag.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["ShipFlag"].ToString();
				txtVoyage.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Voy_No"].ToString();
				txtOCBL.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Ocean_BL"].ToString();
				cmbCS.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Station"].ToString();
				lblCustomsStation.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["StationDesc"].ToString();
				ETA.Value =InfraCellValueUtil.GetDateVal(sql.dsUser.Tables["RELATEDTB"].Rows[0]["ETA"]);
				cmbOrigin.Value = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Origin"].ToString();
				txtHeaderCargoDesc.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["CargoDesc"].ToString();
				txtFreight_Charges.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Freight_Charges"].ToString();
				txtFreight_Payable.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Freight_Payable"].ToString();
				txtOriginal_BL.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Original_BL"].ToString();
				txtIssue_Place.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Issue_Place"].ToString();
				txtIssue_Date.Value = InfraCellValueUtil.GetDateVal(sql.dsUser.Tables["RELATEDTB"].Rows[0]["Issue_Date"]);
				txtPackage_Nos.Text = sql.dsUser.Tables["RELATEDTB"].Rows[0]["Package_No"].ToString();
				ATA.Value =InfraCellValueUtil.GetDateVal(sql.dsUser.Tables["RELATEDTB"].Rows[0]["ATA"]);
			}
		}

		
		/// <summary>
		/// Only row 0 of RELATEDTB2 is used, and with no rows nothing changes. The fromSCn column
		/// must hold a value Convert.ToBoolean accepts, such as a bit or a "True"/"False" string.
		/// </summary>
		private void Fill_SecondCarrier()
		{
			if(sql.dsUser.Tables["RELATEDTB2"].Rows.Count >0)
			{
				txtSCN2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["SCN_No"].ToString();
				txtVesselID2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["Vessel_ID"].ToString();
				lblVID2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["Vessel_Name"].ToString();
				cmbNationality2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["Nationality"].ToString();
				lblNat2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["Nationality_Desc"].ToString();
				cmbShipFlag2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["ShipFlag"].ToString();
				lblShip2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["ShipFlag_Desc"].ToString();
				txtDisch2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["Unloading_Port"].ToString();
				lblDisch2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["Unloading_PortDesc"].ToString();
				txtVoy2.Text = sql.dsUser.Tables["RELATEDTB2"].Rows[0]["voyage_no"].ToString();
				chkDefault2.Checked =Convert.ToBoolean(sql.dsUser.Tables["RELATEDTB2"].Rows[0]["fromSCn"]);
			
			}
		}
		
		
		/// <summary>
		/// Walks every row of RELATEDTB1, and the Type column picks the target boxes. Types "6"
		/// (PSA) and "9" (notify) are always copied. Type "3" (SA) is copied only when both code
		/// and name are non-blank. Unknown types are ignored. When two rows share a type, the later
		/// row overwrites the earlier one.
		/// </summary>
		private void Fill_Partner()
		{	string s = "";
			try
			{
				foreach(DataRow dr in sql.dsUser.Tables["RELATEDTB1"].Rows)
				{	s = dr["Type"].ToString();
					if(s.Equals("2"))
					{
						// Types "1" and "2" swap slots by declaration type. With decl type "22" or
						// "28A", a Type "2" row goes to the oversea boxes; with "23", the same row
						// goes to the local boxes. Only the local slot receives ROC number and
						// organisation type.
						if(cmbDeclType.Value.ToString().Equals("22") || cmbDeclType.Value.ToString().Equals("28A"))
						{
							txtOversea.Text = dr["Code"].ToString();
							txtOverseaName.Text = dr["Name"].ToString();
							txtOverseaAdd1.Text = dr["Address1"].ToString();
							txtOverseaAdd2.Text = dr["Address2"].ToString();
							txtOverseaAdd3.Text = dr["Address3"].ToString();
						}
						else
						{
							txtLocal.Text = dr["Code"].ToString();
							txtLocalName.Text = dr["Name"].ToString();
							txtLocalAdd1.Text = dr["Address1"].ToString();
							txtLocalAdd2.Text = dr["Address2"].ToString();
							txtLocalAdd3.Text = dr["Address3"].ToString();
							txtlocalROC.Text = dr["Roc_no"].ToString();
							cmbOrgType.Value = dr["OrgType"].ToString();
						}
					}
					else if(s.Equals("1"))
					{
						if(cmbDeclType.Value.ToString().Equals("22") || cmbDeclType.Value.ToString().Equals("28A"))
						{
							txtLocal.Text = dr["Code"].ToString();
							txtLocalName.Text = dr["Name"].ToString();
							txtLocalAdd1.Text = dr["Address1"].ToString();
							txtLocalAdd2.Text = dr["Address2"].ToString();
							txtLocalAdd3.Text = dr["Address3"].ToString();
							txtlocalROC.Text = dr["Roc_no"].ToString();
							cmbOrgType.Value = dr["OrgType"].ToString();
						}
						else
						{
							txtOversea.Text = dr["Code"].ToString();
							txtOverseaName.Text = dr["Name"].ToString();
							txtOverseaAdd1.Text = dr["Address1"].ToString();
							txtOverseaAdd2.Text = dr["Address2"].ToString();
							txtOverseaAdd3.Text = dr["Address3"].ToString();
						}
					}				
					else if (s.Equals("3"))
					{	if(dr["Code"].ToString().Trim()!="" && dr["Name"].ToString()!="")
						{
							txtSACode.Text = dr["Code"].ToString();
							txtSAName.Text = dr["Name"].ToString();
							txtSAAdd1.Text = dr["Address1"].ToString();
							txtSAAdd2.Text = dr["Address2"].ToString();
							txtSAAdd3.Text = dr["Address3"].ToString();
							txtSAAgent.Text = dr["Auth_no"].ToString();
						}
					}
					else if (s.Equals("6"))
					{
						txtPSACode.Text = dr["Code"].ToString();
						txtPSAName.Text = dr["Name"].ToString();
						txtPSAAdd1.Text = dr["Address1"].ToString();
						txtPSAAdd2.Text = dr["Address2"].ToString();
						txtPSAAdd3.Text = dr["Address3"].ToString();
						txtPSAAgent.Text = dr["Auth_no"].ToString();
					}
					else if (s.Equals("9"))
					{
						txtNotify.Text = dr["Code"].ToString();
						txtNotifyName.Text = dr["Name"].ToString();
						txtNotifyAdd1.Text = dr["Address1"].ToString();
						txtNotifyAdd2.Text = dr["Address2"].ToString();
						txtNotifyAdd3.Text = dr["Address3"].ToString();
						txtNotifyROC.Text = dr["Roc_No"].ToString();
					}
				}
				
				
			} 
			catch(Exception e)
			{
				// Any exception, such as a missing column or a null declaration value, is shown
				// with its stack trace. The remaining rows are skipped, and values from earlier
				// rows stay in the boxes.
				MessageBox.Show(e.Message + e.StackTrace);
			}
		}

		private void Fill_Item()
		{
			
		}

		/// <summary>
		/// Returns true when the job number may be used. Quotes in the job number are doubled to
		/// keep the SQL string literal intact. Only when MASTER_JOB and the 'M' SHIPMENT rows both
		/// exist is anything done. If 'M' PARTNER rows also exist, the number is rejected; if not,
		/// the job counts as incomplete and is deleted, and true is still returned. If either count
		/// is zero, nothing happens.
		/// </summary>
		public bool CheckExist()
		{	bool bNotExist = true;
		    int iMasterJob = 0 ;
		    int iShipment = 0;
			int iPartner = 0;
		    sql.ExcuteScalarInt("select count(*) from  MASTER_JOB  where Job_No ='" + txtJobNo.Text.Trim().Replace("'", "''") + "'",ref iMasterJob);
			sql.ExcuteScalarInt("select count(*) from  SHIPMENT  where Job_No ='" + txtJobNo.Text.Trim().Replace("'", "''") + "' AND Manifest='M'",ref iShipment);
			sql.ExcuteScalarInt("select count(*) from  PARTNER  where Job_No ='" + txtJobNo.Text.Trim().Replace("'", "''") + "' AND Manifest='M'",ref iPartner);
		    if (iMasterJob > 0 && iShipment>0)
			{
				if(iPartner >0)
				{
					// Clearing the box makes the user type a different job number before
					// continuing.
					MessageBox.Show(" Job No already exist! ","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtJobNo.Text = "";
					bNotExist = false;
				}

				else
				{
					// If the delete fails, the error from sql.GetErrorMsg is shown, but the method
					// still returns true.
					if(!sql.Delete_IncompleteJob(txtJobNo.Text.Trim()))
						MessageBox.Show(sql.GetErrorMsg);
				}
			}
		   return bNotExist;
		}
	}
}
