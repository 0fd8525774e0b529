/*
 * Sets up the bill-of-lading form when it opens and supplies the load, reset and save helpers that
 * the form uses. frmOBL_Load copies the caller's key, user, job number and OBL number into the
 * controls and fills the grids and combo boxes from the sql.dsUser and dsRef datasets. It then
 * branches on the lEdit, lAdd or lDel flag to choose the mode text, which controls are enabled and
 * how data is filled, and applies a separate layout when MessageType is "NIL". OpenRelTable
 * queries the job's tables filtered by job number, and LoadWinGrid rebinds the grids to them each
 * time the form is activated. SaveToXML and UpdateRelXML run a fixed series of write steps and
 * return false if any step fails, though every step still runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using SolvoRio.StdLib.StdMethod;
using SolvoRio.eManifest.Sql;
using System.Xml.Xsl;
using SolvoRio.eManifest.OceanBL;
using SolvoRio.eManifest.OBLXml;
using SolvoRio.RACryptography;

namespace SolvoRio.eManifest.OceanBL
{
	public partial class frmOBL : System.Windows.Forms.Form
	{
		#region Event objects
		private void frmOBL_Load(object sender, System.EventArgs e)
		{
            

            chkUserDefined.Checked = true;
			// The key is set first because LoadSAData, called in every mode branch below, decrypts
			// the trader codes and names through symnCry.
			this.symnCry.SetSymnKey(this.sKey);
			this.lblUser.Text = this.sUser;
			this.txtJobNo.Text = this.JobNo;
			this.txtOCBL.Text = this.OBLNo;
			// Grids load before the combo boxes; inside OpenRelTable, once the job tables open
			// successfully, OpenPortStation also fills dsRef, which LoadComboBox then reads.
			this.LoadWinGrid();
			this.LoadComboBox();
			this.LoadVehicleGrid();
			// These calls set a baseline state for every mode; the branches below then adjust
			// controls for edit, add or delete.
			this.gbDG.Enabled = false;
			this.EnableControlChk(true);
			this.EnableControlCargo(false);
			this.EnableControlGroupBox(false);
			this.EnableControlButtonContrised(true);
			this.EnableControlButtonCont(true);
			this.EnableControlButtonCargo(true);
			this.EnableControlButtonCar(true);
			this.EnableControlContrised(false);
			this.EnableControlContrisedEntry(false);
			// The flags are tested in the order edit, add, delete, so only the first one set takes
			// effect; if none is set, no mode text is written and LoadSAData is not called.
			if(lEdit)
			{
				this.LoadSAData();
				lblMode.Text="Edit";
				FillData();
				EnableControl(true);
				
			}
			else if(lAdd)
			{
				// In add mode LoadSAData runs after InitNewRecord, so any trader boxes inside
				// uTabMain that InitControlVal blanks are filled again.
				lblMode.Text="New";
				/////V1.1.25  : 21 Sep 2005   : CMXRHA43838 - InitNewRecord set uTabMain initcontrolval
				InitNewRecord();
				EnableControl(false);
				EnableControl2ndCarrier(false);	
				InitUnitValue();
				this.LoadSAData();
                
            }
			else if(lDel)
			{
				// The EnableControlButton(false) here is overridden by the later
				// EnableControlButton(bSent), which runs for every mode.
				lblMode.Text="Delete";
				EnableControlButton(false);
				EnableControl(true);
				EnableControl2ndCarrier(false);				
				this.LoadSAData();
			}
			this.SetUI();
			// Add mode skips SetTextDest, so only the other modes can turn the destination box
			// white.
			if(!this.lAdd) this.SetTextDest();
			this.EnableControlButton(this.bSent);
			// This is an exact, case-sensitive match on "NIL"; any other value, including an empty
			// one, gets the non-NIL layout.
			if(MessageType.Equals("NIL"))
			{
				SetControlNilEmanifest(true); 
				ChangeColorOBL(true);}
			else
			{   
				SetControlNilEmanifest(false); 
				ChangeColorOBL(false);}
			//V1.1.23     : 31 Jul 2005   : CMXRHA9430 - disable callup port and station
			this.uTabTrading.Tabs[2].Visible = false;
		}
		//-------------------------------------------------------------------------
		private void SetTextDest()
		{
			//destination text box white unless the declaration type is 22 or 28
			if(this.cmbDeclType.Value != null)
			{
				// The combo value is compared as a string, so a value of 22 or 28 leaves the
				// colour alone, while 23 turns the box white; this method only ever sets white and
				// never restores another colour.
				string sDeclType = this.cmbDeclType.Value.ToString();
				if(sDeclType != "22" && sDeclType != "28") 
					this.txtDest.Appearance.BackColor=Color.White;
			}
		}
		//-------------------------------------------------------------------------
		private void LoadContainerised()
		{
			//V1.1.13
			this.LoadGridContainerised();
			// LoadGridContainerised runs first, then both equipment grids bind to whatever
			// EQPMMASTER and EQPMITEMMASTER tables dsUser holds at that moment.
			this.ugEqpm.DataSource = this.sql.dsUser.Tables["EQPMMASTER"];
			this.ugEqpm.DataBind();
			this.ugEqpmItem.DataSource = this.sql.dsUser.Tables["EQPMITEMMASTER"];
			this.ugEqpmItem.DataBind();
		}
		//--------------------------------------------------------------------------
		private void frmOBL_Activated(object sender, System.EventArgs e)
		{
			// This runs on each activation, including the first show after Load, so coming back to
			// the form requeries the job tables and rebinds both grids.
			this.LoadWinGrid();
		}
		//--------------------------------------------------------------------------
		private void LoadSAData()
		{
			//for SA
			if(this.dsSCN.Tables["SATRADER"].Rows.Count>0)
			{
				//PORTACT
				if(this.dsSCN.Tables["SATRADER"].Rows[0]["category"].ToString().Equals("P"))
				{
					// Only row 0 of SATRADER is read, and nothing changes if the table has no
					// rows; category "P" copies that same row into both the SA and PSA boxes,
					// leaving SA read-only and PSA editable.
					this.SetPSA(false);
					this.SetSA(true);
					// Codes, names and authorisation codes pass through Decrypting, while the
					// three address lines are copied exactly as stored.
					this.txtSACode.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["agent_code"].ToString());
					this.txtSAName.Text = this.symnCry.Decrypting((this.dsSCN.Tables["SATRADER"].Rows[0]["name"].ToString()).Trim());
					this.txtSAAdd1.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr1"].ToString();
					this.txtSAAdd2.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr2"].ToString();		
					this.txtSAAdd3.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr3"].ToString();		
					this.txtSAAgent.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["auth_code"].ToString());
					this.txtPSACode.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["agent_code"].ToString());
					this.txtPSAName.Text = this.symnCry.Decrypting((this.dsSCN.Tables["SATRADER"].Rows[0]["name"].ToString()).Trim());
					this.txtPSAAdd1.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr1"].ToString();
					this.txtPSAAdd2.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr2"].ToString();		
					this.txtPSAAdd3.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr3"].ToString();		
					this.txtPSAAgent.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["auth_code"].ToString()); 
				}
				if(this.dsSCN.Tables["SATRADER"].Rows[0]["category"].ToString().Equals("S"))
				{
					// Category "S" fills only the SA boxes from row 0 and blanks every PSA box; a
					// category other than P, S or K leaves all boxes as they were.
					this.SetPSA(false);
					this.SetSA(true);
					this.txtSACode.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["agent_code"].ToString());
					this.txtSAName.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["name"].ToString());
					this.txtSAAdd1.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr1"].ToString();
					this.txtSAAdd2.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr2"].ToString();		
					this.txtSAAdd3.Text = this.dsSCN.Tables["SATRADER"].Rows[0]["addr3"].ToString();		
					this.txtSAAgent.Text = this.symnCry.Decrypting(this.dsSCN.Tables["SATRADER"].Rows[0]["auth_code"].ToString());
					this.txtPSACode.Text = "";
					this.txtPSAName.Text = "";
					this.txtPSAAdd1.Text = "";
					this.txtPSAAdd2.Text = "";		
					this.txtPSAAdd3.Text = "";		
					this.txtPSAAgent.Text = "";
				}
				if(this.dsSCN.Tables["SATRADER"].Rows[0]["category"].ToString().Equals("K"))
				{
					// Category "K" blanks both sets of boxes and makes both editable, showing both
					// lookup buttons.
					this.SetPSA(false);
					this.SetSA(false);
					this.txtSACode.Text = "";
					this.txtSAName.Text = "";
					this.txtSAAdd1.Text = "";
					this.txtSAAdd2.Text = "";		
					this.txtSAAdd3.Text = "";		
					this.txtSAAgent.Text = "";
					this.txtPSACode.Text = "";
					this.txtPSAName.Text = "";
					this.txtPSAAdd1.Text = "";
					this.txtPSAAdd2.Text = "";		
					this.txtPSAAdd3.Text = "";		
					this.txtPSAAgent.Text = "";
				}
				
			}
		}
		//-----------------------------------------------------------------------
		private void SetSA(bool bReadOnly)
		{
			// true hides the lookup button and makes each box read-only and disabled; false shows
			// the button and re-enables the boxes for typing.
			this.btnSA.Visible = !bReadOnly;
			this.txtSACode.ReadOnly = bReadOnly;
			this.txtSAName.ReadOnly = bReadOnly;
			this.txtSAAdd1.ReadOnly = bReadOnly;
			this.txtSAAdd2.ReadOnly = bReadOnly;
			this.txtSAAdd3.ReadOnly = bReadOnly;
			this.txtSAAgent.ReadOnly = bReadOnly;
			this.txtSACode.Enabled = !bReadOnly;
			this.txtSAName.Enabled = !bReadOnly;
			this.txtSAAdd1.Enabled = !bReadOnly;
			this.txtSAAdd2.Enabled = !bReadOnly;
			this.txtSAAdd3.Enabled = !bReadOnly;
			this.txtSAAgent.Enabled = !bReadOnly;
			if(bReadOnly)
			{
				// Read-only boxes turn LightCyan; editable ones use the pale yellow
				// FromArgb(255,255,192), except Add2 and Add3, which turn white.
				this.txtSACode.BackColor = System.Drawing.Color.LightCyan;
				this.txtSAName.BackColor = System.Drawing.Color.LightCyan;
				this.txtSAAdd1.BackColor = System.Drawing.Color.LightCyan;
				this.txtSAAdd2.BackColor = System.Drawing.Color.LightCyan;
				this.txtSAAdd3.BackColor = System.Drawing.Color.LightCyan;
				this.txtSAAgent.BackColor = System.Drawing.Color.LightCyan;
			}
			else
			{
				this.txtSACode.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtSAName.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtSAAdd1.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtSAAdd2.BackColor = System.Drawing.Color.White;
				this.txtSAAdd3.BackColor = System.Drawing.Color.White;
				this.txtSAAgent.BackColor = System.Drawing.Color.FromArgb(255,255,192);
			}
		}
		//------------------------------------------------------------------------
		private void SetPSA(bool bReadOnly)
		{
			// This works like SetSA, but colours go through Appearance.BackColor, and in editable
			// mode only Add3 is white while Add2 stays pale yellow.
			this.btnPSA.Visible = !bReadOnly;
			this.txtPSACode.ReadOnly = bReadOnly;
			this.txtPSAName.ReadOnly = bReadOnly;
			this.txtPSAAdd1.ReadOnly = bReadOnly;
			this.txtPSAAdd2.ReadOnly = bReadOnly;
			this.txtPSAAdd3.ReadOnly = bReadOnly;
			this.txtPSAAgent.ReadOnly = bReadOnly;
			this.txtPSACode.Enabled = !bReadOnly;
			this.txtPSAName.Enabled = !bReadOnly;
			this.txtPSAAdd1.Enabled = !bReadOnly;
			this.txtPSAAdd2.Enabled = !bReadOnly;
			this.txtPSAAdd3.Enabled = !bReadOnly;
			this.txtPSAAgent.Enabled = !bReadOnly;
			if(bReadOnly)
			{
				this.txtPSACode.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.txtPSAName.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.txtPSAAdd1.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.txtPSAAdd2.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.txtPSAAdd3.Appearance.BackColor = System.Drawing.Color.LightCyan;
				this.txtPSAAgent.Appearance.BackColor = System.Drawing.Color.LightCyan;
			}
			else
			{
				this.txtPSACode.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtPSAName.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtPSAAdd1.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtPSAAdd2.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
				this.txtPSAAdd3.Appearance.BackColor = System.Drawing.Color.White;
				this.txtPSAAgent.Appearance.BackColor = System.Drawing.Color.FromArgb(255,255,192);
			}
		}
		//-------------------------------------------------------------------------
		
		
		private bool OpenRelTable()
		{
			bool bRetVal = false;
			// The job number is trimmed and each single quote is doubled before it is placed in
			// the SQL text; for example, O'NEIL becomes O''NEIL.
			string where = " where Job_No='"+this.txtJobNo.Text.Trim().Replace("'", "''")+"'";
            if (MessageType.Equals("NIL"))
            {
                // For NIL messages the nil-cargo master opens first; if that fails the method
                // returns false at once, with no message box and no other tables opened.
                if (!sql.OpenMasterNilCargo(where)) return false;
            }

			// The chain stops at the first open that fails and shows that step's error; only the
			// related tables get the extra Manifest = 'M' filter, and true is returned only when
			// every open succeeds.
			if(!this.sql.OpenRelatedTables(where+" and Manifest = 'M'"))
				MessageBox.Show(this.sql.GetErrorMsg);
			else if(!this.sql.OpenITEM_DTLSMASTER(where))
				MessageBox.Show(this.sql.GetErrorMsg);
			else if (!this.sql.OpenMASTERDGS(where))
				MessageBox.Show(this.sql.GetErrorMsg);
			else if(!this.sql.OpenEQPMMASTER(where))
			{
				MessageBox.Show(this.sql.GetErrorMsg);
				return false;
			}
			else if(!this.refsql.OpenPortStation(this.dsRef))
				MessageBox.Show(this.refsql.GetErrorMsg);
			else bRetVal= true;
			return bRetVal;
		}
		//--------------------------------------------------------------------------
		private void LoadWinGrid()
		{		 
			// The result is not checked, so the grids bind to whatever ITEM_DTLSMASTER and
			// EQPMMASTER tables dsUser holds, including ones from an earlier load.
			this.OpenRelTable();   
			//set data to GridEquipment
			this.ugEquipment.DataSource = this.sql.dsUser.Tables["EQPMMASTER"];
			this.ugEquipment.DataBind();
			//set data to GridCargo
			this.ugCargo.DataSource = this.sql.dsUser.Tables["ITEM_DTLSMASTER"];
			this.ugCargo.DataBind();
		}
		//--------------------------------------------------------------------------
		private void LoadComboBox()
		{   
			if (this.MessageType == "NIL")
			{
				// Clone copies DECL_TYPE's columns without its rows, so the NIL combo offers only
				// the two fixed codes; Rows.Add fills columns by position, so the first column
				// gets the code and the second the text.
				DataTable dtDecl =this.dsRef.Tables["DECL_TYPE"].Clone();
				dtDecl.Rows.Add(new string[] {"22", "Outward (K5)"});
				dtDecl.Rows.Add(new string[] {"23", "Inward (K4)"});
				InfraCellValueUtil.SetupComboBox(ref this.cmbDeclType,dtDecl,"Description","Code");
				// The NIL layout binds fewer combos, and several of them are the separate Nil
				// controls rather than the normal cargo ones.
				InfraCellValueUtil.SetupComboBox(ref this.cmbPort,this.dsRef.Tables["PORTOPR"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbCS,this.dsRef.Tables["CUSTSTATION"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbNilWeightUnit ,this.dsRef.Tables["UNIT"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbNilMeasurementUnit ,this.dsRef.Tables["UNIT"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbNilPackType, this.dsRef.Tables["PACKAGE"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.uCBNilCargoClass, this.dsRef.Tables["CARGO_CLASS"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbNationality , this.dsRef.Tables["COUNTRY"],"CODE","CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbShipFlag , this.dsRef.Tables["COUNTRY"],"CODE","CODE");
						 
			
			}
			else
			{
				InfraCellValueUtil.SetupComboBox(ref this.cmbDeclType, this.dsRef.Tables["DECL_TYPE"], "Description", "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbOrgType, this.dsRef.Tables["ORGTYPE"], "Description", "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbPort, this.dsRef.Tables["PORTOPR"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbNationality, this.dsRef.Tables["COUNTRY"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbNationality2, this.dsRef.Tables["COUNTRY"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbShipFlag, this.dsRef.Tables["COUNTRY"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbShipFlag2, this.dsRef.Tables["COUNTRY"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbCS, this.dsRef.Tables["CUSTSTATION"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbPackType, this.dsRef.Tables["PACKAGE"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbCargoClass, this.dsRef.Tables["CARGO_CLASS"] , "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbPayType, this.dsRef.Tables["PAYMENT_TYPE"], "Description", "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbGrossUnit, this.dsRef.Tables["GWUNIT"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbMatricsUnit, this.dsRef.Tables["UNIT"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbMeasurementUnit, this.dsRef.Tables["UNIT"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbHSCode, this.dsRef.Tables["TARIFF"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbConSize, this.dsRef.Tables["CONSIZE"], "CODE", "CODE");
                InfraCellValueUtil.SetupComboBox(ref this.cmbConType, this.dsRef.Tables["CONTYPE"], "CODE", "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbContStatus , this.dsRef.Tables["CONSTATUS"] , "Description" , "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbMoveStatus, this.dsRef.Tables["MOVESTATUS"] , "Description" , "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbSealParty, this.dsRef.Tables["SEAL_PARTY"] , "Description" , "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbReefer, this.dsRef.Tables["REFER"] , "Name" , "Code");
				InfraCellValueUtil.SetupComboBox(ref this.cmbOrigin, this.dsRef.Tables["COUNTRY"] , "CODE" , "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbUNDG, this.dsRef.Tables["DGPROD"] , "CODE" , "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbIMO, this.dsRef.Tables["IMOCLASS"] , "CODE" , "CODE");
				InfraCellValueUtil.SetupComboBox(ref this.cmbCountry, this.dsRef.Tables["COUNTRY"] , "CODE" , "CODE");

				//DG LQ class
				this.cmbLPKClass.Items.Add("1","DG CLASS 1");
				// These items are appended rather than read from dsRef, so each call to this
				// method adds another set of three.
				this.cmbLPKClass.Items.Add("2","DG CLASS 2");
				this.cmbLPKClass.Items.Add("3","DG CLASS 3");
			}                          
		}
		//--------------------------------------------------------------------------
		private void SetRelation(ref DataSet ds)
		{
			try
			{
				// The ref parameter is replaced with sql.dsUser, so after the call the caller's
				// variable points at that same dataset.
				ds = this.sql.dsUser;     //temporary assignment
				//clear relationship set up 
				ds.Relations.Clear();
				// The relation joins cargo (parent) to equipment (child) on both Job_No and
				// Item_No; any equipment row without a matching cargo row makes Relations.Add
				// throw, and the catch below handles it.
				DataColumn[] parent = new DataColumn[]{ds.Tables["ITEM_DTLSMASTER"].Columns["Job_No"] ,ds.Tables["ITEM_DTLSMASTER"].Columns["Item_No"]};
				DataColumn[] child = new DataColumn[]{ds.Tables["EQPMMASTER"].Columns["Job_No"] , ds.Tables["EQPMMASTER"].Columns["Item_No"]}; 
				//join relation
				ds.Relations.Add("relH" , parent , child);
			}
			catch(Exception exp)
			{
				// On failure the relations may already be cleared, and ds still points to dsUser.
				MessageBox.Show(exp.Message+exp.StackTrace);
			}
		}
		//---------------------------------------------------------------------------
		private void InitControlVal(Control ctrl)
		{
			// The search is depth-first through all nested containers; controls are matched by
			// their runtime type name, so a subclass with a different name is not cleared.
			foreach(Control subCtrl in ctrl.Controls)
			{
				if (subCtrl.HasChildren)
					this.InitControlVal(subCtrl);
				if(subCtrl.GetType().Name == "UltraTextEditor")
					((UltraTextEditor)subCtrl).Text = "";
				if(subCtrl.GetType().Name == "UltraCombo")
					((UltraCombo)subCtrl).Text = "";
			}
		}
		//---------------------------------------------------------------------------
		private void InitNewRecord()
		{
			this.lblMode.Text="New";
			//V1.1.25
			InitControlVal(this.uTabMain);

			// Clear removes the rows from every table in dsUser but keeps the tables, so grids
			// bound to them show nothing until they are reopened.
			this.sql.dsUser.Clear(); 
			// Only the cargo table is reopened and rebound here; the equipment grid stays empty
			// until LoadWinGrid runs again, for example on activation.
			if(!this.sql.OpenITEM_DTLSMASTER(" where Job_No='"+this.txtJobNo.Text.Trim().Replace("'", "''")+"'"))
				MessageBox.Show(this.sql.GetErrorMsg);
			else
			{
				this.ugCargo.DataSource = this.sql.dsUser.Tables["ITEM_DTLSMASTER"];
				this.ugCargo.DataBind();
			}
		}
		//------------------------------------------------------------------------
		private bool SaveToXML()
		{
			// Every step runs even after an earlier one fails, so the result is the AND of all the
			// step results and a later step's output is still written.
			bool bRetVal = true;
			//(1)SavePartner
			if(!this.SavePartnerXML())
				bRetVal = false;
			//(3)SaveHeader
			if(!this.SaveHeaderXML())
				bRetVal = false;
			//(4)SaveResponse
			if(!this.SaveResponseXML())
				bRetVal = false;
			//(5)SaveSecondCarrier
			if(this.gb2ndCarrier.Enabled)
			{
				// The second-carrier step runs only when its group box is enabled, and the
				// nil-manifest step only when that checkbox is checked.
				if(!this.SaveSecondCarrierXML())
					bRetVal = false;
			}
			//(6)SaveMasterJobFile
			if(!this.SaveMasterJobXML())
				bRetVal = false;
			//(7)SaveVanSCN
			if(!this.SaveVANSCNXML())
				bRetVal = false;
			//(8) NilCargo
			if(this.checkBoxNilManifest.Checked)
			{
				if(!this.SaveNilManifestXML())
					bRetVal = false;
			}
			return bRetVal;
		}
		//-----------------------------------------------------------------------
		private bool UpdateRelXML(string ModeType)
		{
			bool bRetVal = true;
			//top update (1) MASTER_JOBFILE
			if(!this.sql.UpdateMASTERJOBFILE(ModeType , this.oblxml , this.sLocal , this.sOversea))
				bRetVal = false;
			//(5)SECONDCARRIER
			if(this.gb2ndCarrier.Enabled)
			{
				if(!this.sql.UpdateSECONDCARRIER(ModeType , this.oblxml))
					bRetVal = false;
			}
			else
			{
				// When the second-carrier group is disabled, its stored data is deleted with the
				// fixed "DELETE" mode, whatever ModeType is.
				if(!this.sql.UpdateSECONDCARRIER_DELETE("DELETE" , this.oblxml)) //case edit record in  2nd carrier checkbox
					bRetVal = false;
			}
			if(this.checkBoxNilManifest.Checked)
			{
				// Nil cargo is always written in "EDIT" mode, using the trimmed job and SCN
				// numbers, whatever ModeType the caller passed.
				if(!this.sql.UpdateNilCargo("EDIT" , this.txtJobNo.Text.Trim() , this.txtSCN.Text.Trim() , this.oblxml.NilCargo))
					bRetVal = false;
			}

			return bRetVal;
		}
		//-----------------------------------------------------------------------
        private string DeclType()
        {
            // The method returns this empty string without reading any control.
            string sDeclType = "";

            return sDeclType;
        }
		#endregion
    }
}
