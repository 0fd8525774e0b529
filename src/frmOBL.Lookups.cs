/*
 * Shows a lookup dialog for each coded field on the ocean bill of lading form and copies the
 * picked row back into that field's controls. Most buttons pass a fixed option number to
 * LookUpForm, which chooses a reference table, filter and columns, shows the dialog, and then
 * writes the chosen values into the matching text boxes, labels and combos. The ship call and
 * vessel buttons build their own dialogs, and the ship call ones can read their list from an XML
 * file. The TextChanged handlers keep each combo's description label in step with its active row,
 * and clear the combo when no row matches.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ra.StandardUI;

namespace SolvoRio.eManifest.OceanBL
{
    public partial class frmOBL : Form
    {
        /// <summary>
        /// Both switches must agree on each option number: the first picks the list, and the second
        /// reads sSelected positions that follow that list's column order. Options 2 and 21, 12 and
        /// 17, 14 and 19, and 15 and 20 show the same list but fill different controls.
        /// </summary>
        private void LookUpForm(int nOption)
        {
            // A new dialog is made on every call, so no selection carries over from a previous
            // lookup.
            frmLookup f = new frmLookup();
            // An option with no case here skips FillList but still reaches ShowDialog below.
            switch(nOption){
                case 1:
                    // FillList gets a caption, a table, a filter expression, comma-separated
                    // source columns, matching header texts, matching pixel widths, and the
                    // separator used in those three lists.
                    f.FillList("Loading Port",dsRef.Tables["PORT"],"","Code,Description,Country","Code,Description,Country","80,185,90",",");
                    break;
                case 2:
                // Options 2 and 21 share this discharge port list. Only the second switch tells
                // them apart, writing to txtDisch or txtDisch2.
                case 21:
                    f.FillList("Discharge Port",dsRef.Tables["PORT"],"","Code,Description,Country","Code,Description,Country","80,185,90",",");
                    break;
                case 3:
                    f.FillList("Destination Port",dsRef.Tables["PORT"],"","Code,Description,Country","Code,Description,Country","80,185,90",",");
                    break;
                case 4:
                    f.FillList("Port",dsRef.Tables["PORTOPR"],"","Code,Desc1","Code,Description","80,270",",");
                    break;
                case 5:
                    f.FillList("Transshipment Port",dsRef.Tables["PORT"],"","Code,Description,Country","Code,Description,Country","80,185,90",",");
                    break;
                case 6:
                    // Trader lists differ only by CATEGORY filter: '2' here, '1' for option 8, '3'
                    // for option 10, '6' or '3' for option 11 and '7' for option 29. Option 9 has
                    // no filter, so a trader of any category can be picked.
                    f.FillList("Local Trader",dsRef.Tables["TRADER"],"CATEGORY='2'","TRADER,NAME,ROC_NO","Code,Name,ROC NO","80,190,80",",");
                    break;
                case 7:
                    f.FillList("Organization Type",dsRef.Tables["ORGTYPE"],"","CODE,DESCRIPTION","Code,Description","80,270",",");
                    break;
                case 8:
                    f.FillList("Oversea Trader",dsRef.Tables["TRADER"],"CATEGORY='1'","TRADER,NAME","Code,Name","80,270",",");
                    break;
                case 9:
                    f.FillList("Notify Party",dsRef.Tables["TRADER"],"","TRADER,NAME","Code,Name","80,270",",");
                    break;
                case 10:
                    f.FillList("Shipping Agent",dsRef.Tables["TRADER"],"CATEGORY='3'","TRADER,NAME,AUTH_CODE","Code,Name,Agent Code","80,190,80",",");
                    break;
                case 11:
                    f.FillList("PSA/SA",dsRef.Tables["TRADER"],"CATEGORY='6' or CATEGORY='3'","TRADER,NAME,AUTH_CODE","Code,Name,Agent Code","80,190,80",",");
                    break;
                case 12:
                case 17:
                    // The SCN list has ten columns, so sSelected has indexes 0 to 9. Job_no is
                    // last, at index 9, with a narrow width of 10.
                    f.FillList("Ship Call No",dsSCN.Tables["SCNNOLIST"],"","SCN_NO,ShipFlag,Nationality,ShipType,VesselID,VesselName,Voyage_No,Customs_Station,Customs_StationDesc,Job_no","SCN NO,Ship Flag,Nationality,Ship Type,Vessel ID,Vessel Name,Voyage No,Customs Station,Customs StationDesc,Job No","70,70,70,70,70,70,70,70,70,10",",");
                    break;
                case 14:
                case 19:
                    f.FillList("Nationality",dsRef.Tables["COUNTRY"],"","CODE,DESCRIPTION","Code,Description","80,270",",");
                    break;
                case 15:
                case 20:
                    f.FillList("Ship Flag",dsRef.Tables["COUNTRY"],"","CODE,DESCRIPTION","Code,Description","80,270",",");
                    break;
                case 16:
                    f.FillList("Customs Station",dsRef.Tables["CUSTSTATION"],"","CODE,DESCRIPTION","Code,Description","80,270",",");
                    break;
                case 22:
                    f.FillList("Package Type",dsRef.Tables["PACKAGE"],"","Code,Description","Code,Description","80,270",",");
                    break;
                case 23:
                    f.FillList("Harmonised Code",dsRef.Tables["TARIFF"],"","Code,Description","Code,Description","80,270",",");
                    break;
                case 24:
                    f.FillList("Unit",dsRef.Tables["GWUNIT"],"","Code,Description","Code,Description","80,270",",");
                    break;
                case 25:
                case 26:
                    f.FillList("Unit",dsRef.Tables["UNIT"],"","Code,Description","Code,Description","80,270",",");
                    break;
                case 27:
                    f.FillList("Reefer Contact",dsRef.Tables["REFER"],"","Code,Name","Code,Name","80,270",",");
                    break;
                case 28:
                    f.FillList("Cargo Class",dsRef.Tables["CARGO_CLASS"],"","Code,Description","Code,Description","80,270",",");
                    break;
                case 29:
                    f.FillList("Freight Forwarder",dsRef.Tables["TRADER"],"CATEGORY='7'","TRADER,NAME,AUTH_CODE","CODE,NAME,Agent Code","80,190,80",",");
                    break;
                    
            }
            // ShowDialog is modal, so bSelect and sSelected are read only after the user closes
            // the dialog.
            f.ShowDialog();
            
            // When bSelect is false, no control on this form is changed.
            if(f.bSelect){
                switch(nOption){
                    case 1:
                        // Index 0 is the first listed column (the code) and index 1 the second
                        // (the description). The same pattern holds for most single-code lookups
                        // below.
                        lblLoad.Text = f.sSelected[1];
                        txtLoad.Text  = f.sSelected[0];		
                        break;
                    case 2:
                        lblDisch.Text = f.sSelected[1];
                        txtDisch.Text = f.sSelected[0]; 
                        break;
                    case 3:
                        lblDest.Text =  f.sSelected[1];
                        txtDest.Text = f.sSelected[0]; 
                        break;
                    case 4:
                        cmbPort.Text =  f.sSelected[0];
                        lblPort.Text =  f.sSelected[1];						
                        break;
                    case 5:
                        lblTrans.Text =  f.sSelected[1];
                        txtTrans.Text =  f.sSelected[0];
                        break;
                    case 6:
                        txtLocal.Text = f.sSelected[0];
                        txtLocalName.Text =  f.sSelected[1];
                        // The filter is built from txtLocal.Text, which was set just above. That
                        // assignment must stay first, or the addresses would come from the
                        // previous trader. Each DispDesc call gets the TRADER table, a filter on
                        // this code with category '2', and the column to read.
                        txtLocalAdd1.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtLocal.Text + "' AND CATEGORY='2'","ADDRESS1");
                        txtLocalAdd2.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtLocal.Text + "' AND CATEGORY='2'","ADDRESS2");
                        txtLocalAdd3.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtLocal.Text + "' AND CATEGORY='2'","ADDRESS3");
                        // ROC_NO is the third column of option 6's list, so it comes straight from
                        // sSelected[2] with no table lookup.
                        txtlocalROC.Text =  f.sSelected[2];				
                        // The organization type is set through Value from the trader row, not
                        // typed as Text the way option 7 sets it.
                        cmbOrgType.Value =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtLocal.Text + "' AND CATEGORY='2'","ORG_TYPE");
                        break;
                    case 7:
                        cmbOrgType.Text =  f.sSelected[1];
                        cmbOrgType.Value =  f.sSelected[0];
                        break;
                    case 8:
                        txtOversea.Text = f.sSelected[0];
                        txtOverseaName.Text =  f.sSelected[1];						
						// Same lookup order as option 6, filtered to category '1'. Option 8's list
						// has no ROC column and this case sets no ROC field.
						txtOverseaAdd1.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtOversea.Text + "' AND CATEGORY='1'","ADDRESS1");
						txtOverseaAdd2.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtOversea.Text + "' AND CATEGORY='1'","ADDRESS2");
						txtOverseaAdd3.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtOversea.Text + "' AND CATEGORY='1'","ADDRESS3");
                        break;
                    case 9:
                        txtNotify.Text = f.sSelected[0];
                        txtNotifyName.Text =  f.sSelected[1];
                        // No category is part of this filter, so it matches the code in any
                        // category. The ROC number is read from the table because option 9's list
                        // does not include ROC_NO.
                        txtNotifyAdd1.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtNotify.Text + "'","ADDRESS1");
                        txtNotifyAdd2.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtNotify.Text + "'","ADDRESS2");
                        txtNotifyAdd3.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtNotify.Text + "'","ADDRESS3");
                        txtNotifyROC.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtNotify.Text + "'","ROC_NO");
                        break;
                    case 10:						
                        txtSACode.Text = f.sSelected[0];
                        txtSAName.Text =  f.sSelected[1];
                        txtSAAdd1.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtSACode.Text + "' AND CATEGORY='3'","ADDRESS1");
                        txtSAAdd2.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtSACode.Text + "' AND CATEGORY='3'","ADDRESS2");
                        txtSAAdd3.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtSACode.Text + "' AND CATEGORY='3'","ADDRESS3");
                        // AUTH_CODE is read again through DispDesc, even though option 10's list
                        // also holds it at sSelected[2].
                        txtSAAgent.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtSACode.Text + "' AND CATEGORY='3'","AUTH_CODE");
                        break;
                    case 11:
                        txtPSACode.Text = f.sSelected[0];
                        txtPSAName.Text =  f.sSelected[1];
                        // The brackets around the OR are needed. Without them, AND would bind only
                        // to CATEGORY='6', and any category '3' row would match whatever the code.
                        txtPSAAdd1.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtPSACode.Text + "' AND ( CATEGORY='6' or CATEGORY='3') ","ADDRESS1");
                        txtPSAAdd2.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtPSACode.Text + "' AND ( CATEGORY='6' or CATEGORY='3') ","ADDRESS2");
                        txtPSAAdd3.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtPSACode.Text + "' AND ( CATEGORY='6' or CATEGORY='3') ","ADDRESS3");
                        txtPSAAgent.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtPSACode.Text + "' AND ( CATEGORY='6' or CATEGORY='3') ","AUTH_CODE");
                        break;
                    case 12:
                        // The indexes follow option 12's column list. For example, 9 is Job_no, 4
                        // is VesselID, 5 is VesselName, 7 is Customs_Station and 6 is Voyage_No.
                        lblJobNo.Text =  f.sSelected[9];
                        txtSCN.Text = f.sSelected[0];
                        txtVesselID.Text =  f.sSelected[4];                        
                        lblVID.Text = f.sSelected[5];
                        cmbCS.Text = f.sSelected[7];
                        txtVoyage.Text =  f.sSelected[6];
                        // Rows.Find with an object array needs SCNTRADER to have a two-column
                        // primary key. The key here is the chosen SCN number and the literal "4".
                        object[] parr = new object[2];
                        parr[0] = f.sSelected[0];parr[1]="4";
                        DataRow dr = dsSCN.Tables["SCNTRADER"].Rows.Find(parr);
                        // If no SCNTRADER row matches, the PSA fields keep whatever they held
                        // before.
                        if(dr != null){
                            txtPSACode.Text = dr["Trd_Code"].ToString();
                            txtPSAName.Text = dr["Name"].ToString();
                            txtPSAAdd1.Text = dr["Address1"].ToString();
                            txtPSAAdd2.Text = dr["Address2"].ToString();
                            txtPSAAdd3.Text = dr["Address3"].ToString();
                            txtPSAAgent.Text = dr["Auth_Code"].ToString();
                        }
						break;
					
					
					
                    case 14:
						cmbNationality.Text =  f.sSelected[0];
						lblNat.Text = f.sSelected[1];
						break;
					
					
					
                    case 15:
						cmbShipFlag.Text =  f.sSelected[0];
						lblShip.Text =  f.sSelected[1];
						break;
					
					
					
                    case 16:
						cmbCS.Text =  f.sSelected[0];
						lblCustomsStation.Text =  f.sSelected[1];
						break;
					

                    // Option 17 reads the same SCN list as option 12 into the second vessel's
                    // fields. Index 2 is Nationality and index 1 is ShipFlag. No job number or PSA
                    // data is set here.
                    case 17:
						txtSCN2.Text =  f.sSelected[0];						
						txtVesselID2.Text =  f.sSelected[4];                        
						lblVID2.Text = f.sSelected[5];
						cmbNationality2.Text =  f.sSelected[2];
						cmbShipFlag2.Text =  f.sSelected[1];
						txtVoy2.Text =  f.sSelected[6];
						break;
					


                    case 19:
						cmbNationality2.Text = f.sSelected[0];
						lblNat2.Text =  f.sSelected[1];
						break;
					
					
					
                    case 20:
						cmbShipFlag2.Text =  f.sSelected[0];
						lblShip2.Text =  f.sSelected[1];
						break;
					
					
					
                    case 21:
						lblDisch2.Text =  f.sSelected[1];
						txtDisch2.Text =  f.sSelected[0];
						break;
					
					
					
                    case 22:
						cmbPackType.Text =  f.sSelected[0];
						lblPackType.Text =  f.sSelected[1];
						break;
					
					
					
                    case 23:
						// Only the first seven characters of the tariff code are kept. For
						// example, "8471300010" becomes "8471300" in both HS controls.
						cmbHSCode.Text = f.sSelected[0].Substring(0,7);
						txtHSCode.Text = f.sSelected[0].Substring(0,7);
						txtCargoDesc1.Text =  f.sSelected[1];
                        // The description is also stored in sCargoDesc1, so the field keeps a copy
                        // apart from the text box.
                        sCargoDesc1 = txtCargoDesc1.Text;
						break;
					
					
					
                    case 24:
						// The gross unit is set through Value, while the two UNIT options below
						// set Text.
						cmbGrossUnit.Value =  f.sSelected[0];
						break;
					
					
					
                    case 25:
						// Options 25 and 26 read the same UNIT table. The option number alone
						// decides whether the metric or the measurement combo gets the code.
						cmbMatricsUnit.Text =  f.sSelected[0];
						break;
					
					
				
                    case 26:
						cmbMeasurementUnit.Text =  f.sSelected[0];
						break;
				
					
					
                    case 27:
						// The reefer combo gets the Name column at index 1, not the code.
						cmbReefer.Text =  f.sSelected[1];
						break;
					

                    case 28:
						cmbCargoClass.Text = f.sSelected[0];
						lblCargoClass.Text = f.sSelected[1];
                        // One pick fills both cargo class combos and both description labels with
                        // the same code and text.
                        uCBNilCargoClass.Text = f.sSelected[0];
                        lbNILCargoClassDesc.Text = f.sSelected[1];
						break;
                    case 29:
                        txtFWCode.Text = f.sSelected[0];
                        txtFWName.Text =  f.sSelected[1];
                        // Same lookup order as option 10, filtered to category '7'. The code must
                        // be written to txtFWCode first because the filter reads it.
                        txtFWAddress1.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtFWCode.Text + "' AND CATEGORY='7'","ADDRESS1");
                        txtFWAddress2.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtFWCode.Text + "' AND CATEGORY='7'","ADDRESS2");
                        txtFWAddress3.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtFWCode.Text + "' AND CATEGORY='7'","ADDRESS3");
                        txtFWAgentCode.Text =  SolvoRio.StdLib.StdMethod.clsStd.DispDesc(dsRef.Tables["TRADER"],"TRADER='" + txtFWCode.Text + "' AND CATEGORY='7'","AUTH_CODE");
						break;
				}
			}
		}


		/// <summary>
		/// Each button handler below only passes its fixed option number, and LookUpForm does the
		/// rest.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			LookUpForm(1);
		}
		


		private void btnDisch_Click(object sender, EventArgs e)
		{
			LookUpForm(2);
		}
		

		private void btnDest_Click(object sender, EventArgs e)
		{			
			LookUpForm(3);
		}
		

		private void btnPort_Click(object sender, EventArgs e)
		{
			LookUpForm(4);
		}
		

		private void btnTrans_Click(object sender, EventArgs e)
		{
			LookUpForm(5);
		}
		

		private void btnLocal_Click(object sender, EventArgs e)
		{
			LookUpForm(6);
		}
		

		private void btnOrg_Click(object sender, EventArgs e)
		{
			LookUpForm(7);
		}
		

		private void btnOversea_Click(object sender, EventArgs e)
		{	
			LookUpForm(8);
		}

		private void btnNotify_Click(object sender, EventArgs e)
		{			
			LookUpForm(9);
		}
		

		private void btnSA_Click(object sender, EventArgs e)
		{
			LookUpForm(10);
		}
		

		private void btnPSA_Click(object sender, EventArgs e)
		{
			LookUpForm(11);
		}
		

		/// <summary>
		/// Picks the primary ship call number. Its source is the SCNNOLIST table, or the SCN.xml
		/// file when the XML switch is on.
		/// </summary>
		private void btnSCN_Click(object sender, EventArgs e)
		{
            // Only the exact string "1" turns on the XML path. Any other value, null included,
            // uses option 12.
            if (UseSCNXml != "1")
                LookUpForm(12);
            else
            {
                frmLookup f = new frmLookup();

                // dsXml is replaced on every click, so each lookup sees the file as it is now.
                dsXml = new DataSet();
                // The relative path is resolved against the process's current directory.
                // FileShare.ReadWrite lets the file open while another process still has it open
                // for writing.
                System.IO.FileStream fs = 
                    new System.IO.FileStream("SCN.xml", System.IO.FileMode.Open, 
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                System.Xml.XmlReaderSettings xs = new System.Xml.XmlReaderSettings();
                // DTDs are skipped, and with no resolver no external resource named in the file is
                // fetched.
                xs.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                xs.XmlResolver = null;
                try
                {
                    dsXml.ReadXml(System.Xml.XmlReader.Create(fs, xs));
                }
                finally
                {
                    // The stream is closed in finally, so it is released even when ReadXml throws.
                    fs.Close();
                }
                    // Only the SCNINFO table is listed. ETA and ETD are shown to the user but are
                    // not copied back.
                    f.FillList("Ship Call No", dsXml.Tables["SCNINFO"], "",
                        "SCN_NO,VSL_ID,VSL_NAME,VOYNO,ETA,ETD",
                        "SCN NO,Vessel ID,Vessel Name,Voyage No,ETA,ETD",
                        "70,70,70,70,70,70",",");
                f.ShowDialog();

                if(f.bSelect){
                    // Indexes 0 to 3 map to SCN_NO, VSL_ID, VSL_NAME and VOYNO. Unlike option 12,
                    // this path sets no job number, customs station or PSA data.
                    txtSCN.Text =  f.sSelected[0].Trim();
                    txtVesselID.Text = f.sSelected[1].Trim();
                    lblVID.Text = f.sSelected[2].Trim();
                    txtVoyage.Text =  f.sSelected[3].Trim();
                }

            }

		}





		/// <summary>
		/// Picks a vessel from VESSELID and copies its ID, description, flag and nationality into
		/// the primary vessel controls. Each value is trimmed.
		/// </summary>
		private void btnVesselID_Click(object sender, EventArgs e)
		{
			frmLookup f = new frmLookup();			
			f.FillList("Vessel ID",dsRef.Tables["VESSELID"],"","VSL_ID,VSL_DESC,VSL_FLAG,VSL_NAT","Vessel ID,Description,Ship Flag,Nationality","80,200,80,80",",");			
			f.ShowDialog();			
			
			if(f.bSelect){
				txtVesselID.Text =  f.sSelected[0].Trim();
				lblVID.Text =  f.sSelected[1].Trim();
				cmbShipFlag.Text = f.sSelected[2].Trim();
				cmbNationality.Text =  f.sSelected[3].Trim();
			}
		}
		

		private void btnNat_Click(object sender, EventArgs e)
		{
			LookUpForm(14);
		}
		

		private void btnShip_Click(object sender, EventArgs e)
		{
			LookUpForm(15);
		}
		

		private void btnCustStation_Click(object sender, EventArgs e)
		{
			LookUpForm(16);
		}






		/// <summary>
		/// Same as btnSCN_Click, but it fills the second vessel's SCN, vessel ID, name and voyage
		/// fields, or falls back to option 17.
		/// </summary>
		private void btnSCN2_Click(object sender, EventArgs e)
		{
			if (UseSCNXml != "1")
				LookUpForm(17);
			else
			{
				frmLookup f = new frmLookup();

				dsXml = new DataSet();
				System.IO.FileStream fs = 
					new System.IO.FileStream("SCN.xml", System.IO.FileMode.Open, 
					System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
				System.Xml.XmlReaderSettings xs = new System.Xml.XmlReaderSettings();
				xs.DtdProcessing = System.Xml.DtdProcessing.Ignore;
				xs.XmlResolver = null;
				try
				{
					dsXml.ReadXml(System.Xml.XmlReader.Create(fs, xs));
				}
				finally
				{
					fs.Close();
				}
				f.FillList("Ship Call No", dsXml.Tables["SCNINFO"], "",
					"SCN_NO,VSL_ID,VSL_NAME,VOYNO,ETA,ETD",
					"SCN NO,Vessel ID,Vessel Name,Voyage No,ETA,ETD",
					"70,70,70,70,70,70",",");
				f.ShowDialog();

				if(f.bSelect){
					txtSCN2.Text =  f.sSelected[0].Trim();
					txtVesselID2.Text = f.sSelected[1].Trim();
					lblVID2.Text = f.sSelected[2].Trim();
					txtVoy2.Text =  f.sSelected[3].Trim();
				}

			}
		}




		/// <summary>
		/// Same as btnVesselID_Click, but it fills the second vessel's controls.
		/// </summary>
		private void btnVesselID2_Click(object sender, EventArgs e)
		{
			frmLookup f = new frmLookup();			
			f.FillList("Vessel ID",dsRef.Tables["VESSELID"],"","VSL_ID,VSL_DESC,VSL_FLAG,VSL_NAT","Vessel ID,Description,Ship Flag,Nationality","80,200,80,80",",");			
			f.ShowDialog();			
			
			if(f.bSelect){
				txtVesselID2.Text =  f.sSelected[0].Trim();
				lblVID2.Text =  f.sSelected[1].Trim();
				cmbShipFlag2.Text = f.sSelected[2].Trim();
				cmbNationality2.Text =  f.sSelected[3].Trim();
			}
		}
		

		/// <summary>
		/// These handlers cover the second vessel, the second discharge port, and the cargo and
		/// unit lookups, options 19 to 28.
		/// </summary>
		private void btnNat2_Click(object sender, EventArgs e)
		{
			LookUpForm(19);
		}
		

		private void btnShip2_Click(object sender, EventArgs e)
		{
			LookUpForm(20);
		}
		

		private void btnDisch2_Click(object sender, EventArgs e)
		{
			LookUpForm(21);
		}
		

		private void btnPackType_Click(object sender, EventArgs e)
		{
			LookUpForm(22);
		}
		

		private void btnHS_Click(object sender, EventArgs e)
		{
			LookUpForm(23);
		}
		

		private void btnGross_Click(object sender, EventArgs e)
		{
			LookUpForm(24);
		}
		

		private void btnMatricsUnit_Click(object sender, EventArgs e)
		{
			LookUpForm(25);
		}
		

		private void btnMeasure_Click(object sender, EventArgs e)
		{
			LookUpForm(26);
		}
		

		private void btnReefer_Click(object sender, EventArgs e)
		{
			LookUpForm(27);
		}
		

		private void btnCargoClass_Click(object sender, EventArgs e)
		{
			LookUpForm(28);
		}






		/// <summary>
		/// Clears the combo and its label when the typed text matches no row. Otherwise it copies
		/// the RowCellName cell of the active row into the label. RowCellName is read only when a
		/// label is passed, so null for both just checks the row.
		/// </summary>
		private void UltraComboBox_Validated(Infragistics.Win.UltraWinGrid.UltraCombo cmb,Label lbl,string RowCellName)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow uRow = cmb.ActiveRow;		
		
			if (uRow == null)
			{
				cmb.Text = "";
				// Both Text and Value are cleared, so no stale Value stays behind a blank display.
				cmb.Value = "";				
				if(lbl!=null)
					lbl.Text = "";				
			}
			else
			{				
				if(lbl!=null)
					lbl.Text = uRow.Cells[RowCellName].Value.ToString();
			}
		}

		/// <summary>
		/// With a null label and cell name, this handler only clears combos whose text matches no
		/// row.
		/// </summary>
		private void CommonCombo_TextChanged(object sender, System.EventArgs e)
		{
			// this will be the same handler as some Combo are common and
			// therefore do not create 2 handlers for them
			UltraComboBox_Validated((Infragistics.Win.UltraWinGrid.UltraCombo)sender,null,null);
		}

		private void cmbPort_TextChanged(object sender, EventArgs e)
		{
			UltraComboBox_Validated(cmbPort,lblPort,"Desc1");
		}

		/// <summary>
		/// txtNat copies the combo text after checking, so it becomes empty whenever the
		/// nationality was cleared. cmbShipFlag_TextChanged keeps txtShip the same way.
		/// </summary>
		private void cmbNationality_TextChanged(object sender, EventArgs e)
		{
			UltraComboBox_Validated(cmbNationality,lblNat,"Description");
			txtNat.Text = cmbNationality.Text;
		}

		private void cmbShipFlag_TextChanged(object sender, EventArgs e)
		{
			UltraComboBox_Validated(cmbShipFlag,lblShip,"Description");
			txtShip.Text = cmbShipFlag.Text;
		}

		private void cmbNationality2_TextChanged(object sender, EventArgs e)
		{
			UltraComboBox_Validated(cmbNationality2,lblNat2,"Description");
		}





		private void cmbShipFlag2_TextChanged(object sender, EventArgs e)
		{
			UltraComboBox_Validated(cmbShipFlag2,lblShip2,"Description");
		}






		/// <summary>
		/// uRow is a field of the form, not a local, so this handler overwrites whatever it held
		/// before. A matching container row fills size, status, seal number, seal party and bill
		/// label, and no match clears all six controls.
		/// </summary>
		private void cmbContNo_TextChanged(object sender, EventArgs e)
		{
			uRow = cmbContNo.ActiveRow;

			if(uRow!=null){
				cmbContNo.Text = uRow.Cells["Container_no"].Value.ToString();
				txtContSizeC.Text = uRow.Cells["Container_Size"].Value.ToString();
				txtContStatusC.Text = uRow.Cells["Container_Status"].Value.ToString();
				txtSealNoC.Text = uRow.Cells["Seal_Number"].Value.ToString();
				txtSealPartyC.Text = uRow.Cells["Seal_Party"].Value.ToString();
				lblContbil.Text = uRow.Cells["Container_bil"].Value.ToString();
			}else
			{
				cmbContNo.Text = "";
				txtContSizeC.Text = "";
				txtContStatusC.Text = "";
				txtSealNoC.Text = "";
				txtSealPartyC.Text = "";
				lblContbil.Text = "";
			}

		}

		private void cmbVID_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The customs station label uses the Description cell, like the nationality and ship flag
		/// combos. cmbPort uses Desc1 because PORTOPR names its column that way.
		/// </summary>
		private void cmbCS_TextChanged(object sender, EventArgs e)
		{
			UltraComboBox_Validated(cmbCS,lblCustomsStation,"Description");
		}

		private void cmbVID2_TextChanged(object sender, EventArgs e)
		{
		}
	}
}
