/*
 * Reads and writes the SQL Server records of OceanBL manifest jobs, together with their SCN,
 * partner, item, container, vehicle, response and nil-cargo data. The Open methods build a SELECT,
 * append the caller's Filter text exactly as given, and pass it to the inherited OpenTable.
 * OpenTable leaves the rows in the shared dsUser DataSet under a fixed table name, where callers
 * and GetLatestResponseInfo read them. The write methods copy fields from an OBLXml.OceanBL object
 * into a new SqlCommand on the inherited GetConnection, choose a stored procedure from EditMode,
 * and on failure return false with the exception message in SetErrorMsg. SetVAN_SCNCmd is the only
 * setup step: it must run before adVAN_SCN is used to save rows.
 */
using System;
using System.Data.SqlClient;
using SolvoRio.MSSqlConnect;
using SolvoRio.eManifest.OBLXml;
using SolvoRio.StdLib.StdMethod;

namespace SolvoRio.eManifest.OceanBL
{
	/// <summary>
	/// Summary description for OBLSql.
	/// </summary>
	public class OBLSql :SqlBaseLib 
	{
		/// <summary>
		/// These three commands are owned by the instance and given to adVAN_SCN by SetVAN_SCNCmd
		/// as its Delete, Update and Insert commands. SetVAN_SCNCmdParameter clears their
		/// parameters before adding new ones, so calling SetVAN_SCNCmd more than once rebuilds the
		/// same parameters instead of adding duplicates.
		/// </summary>
		private SqlCommand cmdDelete = new SqlCommand();
		private SqlCommand cmdUpdate = new SqlCommand();
		private SqlCommand cmdInsert = new SqlCommand();
		private SqlDataAdapter ad = new SqlDataAdapter();
		/// <summary>
		/// This adapter is public so callers can run it against a table of VAN_SCN rows once
		/// SetVAN_SCNCmd has set its commands. Its parameters take their values from DataRow
		/// columns through their source-column names. The stored-procedure commands further down
		/// work the other way: their values are set by hand.
		/// </summary>
		public SqlDataAdapter adVAN_SCN = new SqlDataAdapter();
		private SqlDataAdapter adVH = new SqlDataAdapter();
		public string SystemID = "";
		/// <summary>
		/// Every Open method fills this one DataSet through OpenTable, each under its own table
		/// name such as "COMPANY", "OBLList" or "LATEST_RESPONSE". Callers read the rows from here
		/// by that name, as GetLatestResponseInfo does; the Open methods themselves return only a
		/// bool.
		/// </summary>
		public System.Data.DataSet dsUser = new System.Data.DataSet();

		public OBLSql()
		{

		}

		public void CreateSqlCommand()
		{
			SqlCommand cmdSelect = new SqlCommand();

			//--------------------------- Fixed ---------------------------
			cmdSelect.Connection = GetConnection;
			
			cmdSelect.CommandTimeout = 30;

		}//CreateSqlCommand

		public bool OpenCompany(string Filter)
		{
			// Reads company profile rows into the "COMPANY" table. The FROM clause ends with a
			// space, so Filter may be empty, which returns every profile, or a clause that starts
			// with WHERE. OpenSA reads the same table and adds auth_code.
			string tmp="SELECT roc_no, agent_code, name, addr1, addr2, addr3, state, tel, fax, email,contactperson,Category,Mailbox,Password,KPM "+
				" FROM CompProfile "+Filter;
			// The bool from OpenTable is returned unchanged. True means the read succeeded; it
			// does not mean rows were found, so callers must still check the row count in
			// dsUser.Tables["COMPANY"].
			bool loOpen = OpenTable("COMPANY",tmp, ref dsUser);
			return loOpen;
		}//OpenCompany

		public bool OpenSCN(string Filter)
		{
			// The inner joins on JOB_NO list an SCN only when its job has both a VAN_SHIPMENT row
			// and a VAN_VESSEL row. DISTINCT folds together repeats caused by several matching
			// rows. The literal ends with "c.Job_No" and no space, so Filter must begin with a
			// space, for example " WHERE a.SCN_NO = ...", or the first keyword fuses with the
			// column name.
			string tmp="SELECT DISTINCT a.JOB_NO, a.SCN_NO,  c.ShipFlag, c.Nationality, c.ShipType, c.VesselID, c.VesselName, "  +
				" b.Voyage_No, b.Customs_Station, b.Customs_StationDesc  FROM VAN_SCN a INNER JOIN  VAN_SHIPMENT b ON a.JOB_NO = b.Job_No INNER JOIN "+
				" VAN_VESSEL c ON a.JOB_NO = c.Job_No" + Filter;
			bool loOpen = OpenTable("SCNNO",tmp, ref dsUser);
			return loOpen;
		}//OpenSCN

		public bool OpenSCNNO(string Filter)
		{
			// Unlike OpenSCN, both joins here are LEFT OUTER, so an SCN with no shipment or vessel
			// row is still listed and those columns come back NULL. ISNULL turns a missing JOB_NO
			// into an empty string. The vessel is matched on VesselID, not JOB_NO, and the vessel
			// ID, name and voyage come from VAN_SCN itself. The result lands in "SCNNOLIST".
			string tmp="SELECT DISTINCT ISNULL(a.JOB_NO,'') AS JOB_NO, a.SCN_NO,  c.ShipFlag, c.Nationality, c.ShipType, a.VesselID, "  +
				" a.VesselName, a.Voyage_No, b.Customs_Station, b.Customs_StationDesc  FROM VAN_SCN a LEFT OUTER JOIN  VAN_SHIPMENT b ON a.JOB_NO = b.Job_No LEFT OUTER JOIN "+
				" VAN_VESSEL c ON a.VesselID = c.VesselID " + Filter;
			bool loOpen = OpenTable("SCNNOLIST",tmp, ref dsUser);
			return loOpen;
		}//OpenSCNNO
		
		public bool OpenSCNMaintenance()
		{
			// Reads the whole SCN table with no filter. This is the table that UpdateSCN replaces
			// rows in, one job at a time.
			string tmp="SELECT * FROM SCN ";
			bool loOpen = OpenTable("SCNMaintenance",tmp, ref dsUser);
			return loOpen;
		}//OpenSCNMaintenance

		public bool OpenSCNList(string Filter)
		{
			// Reads VAN_SCN alone, with no joins, into "SCNLIST". Filter follows a trailing space
			// and can be empty or a WHERE clause.
			string tmp="SELECT JOB_NO, SCN_NO, Manifest, VESSELID, VESSELNAME, VOYAGE_NO, ETA, ETD, PORT_OPERATOR, PORT_OPERATORDESC FROM VAN_SCN "+Filter;
			bool loOpen = OpenTable("SCNLIST",tmp, ref dsUser);
			return loOpen;
		}//OpenSCNList

		public bool OpenSCN()
		{
			// This overload takes no filter and reads every VAN_SCN row into the "SCN" table. It
			// includes the bookkeeping columns SYSTEM_ID, UPDATE_DATETIME, USED, JobNo_Used and
			// LAST_UPDATE, which SetVAN_SCNCmdParameter binds by source-column name.
			string tmp="SELECT SYSTEM_ID, JOB_NO, SCN_NO, UPDATE_DATETIME, USED, JobNo_Used, Manifest, VESSELID, VESSELNAME, VOYAGE_NO, ETA, ETD, PORT_OPERATOR, PORT_OPERATORDESC, LAST_UPDATE  FROM VAN_SCN";
			bool loOpen = OpenTable("SCN",tmp, ref dsUser);
			return loOpen;
		}//OpenSCN

		public bool OpenSCNTrader(string Filter)
		{
			// Reads the trader rows of VAN_TRD, one per job and trader type, into "SCNTRADER".
			// Filter goes after a trailing space.
			string tmp=" SELECT Job_No, Type, Trd_Code, Name, Address1, Address2, Address3, Address4,  "+
				" Tel_No, Fax_No, Auth_Code FROM VAN_TRD " +Filter;
			bool loOpen = OpenTable("SCNTRADER",tmp, ref dsUser);
			return loOpen;
		}// OpenSCNTrader

		public bool OpenSA(string Filter)
		{
			// Reads the same CompProfile columns as OpenCompany plus auth_code, but stores them
			// under "SATRADER". The two results can therefore sit in dsUser side by side.
			string tmp="SELECT roc_no, agent_code, name, addr1, addr2, addr3, state, tel, fax, email,contactperson,Category,Mailbox,Password,KPM,auth_code "+
				" FROM CompProfile "+Filter;
			bool loOpen = OpenTable("SATRADER",tmp, ref dsUser);
			return loOpen;
		}//OpenSA

		public bool OpenReference(string Filter)
		{
			// The Manifest = 'M' and Type = '1' tests are in the ON clause of the PARTNER join,
			// and Filter is appended straight after "'1'" with no space. A Filter here must start
			// with a space. It may either extend that ON clause with " AND ..." or open a " WHERE
			// ..." clause; with inner joins both forms select the same rows.
			string tmp="SELECT DISTINCT b.Job_No, b.ETA, b.Ocean_BL, b.Vessel_ID, c.Code,  "+
				" c.Name, c.Type, b.SCN_No  FROM MASTER_JOB a INNER JOIN  SHIPMENT b  ON a.Job_No = b.Job_No  INNER JOIN  "+
				" PARTNER c ON a.Job_No = c.Job_No AND b.Manifest = 'M' AND c.Type = '1'"+Filter;
			bool loOpen = OpenTable("REFERENCE",tmp, ref dsUser);
			return loOpen;
		}//OpenReference

		public bool OpenMASTERJOB(string Filter)
		{
			// Reads job-level status columns from MASTER_JOB, such as Counter, Status, Send_Status
			// and IsComplete, into "MASTERJOB".
			string tmp=" SELECT Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by, LastUpdate_Date, IsComplete " +
				" FROM MASTER_JOB " +Filter;
			bool loOpen = OpenTable("MASTERJOB",tmp, ref dsUser);
			return loOpen;
		}//OpenMASTERJOB

		public bool OpenOBLList(string Filter)
		{
			// The tail "and (a.MessageType is null or ...)" is appended after Filter, so Filter
			// must supply the WHERE clause. With an empty Filter the text would read "r.JOB_NO
			// and (", which SQL Server rejects. The IS NULL test is needed because NULL <> 'NIL'
			// is unknown rather than true, so without it jobs with no MessageType would be dropped
			// along with 'NIL' ones. Trim() acts only on its own literal; the next literal starts
			// with a space.
			string tmp=" SELECT DISTINCT r.Create_Date, ISNULL(b.Job_No,'') AS Job_No,a.MessageType, b.Decl_Type,a.Agent_Code, b.Ocean_BL,  "+
				" b.SCN_No, b.Vessel_ID, b.Vessel_Name, b.Voy_No, b.ETA, a.Send_Status, r.RES_TYPE,  "+
				" a.IsComplete AS Complete,a.AmendType,a.AmendStatus ".Trim()+
				" FROM MASTER_JOB a INNER JOIN "+
				" SHIPMENT b ON a.Job_No = b.Job_No INNER JOIN "+
				" LATEST_RESPONSE r ON a.Job_No = r.JOB_NO "+Filter + " and (a.MessageType is null or a.MessageType <> 'NIL')";
			

			bool loOpen = OpenTable("OBLList",tmp, ref dsUser);
			return loOpen;
		}//OpenOBLList

		public bool OpenTempOBLList(string Filter)
		{
			// These are the same three joins as OpenOBLList, but NIL messages are not excluded and
			// Job_No is not wrapped in ISNULL. Port operator, station and destination port columns
			// are added. Filter forms the whole WHERE clause and may be empty.
			string tmp=" SELECT DISTINCT r.Create_Date, b.Job_No,a.MessageType, b.Decl_Type,a.Agent_Code, b.Ocean_BL,  "+
				" b.Vessel_Name, b.ETA, a.Send_Status, r.RES_TYPE, a.IsComplete AS Complete,a.AmendType,a.AmendStatus "+
				" ,b.Voy_No, b.Vessel_ID, b.Port_Operator, b.Station,b.StationDesc, b.SCN_No, b.dest_port, b.dest_portdesc "+
				" FROM MASTER_JOB a INNER JOIN "+
				" SHIPMENT b ON a.Job_No = b.Job_No INNER JOIN "+
				" LATEST_RESPONSE r ON a.Job_No = r.JOB_NO "+Filter;
			bool loOpen = OpenTable("TempOBLList",tmp, ref dsUser);
			return loOpen;
		}//OpenTempOBLList	

		public bool OpenPortOBLList(string Filter)
		{
			// The WHERE clause is already fixed: partner type '6', Manifest 'M', response document
			// 'OBL', and Send_Status P, S or E. Filter is appended after it, so Filter must be
			// empty or begin with " AND ...". A leading WHERE would give invalid SQL. s.Code is
			// the code of the type-6 partner.
			string tmp=" SELECT DISTINCT b.Decl_Type, r.Create_Date, b.Job_No, b.Ocean_BL, b.Vessel_ID, b.SCN_No,  "+
				" b.Origin, b.OriginDesc, b.Load_Port, b.Load_PortDesc,  "+
				" b.Dest_Port, b.Dest_PortDesc, b.Discharge_Port, b.Discharge_PortDesc,  "+
				" s.Code, r.RES_TYPE, a.IsComplete AS Complete, a.Send_Status  "+
				" FROM MASTER_JOB a INNER JOIN "+
				" SHIPMENT b ON a.Job_No = b.Job_No INNER JOIN "+
				" LATEST_RESPONSE r ON a.Job_No = r.JOB_NO INNER JOIN "+
				" PARTNER s  ON a.Job_No = s.Job_No "+
				" WHERE s.Type = '6' AND b.Manifest = 'M' AND r.DOC_ID = 'OBL' AND " + 
				" (a.Send_Status = 'P' or a.Send_Status = 'S' or a.Send_Status = 'E') " + Filter;

			bool loOpen = OpenTable("PortOBLList",tmp, ref dsUser);
			return loOpen;
		}//OpenPortOBLList

		public bool OpenRelatedTables(string Filter)
		{
			// Sends three SELECTs, for SHIPMENT, PARTNER and SECONDCARRIER, as one batch separated
			// by semicolons. The same Filter is appended to each, so it may only name columns all
			// three tables have, such as " WHERE Job_No = ...". A column found in one table only
			// would make the whole batch fail.
			string tmp=" SELECT Job_No, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port, Load_PortDesc,  "+
				" Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator, SCN_No,  "+
				" Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA,Nationality, ShipFlag, Origin,OriginDesc,CargoDesc,  "+
				" Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA "+
				" FROM SHIPMENT "+Filter+

				"; SELECT  Manifest, Job_No, Type, Code, Name, Address1, Address2, Address3, Roc_no, Auth_no, OrgType "+
				" FROM PARTNER "+Filter+

				";SELECT Manifest, Job_No, Voyage_no, Vessel_id, Vessel_name, Unloading_port,  "+
				" Unloading_portDesc, Nationality, Nationality_Desc, SCN_No, ShipFlag, ShipFlag_Desc, fromSCN " +
			" FROM SECONDCARRIER "+Filter;
			bool loOpen = OpenTable("RELATEDTB",tmp, ref dsUser);
			return loOpen;
		}//OpenRelatedTables

		public bool OpenSecondCarrier(string Filter)
		{
			// This is the third query of OpenRelatedTables on its own, stored under
			// "SECONDCARRIER". The literal before "FROM" ends with a space, so the keywords stay
			// apart.
			string tmp = "SELECT Manifest, Job_No, Voyage_no, Vessel_id, Vessel_name, Unloading_port,  "+
				" Unloading_portDesc, Nationality, Nationality_Desc, SCN_No, ShipFlag, ShipFlag_Desc, fromSCN " +
				"FROM SECONDCARRIER "+Filter;
			bool loOpen = OpenTable("SECONDCARRIER",tmp, ref dsUser);
			return loOpen;
		}//OpenSecondCarrier

		public bool OpenPARTNER(string Filter)
		{
			// Reads the partner rows of a job. The Type column is the code that
			// UpdateMASTERJOBFILE and UpdatePARTNERMASTER send as @Type1 to @Type7.
			string tmp=" SELECT  Manifest, Job_No, Type, Code, Name, Address1, Address2, Address3, Roc_no, Auth_no, OrgType "+
				" FROM PARTNER "+Filter;
			bool loOpen = OpenTable("PARTNER",tmp, ref dsUser);
			return loOpen;
		}//OpenPARTNER

		public bool OpenHEADER(string Filter)
		{
			// Selects the same SHIPMENT columns as the first query of OpenRelatedTables, on their
			// own, into "HEADER". UpdateHEADERMASTER, UpdatePartialJobDetails and
			// UpdateMASTERJOBFILE write these same column names.
			string tmp=" SELECT Job_No, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port, Load_PortDesc,  "+
				" Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator, SCN_No,  "+
				" Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA,Nationality, ShipFlag, Origin,OriginDesc ,CargoDesc,  "+
				" Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA "+
				" FROM SHIPMENT "+Filter;
			bool loOpen = OpenTable("HEADER",tmp, ref dsUser);
			return loOpen;
		}//OpenHEADER

		public bool OpenITEM_DTLSMASTER(string Filter)
		{
			// Reads the cargo item rows of ITEM_DTLSMASTER into "ITEM_DTLSMASTER". Item_No is the
			// number that UpdateItemNo renumbers.
			string tmp=" SELECT Job_No, Item_No, Payment_Type, Cargo_Class, Cargo_ClassDesc, Cargo_Type, Cargo_Desc1, Cargo_Desc2,  "+
				" mark_nos, Package_No, Package_Type, Gross_Weight, Gross_Weight_Unit,Matrics,Matrics_Unit, Measurement, Measurement_unit,  HarmonisedCode"+
				" FROM ITEM_DTLSMASTER "+Filter;
			bool loOpen = OpenTable("ITEM_DTLSMASTER",tmp, ref dsUser);
			return loOpen;
		}//OpenITEM_DTLSMASTER

		public bool OpenEQPMMASTER(string Filter)
		{
			// Reads container rows from EQPMMASTER, including Container_Type. OpenCONTAINERISED
			// reads the same table without that column.
			string tmp=" SELECT Job_No, Container_No, Container_Size, Container_Type, Temperature_storage, Temperature_transport,  "+
				" Temperature_transportF, temperature_storageF, container_status, container_supplier, container_movement, seal_number,  "+
				" seal_party, refercontact FROM EQPMMASTER "+Filter;
			bool loOpen = OpenTable("EQPMMASTER",tmp, ref dsUser);
			return loOpen;
		}//OpenEQPMMASTER

		public bool OpenLATEST_RESPONSE(string Filter)
		{
			// GetLatestResponseInfo calls this with a filter on res_type, job_no and Doc_ID, then
			// reads RES_TYPE, RES_COUNTER and SENDCODE from the first row.
			string tmp="SELECT SYSTEM_ID, JOB_NO, DOC_ID, SENDCODE, RES_DATE, RES_TYPE, RES_COUNTER,  REG_NO, SEND_SNRF, RECV_SNRF, Ref_No  FROM LATEST_RESPONSE "+Filter;
			bool loOpen = OpenTable("LATEST_RESPONSE",tmp, ref dsUser);
			return loOpen;
		}//OpenLATEST_RESPONSE

		public bool OpenRESPONSE_HISTORY(string Filter)
		{
			// The literal ends with "RESPONSE_HISTORY" and no space, so Filter must begin with a
			// space, for example " WHERE JOB_NO = ...".
			string tmp="SELECT SYSTEM_ID, JOB_NO, DOC_ID, RES_TYPE, RES_COUNTER, SENDCODE, RES_DATE, OFFICER_IC,  OFFICER_NAME, STATION, STATUS_CODE, REMARK, SNRF, Ref_No  FROM RESPONSE_HISTORY"+Filter;
			bool loOpen = OpenTable("RESPONSE_HISTORY",tmp, ref dsUser);
			return loOpen;
		}//OpenRESPONSE_HISTORY

		public bool OpenEQPMITEMMASTER(string Filter)
		{
			// Reads the item-to-container links that UpdateEQPMITEMMASTER inserts and deletes,
			// with one row per Job_No, Item_No and Container_no.
			string tmp="SELECT Job_No, Item_No,  Container_no  FROM EQPMItemMaster "+Filter;
			bool loOpen = OpenTable("EQPMITEMMASTER",tmp, ref dsUser);
			return loOpen;
		}//OpenEQPMITEMMASTER

		public bool OpenCONTAINERISED(string Filter)
		{
			// Reads EQPMMASTER like OpenEQPMMASTER but leaves out Container_Type, and stores the
			// rows under "CONTAINERISED".
			string tmp="SELECT Job_No,  Container_No, Container_Size, Temperature_storage, Temperature_transport,  "+
				"Temperature_transportF, temperature_storageF, container_status, container_supplier, container_movement,  "+
				"seal_number, seal_party, refercontact FROM EQPMMASTER "+Filter;
			bool loOpen = OpenTable("CONTAINERISED",tmp, ref dsUser);
			return loOpen;
		}// OpenCONTAINERISED

		public bool OpenVehicle(string Filter)
		{
			// Reads every VEHICLE column for the rows Filter selects. UpdateVEHICLEMASTER and
			// UpdateRunningNo write this data through stored procedures.
			string tmp="SELECT * FROM VEHICLE "+Filter;
			bool loOpen = OpenTable("VEHICLE",tmp, ref dsUser);
			return loOpen;
		}//OpenVehicle

		public bool OpenSCN_JobNo()
		{
			// Reads the SCN_JobNo column of the RunningNo table with no filter, so every row of
			// that table is returned.
			string tmp="SELECT SCN_JobNo FROM RunningNo";
			bool loOpen = OpenTable("SCN_JobNo",tmp, ref dsUser);
			return loOpen;
		}//OpenSCN_JobNo

		public bool OpenMASTERDGS(string Filter)
		{
			// Reads every MASTER_DGS column, the dangerous-goods data that UpdateMASTERDGS inserts
			// per Job_No and Item_No.
			string tmp = "SELECT * FROM MASTER_DGS " + Filter;
			bool loOpen = OpenTable("MASTER_DGS",tmp, ref dsUser);
			return loOpen;
		}//OpenMASTERDGS

		#region INSERT / UPDATE / DELETE FUNCTION
		/// <summary>
		/// Records through UDF_VANSCN_Update that an SCN is used by this job. OrgSCN is the SCN
		/// number the caller held before, and oblxml.SCNNo is the one now on the bill; the
		/// procedure receives both.
		/// </summary>
		public bool UpdateVANSCN(OBLXml.OceanBL oblxml, string OrgSCN)
		{
			SqlCommand cmd = new SqlCommand();
			// Size 0 on these parameters lets SqlClient size each string from its value.
			// Source-column names only matter when a DataAdapter runs a command, and none runs
			// this one.
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 0, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 0, "SYSTEM_ID"));
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 0, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@SCN_NO", System.Data.SqlDbType.NVarChar, 0, "SCN_NO"));
			cmd.Parameters.Add(new SqlParameter("@USED", System.Data.SqlDbType.Bit, 0, "USED"));
			cmd.Parameters.Add(new SqlParameter("@JobNo_Used", System.Data.SqlDbType.NVarChar, 0, "JobNo_Used"));
			// The long constructor marks @OrgSCN as an input bound to the Original version of
			// SCN_NO. Because no adapter runs this command, only the explicit Value set below
			// reaches the procedure.
			cmd.Parameters.Add(new SqlParameter("@OrgSCN", System.Data.SqlDbType.NVarChar, 0,System.Data.ParameterDirection.Input, false, 0,0, "SCN_NO", System.Data.DataRowVersion.Original, null));
			cmd.Parameters["@OrgSCN"].Value = OrgSCN;

			// A NIL message is written with Manifest "N" and anything else with "M". The OBL
			// readers OpenReference and OpenPortOBLList only pick up Manifest 'M' rows.
			if (oblxml.JobInfo.MessageType == "NIL")
				cmd.Parameters["@Manifest"].Value = "N";
			else
				cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@SYSTEM_ID"].Value = "EME";
			// @JOB_NO comes from oblxml.JobNo, while @JobNo_Used comes from oblxml.JobInfo.JobNo;
			// the two are separate properties. USED is always 1 and SYSTEM_ID is always "EME".
			cmd.Parameters["@JOB_NO"].Value = oblxml.JobNo;
			cmd.Parameters["@SCN_NO"].Value = oblxml.SCNNo; 
			cmd.Parameters["@USED"].Value = 1;
			cmd.Parameters["@JobNo_Used"].Value = oblxml.JobInfo.JobNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			
			cmd.CommandText = "dbo.UDF_VANSCN_Update";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			// Only the execution is inside the try, as in every writer below. An exception while
			// the parameters are being filled, such as a null oblxml.JobInfo, reaches the caller
			// as an exception instead of becoming a false return.
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateVANSCN

		public bool UpdateMASTERJOBFILE(string EditMode, OBLXml.OceanBL oblxml, string sLocal, string sOversea)
		{
			
			SqlCommand cmd = new SqlCommand();
			// The Size values here cap string lengths. For an input parameter, SqlClient cuts a
			// longer string to the declared Size, so a 20-character Ocean_BL is sent as its first
			// 15 characters and a 40-character name as its first 35.
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Agent_Code", System.Data.SqlDbType.NVarChar, 10, "Agent_Code"));
			cmd.Parameters.Add(new SqlParameter("@User_Id", System.Data.SqlDbType.NVarChar, 10, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@Create_date", System.Data.SqlDbType.DateTime, 8, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@Counter", System.Data.SqlDbType.Int, 4, "Counter"));
			cmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.NVarChar, 1, "Status"));
			cmd.Parameters.Add(new SqlParameter("@Send_Status", System.Data.SqlDbType.NVarChar, 1, "Send_Status"));
			cmd.Parameters.Add(new SqlParameter("@LastUpdate_By", System.Data.SqlDbType.NVarChar, 10, "LastUpdate_By"));
			cmd.Parameters.Add(new SqlParameter("@LastUpdate_Date", System.Data.SqlDbType.DateTime, 8, "LastUpdate_Date"));
			cmd.Parameters.Add(new SqlParameter("@Cancellation", System.Data.SqlDbType.Bit, 1, "Cancellation"));
			cmd.Parameters.Add(new SqlParameter("@IsComplete", System.Data.SqlDbType.Bit, 1, "IsComplete"));
			cmd.Parameters.Add(new SqlParameter("@Type1", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@1_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@1_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@1_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@1_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@1_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@1_Roc_no", System.Data.SqlDbType.NVarChar, 17, "Roc_no"));
			cmd.Parameters.Add(new SqlParameter("@1_OrgType", System.Data.SqlDbType.NVarChar, 3, "OrgType"));
			cmd.Parameters.Add(new SqlParameter("@Type2", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@2_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@2_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@2_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@2_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@2_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@2_Roc_no", System.Data.SqlDbType.NVarChar, 17, "Roc_no"));
			cmd.Parameters.Add(new SqlParameter("@2_OrgType", System.Data.SqlDbType.NVarChar, 3, "OrgType"));
			cmd.Parameters.Add(new SqlParameter("@Type6", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@6_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@6_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@6_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@6_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@6_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@6_Roc_no", System.Data.SqlDbType.NVarChar, 17, "Roc_no"));
			cmd.Parameters.Add(new SqlParameter("@Type3", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@3_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@3_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@3_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@3_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@3_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@3_Auth_no", System.Data.SqlDbType.NVarChar, 17, "Auth_no"));
			cmd.Parameters.Add(new SqlParameter("@Type4", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@4_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@4_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@4_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@4_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@4_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@4_Auth_no", System.Data.SqlDbType.NVarChar, 17, "Auth_no"));
			cmd.Parameters.Add(new SqlParameter("@Type7", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@7_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@7_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@7_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@7_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@7_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@7_Auth_no", System.Data.SqlDbType.NVarChar, 17, "Auth_no"));
			cmd.Parameters.Add(new SqlParameter("@Decl_Type", System.Data.SqlDbType.NVarChar, 4, "Decl_Type"));
			cmd.Parameters.Add(new SqlParameter("@Dest_Port", System.Data.SqlDbType.NVarChar, 5, "Dest_Port"));
			cmd.Parameters.Add(new SqlParameter("@Dest_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Dest_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Load_Port", System.Data.SqlDbType.NVarChar, 5, "Load_Port"));
			cmd.Parameters.Add(new SqlParameter("@Load_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Load_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Discharge_Port", System.Data.SqlDbType.NVarChar, 5, "Discharge_Port"));
			cmd.Parameters.Add(new SqlParameter("@Discharge_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Discharge_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Transhipment_Port", System.Data.SqlDbType.NVarChar, 5, "Transhipment_Port"));
			cmd.Parameters.Add(new SqlParameter("@Transhipment_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Transhipment_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Port_Operator", System.Data.SqlDbType.NVarChar, 6, "Port_Operator"));
			cmd.Parameters.Add(new SqlParameter("@SCN_No", System.Data.SqlDbType.NVarChar, 6, "SCN_No"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_ID", System.Data.SqlDbType.NVarChar, 9, "Vessel_ID"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_Name", System.Data.SqlDbType.NVarChar, 35, "Vessel_Name"));
			cmd.Parameters.Add(new SqlParameter("@Voy_No", System.Data.SqlDbType.NVarChar, 17, "Voy_No"));
			cmd.Parameters.Add(new SqlParameter("@Ocean_BL", System.Data.SqlDbType.NVarChar, 15, "Ocean_BL"));
			cmd.Parameters.Add(new SqlParameter("@Station", System.Data.SqlDbType.NVarChar, 3, "Station"));
			cmd.Parameters.Add(new SqlParameter("@StationDesc", System.Data.SqlDbType.NVarChar, 35, "StationDesc"));
			cmd.Parameters.Add(new SqlParameter("@ETA", System.Data.SqlDbType.DateTime, 8, "ETA"));
			cmd.Parameters.Add(new SqlParameter("@Nationality", System.Data.SqlDbType.NVarChar, 2, "Nationality"));
			cmd.Parameters.Add(new SqlParameter("@ShipFlag", System.Data.SqlDbType.NVarChar, 2, "ShipFlag"));
			cmd.Parameters.Add(new SqlParameter("@CargoDesc", System.Data.SqlDbType.NVarChar, 70, "CargoDesc"));
			cmd.Parameters.Add(new SqlParameter("@Origin", System.Data.SqlDbType.NVarChar, 2, "Origin"));
			cmd.Parameters.Add(new SqlParameter("@OriginDesc", System.Data.SqlDbType.NVarChar, 35, "OriginDesc"));
			cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 0, "SYSTEM_ID"));
			cmd.Parameters.Add(new SqlParameter("@DOC_ID", System.Data.SqlDbType.NVarChar, 0, "DOC_ID"));
			cmd.Parameters.Add(new SqlParameter("@RES_TYPE", System.Data.SqlDbType.NVarChar, 0, "RES_TYPE"));
			cmd.Parameters.Add(new SqlParameter("@RES_COUNTER", System.Data.SqlDbType.Int, 0, "RES_COUNTER"));
			cmd.Parameters.Add(new SqlParameter("@SENDCODE", System.Data.SqlDbType.NVarChar, 0, "SENDCODE"));
			cmd.Parameters.Add(new SqlParameter("@RES_DATE", System.Data.SqlDbType.DateTime, 0, "RES_DATE"));
			cmd.Parameters.Add(new SqlParameter("@OFFICER", System.Data.SqlDbType.NVarChar, 0, "OFFICER"));
			cmd.Parameters.Add(new SqlParameter("@OFF_NAME", System.Data.SqlDbType.NVarChar, 0, "OFF_NAME"));
			cmd.Parameters.Add(new SqlParameter("@STATUS_CODE", System.Data.SqlDbType.NVarChar, 0, "STATUS_CODE"));
			cmd.Parameters.Add(new SqlParameter("@REMARK", System.Data.SqlDbType.NVarChar, 0, "REMARK"));
			cmd.Parameters.Add(new SqlParameter("@SEND_SNRF", System.Data.SqlDbType.NVarChar, 0, "SEND_SNRF"));
			cmd.Parameters.Add(new SqlParameter("@RECV_SNRF", System.Data.SqlDbType.NVarChar, 0, "RECV_SNRF"));
			cmd.Parameters.Add(new SqlParameter("@HBL_NO", System.Data.SqlDbType.NVarChar, 0, "HBL_NO"));
			cmd.Parameters.Add(new SqlParameter("@REGISTER_NO", System.Data.SqlDbType.NVarChar, 0, "REGISTER_NO"));	
			cmd.Parameters.Add(new SqlParameter("@Freight_Charges", System.Data.SqlDbType.NVarChar, 35, "Freight_Charges"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Payable", System.Data.SqlDbType.NVarChar, 35, "Freight_Payable"));
			cmd.Parameters.Add(new SqlParameter("@Original_BL", System.Data.SqlDbType.NVarChar, 35, "Original_BL"));
			cmd.Parameters.Add(new SqlParameter("@Issue_Place", System.Data.SqlDbType.NVarChar, 35, "Issue_Place"));
			cmd.Parameters.Add(new SqlParameter("@Issue_Date", System.Data.SqlDbType.DateTime, 8, "Issue_Date"));
			cmd.Parameters.Add(new SqlParameter("@Package_No", System.Data.SqlDbType.NVarChar, 35, "Package_No"));
			cmd.Parameters.Add(new SqlParameter("@ATA", System.Data.SqlDbType.DateTime, 8, "ATA"));

			// Manifest "M" and Counter 1 are fixed for every job written here, whatever the job
			// object holds.
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Agent_Code"].Value = oblxml.JobInfo.AgentCode;
			cmd.Parameters["@User_Id"].Value = oblxml.JobInfo.UserID;
			cmd.Parameters["@Counter"].Value = 1;
			cmd.Parameters["@Create_date"].Value = oblxml.JobInfo.Create_Date; 
			cmd.Parameters["@Status"].Value = oblxml.JobInfo.Status;
			cmd.Parameters["@Send_Status"].Value = oblxml.JobInfo.Send_Status;
			cmd.Parameters["@LastUpdate_By"].Value = oblxml.JobInfo.LastUpdate_By;
			cmd.Parameters["@LastUpdate_Date"].Value = oblxml.JobInfo.LastUpdate_Date;
			cmd.Parameters["@Cancellation"].Value = oblxml.JobInfo.Cancellation;
			cmd.Parameters["@IsComplete"].Value = oblxml.JobInfo.IsComplete;
			// The partner blocks are told apart only by their @TypeN value. Blocks 1 and 2 take
			// the caller's codes, the notify party block is sent as "9", SA as "3", PSA as "6" and
			// the freight forwarder as "7". The "6" matches the PARTNER.Type = '6' test in
			// OpenPortOBLList.
			cmd.Parameters["@Type1"].Value = sOversea;
			cmd.Parameters["@1_Code"].Value = oblxml.LocalTradingPartner.Trader.Code;
			cmd.Parameters["@1_Name"].Value = oblxml.LocalTradingPartner.BusinessDtl.CompanyName;
			cmd.Parameters["@1_Address1"].Value = oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@1_Address2"].Value = oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@1_Address3"].Value = oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@1_Roc_no"].Value = oblxml.LocalTradingPartner.BusinessDtl.ROCNo;
			cmd.Parameters["@1_OrgType"].Value = oblxml.LocalTradingPartner.BusinessDtl.OrganizationType.Code;
			cmd.Parameters["@Type2"].Value = sLocal;
			cmd.Parameters["@2_Code"].Value = oblxml.OverseaTradingPartner.Trader.Code;
			cmd.Parameters["@2_Name"].Value = oblxml.OverseaTradingPartner.BusinessDtl.CompanyName;
			cmd.Parameters["@2_Address1"].Value = oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@2_Address2"].Value = oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@2_Address3"].Value = oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@2_Roc_no"].Value = oblxml.OverseaTradingPartner.BusinessDtl.ROCNo;
			cmd.Parameters["@2_OrgType"].Value = oblxml.OverseaTradingPartner.BusinessDtl.OrganizationType.Code;
			cmd.Parameters["@Type6"].Value = "9";
			cmd.Parameters["@6_Code"].Value = oblxml.NotifyParty.Trader.Code;
			cmd.Parameters["@6_Name"].Value = oblxml.NotifyParty.BusinessDtl.CompanyName;
			cmd.Parameters["@6_Address1"].Value = oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@6_Address2"].Value = oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@6_Address3"].Value = oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@6_Roc_no"].Value = oblxml.NotifyParty.BusinessDtl.ROCNo;
			cmd.Parameters["@Type3"].Value = "3";
			cmd.Parameters["@3_Code"].Value = oblxml.SA.Trader.Code;
			cmd.Parameters["@3_Name"].Value = oblxml.SA.BusinessDtl.CompanyName;
			cmd.Parameters["@3_Address1"].Value = oblxml.SA.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@3_Address2"].Value = oblxml.SA.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@3_Address3"].Value = oblxml.SA.BusinessDtl.MaillingAddr.Address3;
			// The SA, PSA and freight forwarder blocks send BusinessDtl.AuthorisedCode as Auth_no
			// where the other blocks send a ROC number, and they carry no OrgType. The notify
			// party block has neither OrgType nor Auth_no.
			cmd.Parameters["@3_Auth_no"].Value = oblxml.SA.BusinessDtl.AuthorisedCode;
			cmd.Parameters["@Type4"].Value = "6";
			cmd.Parameters["@4_Code"].Value = oblxml.PSA.Trader.Code;
			cmd.Parameters["@4_Name"].Value = oblxml.PSA.BusinessDtl.CompanyName;
			cmd.Parameters["@4_Address1"].Value = oblxml.PSA.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@4_Address2"].Value = oblxml.PSA.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@4_Address3"].Value = oblxml.PSA.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@4_Auth_no"].Value = oblxml.PSA.BusinessDtl.AuthorisedCode;
			cmd.Parameters["@Type7"].Value = "7";
			cmd.Parameters["@7_Code"].Value = oblxml.FreightForwarder.Trader.Code;
			cmd.Parameters["@7_Name"].Value = oblxml.FreightForwarder.BusinessDtl.CompanyName;
			cmd.Parameters["@7_Address1"].Value = oblxml.FreightForwarder.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@7_Address2"].Value = oblxml.FreightForwarder.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@7_Address3"].Value = oblxml.FreightForwarder.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@7_Auth_no"].Value = oblxml.FreightForwarder.BusinessDtl.AuthorisedCode;
			cmd.Parameters["@Decl_Type"].Value = oblxml.JobInfo.DeclType.Code;
			cmd.Parameters["@Dest_Port"].Value = oblxml.ShipmentInfo.DestinationPort.Code;
			cmd.Parameters["@Dest_PortDesc"].Value = oblxml.ShipmentInfo.DestinationPort.Description;
			cmd.Parameters["@Load_Port"].Value = oblxml.ShipmentInfo.LoadingPort.Code;
			cmd.Parameters["@Load_PortDesc"].Value = oblxml.ShipmentInfo.LoadingPort.Description;
			cmd.Parameters["@Discharge_Port"].Value = oblxml.ShipmentInfo.DischargePort.Code;
			cmd.Parameters["@Discharge_PortDesc"].Value = oblxml.ShipmentInfo.DischargePort.Description;
			cmd.Parameters["@Transhipment_Port"].Value = oblxml.ShipmentInfo.TranshipmentPort.Code;
			cmd.Parameters["@Transhipment_PortDesc"].Value = oblxml.ShipmentInfo.TranshipmentPort.Description;
			cmd.Parameters["@Port_Operator"].Value = oblxml.ShipmentInfo.PortOprt.Operator.Code;
			// The SCN, vessel, voyage, ETA and ATA values all come from
			// ShipmentInfo.BySea.SCNInfo. The vessel name is the Description of the same VesselID
			// code object.
			cmd.Parameters["@SCN_No"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.SCNNo;
			cmd.Parameters["@Vessel_ID"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code;
			cmd.Parameters["@Vessel_Name"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Description;
			cmd.Parameters["@Voy_No"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VoyageNo;
			cmd.Parameters["@Ocean_BL"].Value = oblxml.ShipmentInfo.BySea.OceanBL;
			cmd.Parameters["@Station"].Value = oblxml.ShipmentInfo.CustomsStation.Code;
			cmd.Parameters["@StationDesc"].Value = oblxml.ShipmentInfo.CustomsStation.Description;
			cmd.Parameters["@ShipFlag"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.ShipFlag.Code;
			cmd.Parameters["@Nationality"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.Nationality.Code;
			cmd.Parameters["@ETA"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.ETA;
			cmd.Parameters["@CargoDesc"].Value = oblxml.HeaderCargoDesc;
			cmd.Parameters["@Origin"].Value = oblxml.ShipmentInfo.Origin.Code;
			cmd.Parameters["@OriginDesc"].Value = oblxml.ShipmentInfo.Origin.Description;
			// The response fields are saved in the same call as the job. GetLatestResponseInfo can
			// be used beforehand to copy the stored response type and sendcode into oblxml.Resp
			// and advance its counter.
			cmd.Parameters["@SYSTEM_ID"].Value = oblxml.Resp.SysID;
			cmd.Parameters["@DOC_ID"].Value = oblxml.Resp.DocID;
			cmd.Parameters["@RES_TYPE"].Value = oblxml.Resp.ResType;
			cmd.Parameters["@RES_COUNTER"].Value = oblxml.Resp.ResCounter;	
			cmd.Parameters["@SENDCODE"].Value = oblxml.Resp.SendCode;
			cmd.Parameters["@RES_DATE"].Value = oblxml.Resp.ResDate;
			cmd.Parameters["@OFFICER"].Value = oblxml.Resp.Officer;
			cmd.Parameters["@OFF_NAME"].Value = oblxml.Resp.OffName;
			cmd.Parameters["@STATUS_CODE"].Value = oblxml.Resp.StatusCode;
			cmd.Parameters["@REMARK"].Value = oblxml.Resp.Remark;
			cmd.Parameters["@SEND_SNRF"].Value = oblxml.Resp.SendSnrf;
			cmd.Parameters["@RECV_SNRF"].Value = oblxml.Resp.RecvSnrf;
			cmd.Parameters["@HBL_NO"].Value = oblxml.Resp.HBLNo;
			cmd.Parameters["@REGISTER_NO"].Value = oblxml.Resp.RegNo;
			cmd.Parameters["@Freight_Charges"].Value = oblxml.Other_Info.Freight_Charges;
			cmd.Parameters["@Freight_Payable"].Value = oblxml.Other_Info.Freight_Payable;
			cmd.Parameters["@Original_BL"].Value = oblxml.Other_Info.No_Original_BL;
			cmd.Parameters["@Issue_Place"].Value = oblxml.Other_Info.Issue_Place;
			cmd.Parameters["@Issue_Date"].Value = oblxml.Other_Info.Issue_Date;
			cmd.Parameters["@Package_No"].Value = oblxml.Other_Info.Package_No_InWords;
			cmd.Parameters["@ATA"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.ATA;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			// EditMode is compared case-sensitively, and only "INSERT" and "EDIT" choose a
			// procedure. Any other value leaves CommandText empty, so ExecuteNonQuery throws
			// inside the try and the method returns false with that message. A null EditMode
			// throws NullReferenceException here, before the try. The other writers behave the
			// same way for modes they do not list.
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_MASTERJOBFILE_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_MASTERJOBFILE_Update";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateMASTERJOBFILE

		/// <summary>
		/// Writes only the MASTER_JOB status fields of a job, a subset of what UpdateMASTERJOBFILE
		/// sends. Counter is fixed at 1 and there is no IsComplete parameter.
		/// </summary>
		public bool UpdateMASTERJOB(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Agent_Code", System.Data.SqlDbType.NVarChar, 10, "Agent_Code"));
			cmd.Parameters.Add(new SqlParameter("@User_Id", System.Data.SqlDbType.NVarChar, 10, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@Create_date", System.Data.SqlDbType.DateTime, 8, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@Counter", System.Data.SqlDbType.Int, 4, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.NVarChar, 1, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@Send_Status", System.Data.SqlDbType.NVarChar, 1, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@LastUpdate_By", System.Data.SqlDbType.NVarChar, 10, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@LastUpdate_Date", System.Data.SqlDbType.DateTime, 8, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@Cancellation", System.Data.SqlDbType.Bit, 1, "Cancellation"));
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Agent_Code"].Value = oblxml.JobInfo.AgentCode;
			cmd.Parameters["@User_Id"].Value = oblxml.JobInfo.UserID;
			cmd.Parameters["@Counter"].Value = 1;
			cmd.Parameters["@Create_date"].Value = oblxml.JobInfo.Create_Date; 
			cmd.Parameters["@Status"].Value = oblxml.JobInfo.Status;
			cmd.Parameters["@Send_Status"].Value = oblxml.JobInfo.Send_Status;
			cmd.Parameters["@LastUpdate_By"].Value = oblxml.JobInfo.LastUpdate_By;
			cmd.Parameters["@LastUpdate_Date"].Value = oblxml.JobInfo.LastUpdate_Date;
			cmd.Parameters["@Cancellation"].Value = oblxml.JobInfo.Cancellation;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			// Uses the same INSERT/EDIT dispatch as UpdateMASTERJOBFILE, with the MASTERJOB insert
			// and update procedures.
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_MASTERJOB_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_MASTERJOB_Update";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateMASTERJOB

		/// <summary>
		/// Writes the partner blocks of a job on their own: local, oversea, notify party, SA and
		/// PSA. Unlike UpdateMASTERJOBFILE there is no freight forwarder block.
		/// </summary>
		public bool UpdatePARTNERMASTER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Type1", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@1_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@1_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@1_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@1_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@1_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@1_Roc_no", System.Data.SqlDbType.NVarChar, 17, "Roc_no"));
			cmd.Parameters.Add(new SqlParameter("@1_OrgType", System.Data.SqlDbType.NVarChar, 3, "OrgType"));
			cmd.Parameters.Add(new SqlParameter("@Type2", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@2_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@2_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@2_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@2_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@2_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@2_Roc_no", System.Data.SqlDbType.NVarChar, 17, "Roc_no"));
			cmd.Parameters.Add(new SqlParameter("@2_OrgType", System.Data.SqlDbType.NVarChar, 3, "OrgType"));
			cmd.Parameters.Add(new SqlParameter("@Type6", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@6_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@6_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@6_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@6_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@6_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@6_Roc_no", System.Data.SqlDbType.NVarChar, 17, "Roc_no"));
			cmd.Parameters.Add(new SqlParameter("@Type3", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@3_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@3_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@3_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@3_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@3_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@3_Auth_no", System.Data.SqlDbType.NVarChar, 17, "Auth_no"));
			cmd.Parameters.Add(new SqlParameter("@Type4", System.Data.SqlDbType.NVarChar, 2, "Type"));
			cmd.Parameters.Add(new SqlParameter("@4_Code", System.Data.SqlDbType.NVarChar, 6, "Code"));
			cmd.Parameters.Add(new SqlParameter("@4_Name", System.Data.SqlDbType.NVarChar, 35, "Name"));
			cmd.Parameters.Add(new SqlParameter("@4_Address1", System.Data.SqlDbType.NVarChar, 35, "Address1"));
			cmd.Parameters.Add(new SqlParameter("@4_Address2", System.Data.SqlDbType.NVarChar, 35, "Address2"));
			cmd.Parameters.Add(new SqlParameter("@4_Address3", System.Data.SqlDbType.NVarChar, 35, "Address3"));
			cmd.Parameters.Add(new SqlParameter("@4_Auth_no", System.Data.SqlDbType.NVarChar, 17, "Auth_no"));

			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			// Here the two trading-partner codes are fixed: the local block is typed 2 and the
			// oversea block 1. They are given as ints and sent as text through the NVarChar
			// parameters, so 2 becomes "2".
			cmd.Parameters["@Type1"].Value = 2;
			cmd.Parameters["@1_Code"].Value = oblxml.LocalTradingPartner.Trader.Code;
			cmd.Parameters["@1_Name"].Value = oblxml.LocalTradingPartner.BusinessDtl.CompanyName;
			cmd.Parameters["@1_Address1"].Value = oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@1_Address2"].Value = oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@1_Address3"].Value = oblxml.LocalTradingPartner.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@1_Roc_no"].Value = oblxml.LocalTradingPartner.BusinessDtl.ROCNo;
			cmd.Parameters["@1_OrgType"].Value = oblxml.LocalTradingPartner.BusinessDtl.OrganizationType.Code;
			cmd.Parameters["@Type2"].Value = 1;
			cmd.Parameters["@2_Code"].Value = oblxml.OverseaTradingPartner.Trader.Code;
			cmd.Parameters["@2_Name"].Value = oblxml.OverseaTradingPartner.BusinessDtl.CompanyName;
			cmd.Parameters["@2_Address1"].Value = oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@2_Address2"].Value = oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@2_Address3"].Value = oblxml.OverseaTradingPartner.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@2_Roc_no"].Value = oblxml.OverseaTradingPartner.BusinessDtl.ROCNo;
			cmd.Parameters["@2_OrgType"].Value = oblxml.OverseaTradingPartner.BusinessDtl.OrganizationType.Code;
			// Notify party, SA and PSA get the same fixed codes "9", "3" and "6" as in
			// UpdateMASTERJOBFILE.
			cmd.Parameters["@Type6"].Value = "9";
			cmd.Parameters["@6_Code"].Value = oblxml.NotifyParty.Trader.Code;
			cmd.Parameters["@6_Name"].Value = oblxml.NotifyParty.BusinessDtl.CompanyName;
			cmd.Parameters["@6_Address1"].Value = oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@6_Address2"].Value = oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@6_Address3"].Value = oblxml.NotifyParty.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@6_Roc_no"].Value = oblxml.NotifyParty.BusinessDtl.ROCNo;
			cmd.Parameters["@Type3"].Value = "3";
			cmd.Parameters["@3_Code"].Value = oblxml.SA.Trader.Code;
			cmd.Parameters["@3_Name"].Value = oblxml.SA.BusinessDtl.CompanyName;
			cmd.Parameters["@3_Address1"].Value = oblxml.SA.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@3_Address2"].Value = oblxml.SA.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@3_Address3"].Value = oblxml.SA.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@3_Auth_no"].Value = oblxml.SA.BusinessDtl.AuthorisedCode;
			cmd.Parameters["@Type4"].Value = "6";
			cmd.Parameters["@4_Code"].Value = oblxml.PSA.Trader.Code;
			cmd.Parameters["@4_Name"].Value = oblxml.PSA.BusinessDtl.CompanyName;
			cmd.Parameters["@4_Address1"].Value = oblxml.PSA.BusinessDtl.MaillingAddr.Address1;
			cmd.Parameters["@4_Address2"].Value = oblxml.PSA.BusinessDtl.MaillingAddr.Address2;
			cmd.Parameters["@4_Address3"].Value = oblxml.PSA.BusinessDtl.MaillingAddr.Address3;
			cmd.Parameters["@4_Auth_no"].Value = oblxml.PSA.BusinessDtl.AuthorisedCode;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_PARTNERMASTER_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_PARTNERMASTER_Update";
			cmd.Connection = GetConnection;

			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdatePARTNERMASTER

		/// <summary>
		/// Writes the shipment header of a job: declaration type, agent and user, the four ports
		/// with descriptions, port operator, SCN and vessel, customs station, ETA and ATA, and the
		/// freight and issue fields from Other_Info. Port codes are capped at 5 characters and
		/// descriptions at 35.
		/// </summary>
		public bool UpdateHEADERMASTER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Decl_Type", System.Data.SqlDbType.NVarChar, 4, "Decl_Type"));
			cmd.Parameters.Add(new SqlParameter("@Agent_Code", System.Data.SqlDbType.NVarChar, 10, "Agent_Code"));
			cmd.Parameters.Add(new SqlParameter("@User_ID", System.Data.SqlDbType.NVarChar, 10, "User_ID"));
			cmd.Parameters.Add(new SqlParameter("@Dest_Port", System.Data.SqlDbType.NVarChar, 5, "Dest_Port"));
			cmd.Parameters.Add(new SqlParameter("@Dest_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Dest_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Load_Port", System.Data.SqlDbType.NVarChar, 5, "Load_Port"));
			cmd.Parameters.Add(new SqlParameter("@Load_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Load_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Discharge_Port", System.Data.SqlDbType.NVarChar, 5, "Discharge_Port"));
			cmd.Parameters.Add(new SqlParameter("@Discharge_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Discharge_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Transhipment_Port", System.Data.SqlDbType.NVarChar, 5, "Transhipment_Port"));
			cmd.Parameters.Add(new SqlParameter("@Transhipment_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Transhipment_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Port_Operator", System.Data.SqlDbType.NVarChar, 6, "Port_Operator"));
			cmd.Parameters.Add(new SqlParameter("@SCN_No", System.Data.SqlDbType.NVarChar, 6, "SCN_No"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_ID", System.Data.SqlDbType.NVarChar, 9, "Vessel_ID"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_Name", System.Data.SqlDbType.NVarChar, 35, "Vessel_Name"));
			cmd.Parameters.Add(new SqlParameter("@Voy_No", System.Data.SqlDbType.NVarChar, 17, "Voy_No"));
			cmd.Parameters.Add(new SqlParameter("@Ocean_BL", System.Data.SqlDbType.NVarChar, 15, "Ocean_BL"));
			cmd.Parameters.Add(new SqlParameter("@Station", System.Data.SqlDbType.NVarChar, 3, "Station"));
			cmd.Parameters.Add(new SqlParameter("@StationDesc", System.Data.SqlDbType.NVarChar, 35, "StationDesc"));
			cmd.Parameters.Add(new SqlParameter("@ETA", System.Data.SqlDbType.DateTime, 8, "ETA"));
			cmd.Parameters.Add(new SqlParameter("@Nationality", System.Data.SqlDbType.NVarChar, 2, "Nationality"));
			cmd.Parameters.Add(new SqlParameter("@ShipFlag", System.Data.SqlDbType.NVarChar, 2, "ShipFlag"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Charges", System.Data.SqlDbType.NVarChar, 35, "Freight_Charges"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Payable", System.Data.SqlDbType.NVarChar, 35, "Freight_Payable"));
			cmd.Parameters.Add(new SqlParameter("@Original_BL", System.Data.SqlDbType.NVarChar, 35, "Original_BL"));
			cmd.Parameters.Add(new SqlParameter("@Issue_Place", System.Data.SqlDbType.NVarChar, 35, "Issue_Place"));
			cmd.Parameters.Add(new SqlParameter("@Issue_Date", System.Data.SqlDbType.DateTime, 8, "Issue_Date"));
			cmd.Parameters.Add(new SqlParameter("@Package_No", System.Data.SqlDbType.NVarChar, 35, "Package_No"));
			cmd.Parameters.Add(new SqlParameter("@ATA", System.Data.SqlDbType.DateTime, 8, "ATA"));

			// Manifest is fixed at "M". Job_No comes from JobInfo, as in the other job writers.
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Decl_Type"].Value = oblxml.JobInfo.DeclType.Code;
			cmd.Parameters["@Agent_Code"].Value = oblxml.JobInfo.AgentCode;
			cmd.Parameters["@User_ID"].Value = oblxml.JobInfo.UserID;
			cmd.Parameters["@Dest_Port"].Value = oblxml.ShipmentInfo.DestinationPort.Code;
			cmd.Parameters["@Dest_PortDesc"].Value = oblxml.ShipmentInfo.DestinationPort.Description;
			cmd.Parameters["@Load_Port"].Value = oblxml.ShipmentInfo.LoadingPort.Code;
			cmd.Parameters["@Load_PortDesc"].Value = oblxml.ShipmentInfo.LoadingPort.Description;
			cmd.Parameters["@Discharge_Port"].Value = oblxml.ShipmentInfo.DischargePort.Code;
			cmd.Parameters["@Discharge_PortDesc"].Value = oblxml.ShipmentInfo.DischargePort.Description;
			cmd.Parameters["@Transhipment_Port"].Value = oblxml.ShipmentInfo.TranshipmentPort.Code;
			cmd.Parameters["@Transhipment_PortDesc"].Value = oblxml.ShipmentInfo.TranshipmentPort.Description;
			cmd.Parameters["@Port_Operator"].Value = oblxml.ShipmentInfo.PortOprt.Operator.Code;
			cmd.Parameters["@SCN_No"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.SCNNo;
			cmd.Parameters["@Vessel_ID"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code;
			cmd.Parameters["@Vessel_Name"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Description;
			cmd.Parameters["@Voy_No"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VoyageNo;
			cmd.Parameters["@Ocean_BL"].Value = oblxml.ShipmentInfo.BySea.OceanBL;
			cmd.Parameters["@Station"].Value = oblxml.ShipmentInfo.CustomsStation.Code;
			cmd.Parameters["@StationDesc"].Value = oblxml.ShipmentInfo.CustomsStation.Description;
			cmd.Parameters["@ShipFlag"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.ShipFlag.Code;
			cmd.Parameters["@Nationality"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.Nationality.Code;
			cmd.Parameters["@ETA"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.ETA;
			cmd.Parameters["@Freight_Charges"].Value = oblxml.Other_Info.Freight_Charges;
			cmd.Parameters["@Freight_Payable"].Value = oblxml.Other_Info.Freight_Payable;
			cmd.Parameters["@Original_BL"].Value = oblxml.Other_Info.No_Original_BL;
			cmd.Parameters["@Issue_Place"].Value = oblxml.Other_Info.Issue_Place;
			cmd.Parameters["@Issue_Date"].Value = oblxml.Other_Info.Issue_Date;
			cmd.Parameters["@Package_No"].Value = oblxml.Other_Info.Package_No_InWords;
			cmd.Parameters["@ATA"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.ATA;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			// The INSERT/EDIT dispatch picks the HEADERMASTER insert or update procedure.
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_HEADERMASTER_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_HEADERMASTER_Update";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateHEADERMASTER

		/// <summary>
		/// Sends the shipment header fields and the master-job status fields together in one call
		/// to UDF_PartialOceanBLJobInfo_Insert. It also sends USED = 1 and the job's IsComplete
		/// flag.
		/// </summary>
		public bool UpdatePartialJobDetails(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Decl_Type", System.Data.SqlDbType.NVarChar, 4, "Decl_Type"));
			cmd.Parameters.Add(new SqlParameter("@Agent_Code", System.Data.SqlDbType.NVarChar, 10, "Agent_Code"));
			cmd.Parameters.Add(new SqlParameter("@User_ID", System.Data.SqlDbType.NVarChar, 10, "User_ID"));
			cmd.Parameters.Add(new SqlParameter("@Dest_Port", System.Data.SqlDbType.NVarChar, 5, "Dest_Port"));
			cmd.Parameters.Add(new SqlParameter("@Dest_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Dest_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Load_Port", System.Data.SqlDbType.NVarChar, 5, "Load_Port"));
			cmd.Parameters.Add(new SqlParameter("@Load_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Load_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Discharge_Port", System.Data.SqlDbType.NVarChar, 5, "Discharge_Port"));
			cmd.Parameters.Add(new SqlParameter("@Discharge_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Discharge_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Transhipment_Port", System.Data.SqlDbType.NVarChar, 5, "Transhipment_Port"));
			cmd.Parameters.Add(new SqlParameter("@Transhipment_PortDesc", System.Data.SqlDbType.NVarChar, 35, "Transhipment_PortDesc"));
			cmd.Parameters.Add(new SqlParameter("@Port_Operator", System.Data.SqlDbType.NVarChar, 6, "Port_Operator"));
			cmd.Parameters.Add(new SqlParameter("@SCN_No", System.Data.SqlDbType.NVarChar, 6, "SCN_No"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_ID", System.Data.SqlDbType.NVarChar, 9, "Vessel_ID"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_Name", System.Data.SqlDbType.NVarChar, 35, "Vessel_Name"));
			cmd.Parameters.Add(new SqlParameter("@Voy_No", System.Data.SqlDbType.NVarChar, 17, "Voy_No"));
			cmd.Parameters.Add(new SqlParameter("@Ocean_BL", System.Data.SqlDbType.NVarChar, 15, "Ocean_BL"));
			cmd.Parameters.Add(new SqlParameter("@Station", System.Data.SqlDbType.NVarChar, 3, "Station"));
			cmd.Parameters.Add(new SqlParameter("@StationDesc", System.Data.SqlDbType.NVarChar, 35, "StationDesc"));
			cmd.Parameters.Add(new SqlParameter("@ETA", System.Data.SqlDbType.DateTime, 8, "ETA"));
			cmd.Parameters.Add(new SqlParameter("@Nationality", System.Data.SqlDbType.NVarChar, 2, "Nationality"));
			cmd.Parameters.Add(new SqlParameter("@ShipFlag", System.Data.SqlDbType.NVarChar, 2, "ShipFlag"));
			cmd.Parameters.Add(new SqlParameter("@Origin", System.Data.SqlDbType.NVarChar, 2, "Origin"));
			cmd.Parameters.Add(new SqlParameter("@OriginDesc", System.Data.SqlDbType.NVarChar, 35, "OriginDesc"));
			cmd.Parameters.Add(new SqlParameter("@Create_date", System.Data.SqlDbType.DateTime, 8, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@Counter", System.Data.SqlDbType.Int, 4, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@Status", System.Data.SqlDbType.NVarChar, 1, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@Send_Status", System.Data.SqlDbType.NVarChar, 1, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@LastUpdate_By", System.Data.SqlDbType.NVarChar, 10, "Create_date"));
			cmd.Parameters.Add(new SqlParameter("@LastUpdate_Date", System.Data.SqlDbType.DateTime, 8, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@Cancellation", System.Data.SqlDbType.Bit, 1, "User_Id"));
			cmd.Parameters.Add(new SqlParameter("@IsComplete", System.Data.SqlDbType.Bit, 1, "IsComplete"));
			cmd.Parameters.Add(new SqlParameter("@USED", System.Data.SqlDbType.Bit, 0, "DOC_ID"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Charges", System.Data.SqlDbType.NVarChar, 35, "Freight_Charges"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Payable", System.Data.SqlDbType.NVarChar, 35, "Freight_Payable"));
			cmd.Parameters.Add(new SqlParameter("@Original_BL", System.Data.SqlDbType.NVarChar, 35, "Original_BL"));
			cmd.Parameters.Add(new SqlParameter("@Issue_Place", System.Data.SqlDbType.NVarChar, 35, "Issue_Place"));
			cmd.Parameters.Add(new SqlParameter("@Issue_Date", System.Data.SqlDbType.DateTime, 8, "Issue_Date"));
			cmd.Parameters.Add(new SqlParameter("@Package_No", System.Data.SqlDbType.NVarChar, 35, "Package_No"));
			cmd.Parameters.Add(new SqlParameter("@ATA", System.Data.SqlDbType.DateTime, 8, "ATA"));

			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Decl_Type"].Value = oblxml.JobInfo.DeclType.Code;
			cmd.Parameters["@Agent_Code"].Value = oblxml.JobInfo.AgentCode;
			cmd.Parameters["@User_ID"].Value = oblxml.JobInfo.UserID;
			cmd.Parameters["@Dest_Port"].Value = oblxml.ShipmentInfo.DestinationPort.Code;
			cmd.Parameters["@Dest_PortDesc"].Value = oblxml.ShipmentInfo.DestinationPort.Description;
			cmd.Parameters["@Load_Port"].Value = oblxml.ShipmentInfo.LoadingPort.Code;
			cmd.Parameters["@Load_PortDesc"].Value = oblxml.ShipmentInfo.LoadingPort.Description;
			cmd.Parameters["@Discharge_Port"].Value = oblxml.ShipmentInfo.DischargePort.Code;
			cmd.Parameters["@Discharge_PortDesc"].Value = oblxml.ShipmentInfo.DischargePort.Description;
			cmd.Parameters["@Transhipment_Port"].Value = oblxml.ShipmentInfo.TranshipmentPort.Code;
			cmd.Parameters["@Transhipment_PortDesc"].Value = oblxml.ShipmentInfo.TranshipmentPort.Description;
			cmd.Parameters["@Port_Operator"].Value = oblxml.ShipmentInfo.PortOprt.Operator.Code;
			cmd.Parameters["@SCN_No"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.SCNNo;
			cmd.Parameters["@Vessel_ID"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code;
			cmd.Parameters["@Vessel_Name"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Description;
			cmd.Parameters["@Voy_No"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VoyageNo;
			cmd.Parameters["@Ocean_BL"].Value = oblxml.ShipmentInfo.BySea.OceanBL;
			cmd.Parameters["@Station"].Value = oblxml.ShipmentInfo.CustomsStation.Code;
			cmd.Parameters["@StationDesc"].Value = oblxml.ShipmentInfo.CustomsStation.Description;
			cmd.Parameters["@ShipFlag"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.ShipFlag.Code;
			cmd.Parameters["@Nationality"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.VesselInfo.Nationality.Code;
			cmd.Parameters["@ETA"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.ETA;
			cmd.Parameters["@Origin"].Value = oblxml.ShipmentInfo.Origin.Code;
			cmd.Parameters["@OriginDesc"].Value = oblxml.ShipmentInfo.Origin.Description;
			
			// Counter is fixed at 1 and USED at 1; the remaining status fields come from
			// oblxml.JobInfo as they stand.
			cmd.Parameters["@Counter"].Value = 1;
			cmd.Parameters["@Create_date"].Value = oblxml.JobInfo.Create_Date; 
			cmd.Parameters["@Status"].Value = oblxml.JobInfo.Status;
			cmd.Parameters["@Send_Status"].Value = oblxml.JobInfo.Send_Status;
			cmd.Parameters["@LastUpdate_By"].Value = oblxml.JobInfo.LastUpdate_By;
			cmd.Parameters["@LastUpdate_Date"].Value = oblxml.JobInfo.LastUpdate_Date;
			cmd.Parameters["@Cancellation"].Value = oblxml.JobInfo.Cancellation;
			cmd.Parameters["@IsComplete"].Value = oblxml.JobInfo.IsComplete;
			cmd.Parameters["@USED"].Value = 1;
			cmd.Parameters["@Freight_Charges"].Value = oblxml.Other_Info.Freight_Charges;
			cmd.Parameters["@Freight_Payable"].Value = oblxml.Other_Info.Freight_Payable;
			cmd.Parameters["@Original_BL"].Value = oblxml.Other_Info.No_Original_BL;
			cmd.Parameters["@Issue_Place"].Value = oblxml.Other_Info.Issue_Place;
			cmd.Parameters["@Issue_Date"].Value = oblxml.Other_Info.Issue_Date;
			cmd.Parameters["@Package_No"].Value = oblxml.Other_Info.Package_No_InWords;
			cmd.Parameters["@ATA"].Value = oblxml.ShipmentInfo.BySea.SCNInfo.ATA;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = "UDF_PartialOceanBLJobInfo_Insert";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdatePartialJobDetails

		/// <summary>
		/// Writes one cargo item, oblxml.Item, for the job, together with its dangerous-goods
		/// fields. "INSERT", "EDIT" and "DELETE" each pick a procedure; any other mode returns
		/// false as described in UpdateMASTERJOBFILE.
		/// </summary>
		public bool UpdateITEM_DTLSMASTER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Item_No", System.Data.SqlDbType.Int, 4, "Item_No"));
			cmd.Parameters.Add(new SqlParameter("@Payment_Type", System.Data.SqlDbType.NVarChar, 20, "Payment_Type"));
			cmd.Parameters.Add(new SqlParameter("@Cargo_Class", System.Data.SqlDbType.NVarChar, 1, "Cargo_Class"));
			cmd.Parameters.Add(new SqlParameter("@Cargo_ClassDesc", System.Data.SqlDbType.NVarChar, 35, "Cargo_ClassDesc"));
			// Cargo_Desc1 is NText with Size 0, so its length is taken from the value, while
			// Cargo_Desc2 is capped at 70 characters.
			cmd.Parameters.Add(new SqlParameter("@Cargo_Desc1", System.Data.SqlDbType.NText, 0, "Cargo_Desc1"));
			cmd.Parameters.Add(new SqlParameter("@Cargo_Desc2", System.Data.SqlDbType.NVarChar, 70, "Cargo_Desc2"));
			cmd.Parameters.Add(new SqlParameter("@mark_nos", System.Data.SqlDbType.NText, 500, "mark_nos"));
			cmd.Parameters.Add(new SqlParameter("@Package_No", System.Data.SqlDbType.Int, 4, "Package_No"));
			cmd.Parameters.Add(new SqlParameter("@Package_Type", System.Data.SqlDbType.NVarChar, 2, "Package_Type"));
			// Weight, measurement and Matrics are sent as Float quantities, each paired with a
			// unit code of up to 3 characters. HarmonisedCode is capped at 11 characters.
			cmd.Parameters.Add(new SqlParameter("@Gross_Weight", System.Data.SqlDbType.Float, 8, "Gross_Weight"));
			cmd.Parameters.Add(new SqlParameter("@Gross_Weight_Unit", System.Data.SqlDbType.NVarChar, 3, "Gross_Weight_Unit"));
			cmd.Parameters.Add(new SqlParameter("@Measurement", System.Data.SqlDbType.Float, 8, "Measurement"));
			cmd.Parameters.Add(new SqlParameter("@Measurement_unit", System.Data.SqlDbType.NVarChar, 3, "Measurement_unit"));
			cmd.Parameters.Add(new SqlParameter("@Matrics", System.Data.SqlDbType.Float, 8, "Matrics"));
			cmd.Parameters.Add(new SqlParameter("@Matrics_unit", System.Data.SqlDbType.NVarChar, 3, "Matrics_unit"));
			cmd.Parameters.Add(new SqlParameter("@HarmonisedCode", System.Data.SqlDbType.NVarChar, 11, "HarmonisedCode"));

			// The DGS fields are sent with every item, so Item.DGS and its UNDG, IMOClass and
			// LPKClass members must be set even when IsDG is false. Otherwise reading .Code throws
			// before the try is reached.
			cmd.Parameters.Add(new SqlParameter("@IsDG", System.Data.SqlDbType.Bit, 1, "IsDG"));
			cmd.Parameters.Add(new SqlParameter("@UNDG_CODE", System.Data.SqlDbType.NVarChar, 4, "UNDG_CODE"));
			cmd.Parameters.Add(new SqlParameter("@UNDG_DESC", System.Data.SqlDbType.NVarChar, 35, "UNDG_DESC"));
			cmd.Parameters.Add(new SqlParameter("@IMO_CLASS", System.Data.SqlDbType.NVarChar, 7, "IMO_CLASS"));
			cmd.Parameters.Add(new SqlParameter("@LPK_CLASS", System.Data.SqlDbType.NVarChar, 1, "LPK_CLASS"));
			cmd.Parameters.Add(new SqlParameter("@FLASH_POINT", System.Data.SqlDbType.Int, 4, "FLASH_POINT"));

			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Item_No"].Value = oblxml.Item.ItemNo;
			cmd.Parameters["@Payment_Type"].Value = oblxml.Item.Cargo.PaymentType;
			cmd.Parameters["@Cargo_Class"].Value = oblxml.Item.Cargo.CargoClass.Code;
			cmd.Parameters["@Cargo_ClassDesc"].Value = oblxml.Item.Cargo.CargoClass.Description;
			cmd.Parameters["@Cargo_Desc1"].Value = oblxml.Item.Cargo.CargoDescription.DescLine1;
			cmd.Parameters["@Cargo_Desc2"].Value = oblxml.Item.Cargo.CargoDescription.DescLine2;
			cmd.Parameters["@mark_nos"].Value = oblxml.Item.Marking;
			cmd.Parameters["@Package_No"].Value = oblxml.Item.Cargo.Packing.Quantity;
			cmd.Parameters["@Package_Type"].Value = oblxml.Item.Cargo.Packing.UOM.Code;
			cmd.Parameters["@Gross_Weight"].Value = oblxml.Item.Cargo.Weight.Quantity;
			cmd.Parameters["@Gross_Weight_Unit"].Value = oblxml.Item.Cargo.Weight.UOM.Code;
			cmd.Parameters["@Measurement"].Value = oblxml.Item.Cargo.Volume.Quantity;
			cmd.Parameters["@Measurement_unit"].Value = oblxml.Item.Cargo.Volume.UOM.Code;
			cmd.Parameters["@Matrics"].Value = oblxml.Item.Cargo.Matrics.Quantity;
			cmd.Parameters["@Matrics_unit"].Value = oblxml.Item.Cargo.Matrics.UOM.Code;
			cmd.Parameters["@HarmonisedCode"].Value = oblxml.Item.HarmonisedCode;

			cmd.Parameters["@IsDG"].Value = oblxml.Item.DGS.IsDG;
			cmd.Parameters["@UNDG_CODE"].Value = oblxml.Item.DGS.UNDG.Code;
			cmd.Parameters["@UNDG_DESC"].Value = oblxml.Item.DGS.UNDG.Description;
			cmd.Parameters["@IMO_CLASS"].Value = oblxml.Item.DGS.IMOClass.Code;
			cmd.Parameters["@LPK_CLASS"].Value = oblxml.Item.DGS.LPKClass.Code;
			cmd.Parameters["@FLASH_POINT"].Value = oblxml.Item.DGS.FlashPoint;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_ITEM_DTLSMASTER_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_ITEM_DTLSMASTER_Update";
			else if (EditMode.Equals("DELETE"))
				cmd.CommandText = "dbo.UDF_ITEM_DTLSMASTER_DELETE";
				
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateITEM_DTLSMASTER

		/// <summary>
		/// Writes only the dangerous-goods fields of oblxml.Item, keyed by Job_No and Item_No. Only
		/// "INSERT" chooses a procedure, so every other mode returns false.
		/// </summary>
		public bool UpdateMASTERDGS(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Item_No", System.Data.SqlDbType.Int, 4, "Item_No"));
			cmd.Parameters.Add(new SqlParameter("@UNDG_CODE", System.Data.SqlDbType.NVarChar, 4, "UNDG_CODE"));
			cmd.Parameters.Add(new SqlParameter("@UNDG_DESC", System.Data.SqlDbType.NVarChar, 35, "UNDG_DESC"));
			cmd.Parameters.Add(new SqlParameter("@IMO_CLASS", System.Data.SqlDbType.NVarChar, 7, "IMO_CLASS"));
			cmd.Parameters.Add(new SqlParameter("@LPK_CLASS", System.Data.SqlDbType.NVarChar, 1, "LPK_CLASS"));
			cmd.Parameters.Add(new SqlParameter("@FLASH_POINT", System.Data.SqlDbType.Int, 4, "FLASH_POINT"));

			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Item_No"].Value = oblxml.Item.ItemNo;
			cmd.Parameters["@UNDG_CODE"].Value = oblxml.Item.DGS.UNDG.Code;
			cmd.Parameters["@UNDG_DESC"].Value = oblxml.Item.DGS.UNDG.Description;
			cmd.Parameters["@IMO_CLASS"].Value = oblxml.Item.DGS.IMOClass.Code;
			cmd.Parameters["@LPK_CLASS"].Value = oblxml.Item.DGS.LPKClass.Code;
			cmd.Parameters["@FLASH_POINT"].Value = oblxml.Item.DGS.FlashPoint;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_MASTERDGS_Insert";
				
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateMASTERDGS

		/// <summary>
		/// Writes one container, oblxml.Cont, for the job through the EQPMMASTER insert, update or
		/// delete procedure, chosen by EditMode.
		/// </summary>
		public bool UpdateEQPMMASTER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Container_No", System.Data.SqlDbType.NVarChar, 17, "Container_No"));
			cmd.Parameters.Add(new SqlParameter("@Container_Size", System.Data.SqlDbType.NVarChar, 6, "Container_Size"));
			cmd.Parameters.Add(new SqlParameter("@Container_Type", System.Data.SqlDbType.NVarChar, 4, "Container_Type"));
			cmd.Parameters.Add(new SqlParameter("@Temperature_storage", System.Data.SqlDbType.Int, 4, "Temperature_storage"));
			cmd.Parameters.Add(new SqlParameter("@Temperature_transport", System.Data.SqlDbType.Int, 4, "Temperature_transport"));
			cmd.Parameters.Add(new SqlParameter("@Temperature_transportF", System.Data.SqlDbType.NVarChar, 1, "Temperature_transportF"));
			cmd.Parameters.Add(new SqlParameter("@temperature_storageF", System.Data.SqlDbType.NVarChar, 1, "temperature_storageF"));
			cmd.Parameters.Add(new SqlParameter("@container_status", System.Data.SqlDbType.NVarChar, 1, "container_status"));
			cmd.Parameters.Add(new SqlParameter("@container_supplier", System.Data.SqlDbType.NVarChar, 1, "container_supplier"));
			cmd.Parameters.Add(new SqlParameter("@container_movement", System.Data.SqlDbType.NVarChar, 2, "container_movement"));
			cmd.Parameters.Add(new SqlParameter("@seal_number", System.Data.SqlDbType.NVarChar, 12, "seal_number"));
			cmd.Parameters.Add(new SqlParameter("@seal_party", System.Data.SqlDbType.NVarChar, 2, "seal_party"));
			cmd.Parameters.Add(new SqlParameter("@refercontact", System.Data.SqlDbType.NVarChar, 10, "refercontact"));

			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Container_No"].Value = oblxml.Cont.ContainerNo;
			// A size of 0 is sent as an empty string; any other size is sent as the number, which
			// the NVarChar parameter turns into text. So 20 becomes "20" and 0 becomes "".
			if (oblxml.Cont.Size == 0)
				cmd.Parameters["@Container_Size"].Value = "";
			else
				cmd.Parameters["@Container_Size"].Value = oblxml.Cont.Size;
			cmd.Parameters["@Container_Type"].Value = oblxml.Cont.ContainerType.Code;
			// Temperatures are sent as Int quantities, with their unit codes in the separate
			// one-character ...F columns. Storage and transport are each paired with their own
			// unit.
			cmd.Parameters["@Temperature_storage"].Value = oblxml.Cont.TempStorage.Quantity;
			cmd.Parameters["@Temperature_transport"].Value = oblxml.Cont.TempTrans.Quantity;
			cmd.Parameters["@Temperature_transportF"].Value = oblxml.Cont.TempTrans.UOM.Code;
			cmd.Parameters["@temperature_storageF"].Value = oblxml.Cont.TempStorage.UOM.Code;
			cmd.Parameters["@container_status"].Value = oblxml.Cont.ContainerStatus.Code;
			// The container supplier is always sent empty, and the container movement is sent as
			// the raw ContMovement value, not through a .Code member.
			cmd.Parameters["@container_supplier"].Value = "";
			cmd.Parameters["@container_movement"].Value = oblxml.Cont.ContMovement;
			cmd.Parameters["@seal_number"].Value = oblxml.Cont.SealNo;
			cmd.Parameters["@seal_party"].Value = oblxml.Cont.SealParty.Code;
			// refercontact takes the Description of ReferContact, not its Code.
			cmd.Parameters["@refercontact"].Value = oblxml.Cont.ReferContact.Description;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_EQPMMASTER_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_EQPMMASTER_Update";
			else if (EditMode.Equals("DELETE"))
				cmd.CommandText = "dbo.UDF_EQPMMASTER_Delete";
				
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateEQPMMASTER

		/// <summary>
		/// Writes one response record for the job from oblxml.Resp, through the insert, update or
		/// delete procedure chosen by EditMode. SYSTEM_ID, DOC_ID, RES_TYPE, RES_COUNTER and
		/// SENDCODE are the fields every response call in this class sends. This one adds officer,
		/// station, status code, remark, both SNRF values, HBL number, register number and create
		/// date.
		/// </summary>
		public bool UpdateRESPONSE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 0, "SYSTEM_ID"));
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 0, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@DOC_ID", System.Data.SqlDbType.NVarChar, 0, "DOC_ID"));
			cmd.Parameters.Add(new SqlParameter("@RES_TYPE", System.Data.SqlDbType.NVarChar, 0, "RES_TYPE"));
			cmd.Parameters.Add(new SqlParameter("@RES_COUNTER", System.Data.SqlDbType.Int, 0, "RES_COUNTER"));
			cmd.Parameters.Add(new SqlParameter("@SENDCODE", System.Data.SqlDbType.NVarChar, 0, "SENDCODE"));
			cmd.Parameters.Add(new SqlParameter("@RES_DATE", System.Data.SqlDbType.DateTime, 0, "RES_DATE"));
			cmd.Parameters.Add(new SqlParameter("@OFFICER", System.Data.SqlDbType.NVarChar, 0, "OFFICER"));
			cmd.Parameters.Add(new SqlParameter("@OFF_NAME", System.Data.SqlDbType.NVarChar, 0, "OFF_NAME"));
			cmd.Parameters.Add(new SqlParameter("@Station", System.Data.SqlDbType.NVarChar, 0, "STATION"));
			cmd.Parameters.Add(new SqlParameter("@STATUS_CODE", System.Data.SqlDbType.NVarChar, 0, "STATUS_CODE"));
			cmd.Parameters.Add(new SqlParameter("@REMARK", System.Data.SqlDbType.NVarChar, 0, "REMARK"));
			cmd.Parameters.Add(new SqlParameter("@SEND_SNRF", System.Data.SqlDbType.NVarChar, 0, "SEND_SNRF"));
			cmd.Parameters.Add(new SqlParameter("@RECV_SNRF", System.Data.SqlDbType.NVarChar, 0, "RECV_SNRF"));
			cmd.Parameters.Add(new SqlParameter("@HBL_NO", System.Data.SqlDbType.NVarChar, 0, "HBL_NO"));
			cmd.Parameters.Add(new SqlParameter("@REGISTER_NO", System.Data.SqlDbType.NVarChar, 0, "REGISTER_NO"));
			cmd.Parameters.Add(new SqlParameter("@CREATE_DATE", System.Data.SqlDbType.DateTime, 0, "CREATE_DATE"));	

			cmd.Parameters["@SYSTEM_ID"].Value = oblxml.Resp.SysID;
			cmd.Parameters["@JOB_NO"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@DOC_ID"].Value = oblxml.Resp.DocID;
			cmd.Parameters["@RES_TYPE"].Value = oblxml.Resp.ResType;
			cmd.Parameters["@RES_COUNTER"].Value = oblxml.Resp.ResCounter;	
			cmd.Parameters["@SENDCODE"].Value = oblxml.Resp.SendCode;
			cmd.Parameters["@RES_DATE"].Value = oblxml.Resp.ResDate;
			cmd.Parameters["@OFFICER"].Value = oblxml.Resp.Officer;
			cmd.Parameters["@OFF_NAME"].Value = oblxml.Resp.OffName;
			cmd.Parameters["@Station"].Value = oblxml.Resp.Station;
			cmd.Parameters["@STATUS_CODE"].Value = oblxml.Resp.StatusCode;
			cmd.Parameters["@REMARK"].Value = oblxml.Resp.Remark;
			cmd.Parameters["@SEND_SNRF"].Value = oblxml.Resp.SendSnrf;
			cmd.Parameters["@RECV_SNRF"].Value = oblxml.Resp.RecvSnrf;
			cmd.Parameters["@HBL_NO"].Value = oblxml.Resp.HBLNo;
			cmd.Parameters["@REGISTER_NO"].Value = oblxml.Resp.RegNo;
			cmd.Parameters["@CREATE_DATE"].Value = oblxml.Resp.CreateDate;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_RESPONSE_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_RESPONSE_Update";
			else if (EditMode.Equals("DELETE"))
				cmd.CommandText = "dbo.UDF_RESPONSE_DELETE";
				
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateRESPONSE

		/// <summary>
		/// Writes the SECONDCARRIER fields of oblxml.SecondCarrierInfo with Manifest "M". VoyageNo
		/// and SCN are read through .Code, like the other coded fields.
		/// </summary>
		public bool UpdateSECONDCARRIER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			// Every Size here is 0, so each string is sent at its own length and nothing is cut on
			// this side.
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 0, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 0, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Voyage_no", System.Data.SqlDbType.NVarChar, 0, "Voyage_no"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_id", System.Data.SqlDbType.NVarChar, 0, "Vessel_id"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_name", System.Data.SqlDbType.NVarChar, 0, "Vessel_name"));
			cmd.Parameters.Add(new SqlParameter("@Unloading_port", System.Data.SqlDbType.NVarChar, 0, "Unloading_port"));
			cmd.Parameters.Add(new SqlParameter("@Unloading_portDesc", System.Data.SqlDbType.NVarChar, 0, "Unloading_portDesc"));
			cmd.Parameters.Add(new SqlParameter("@Nationality", System.Data.SqlDbType.NVarChar, 0, "Nationality"));
			cmd.Parameters.Add(new SqlParameter("@Nationality_Desc", System.Data.SqlDbType.NVarChar, 0, "Nationality_Desc"));
			cmd.Parameters.Add(new SqlParameter("@SCN_No", System.Data.SqlDbType.NVarChar, 0, "SCN_No"));
			cmd.Parameters.Add(new SqlParameter("@ShipFlag", System.Data.SqlDbType.NVarChar, 0, "ShipFlag"));
			cmd.Parameters.Add(new SqlParameter("@ShipFlag_Desc", System.Data.SqlDbType.NVarChar, 0, "ShipFlag_Desc"));
			cmd.Parameters.Add(new SqlParameter("@fromSCN", System.Data.SqlDbType.Bit, 0, "fromSCN"));

			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Voyage_no"].Value = oblxml.SecondCarrierInfo.VoyageNo.Code;
			cmd.Parameters["@Vessel_id"].Value = oblxml.SecondCarrierInfo.VesselID.Code;
			cmd.Parameters["@Vessel_name"].Value = oblxml.SecondCarrierInfo.VesselID.Description;
			cmd.Parameters["@Unloading_port"].Value = oblxml.SecondCarrierInfo.UnloadingPort.Code;
			cmd.Parameters["@Unloading_portDesc"].Value = oblxml.SecondCarrierInfo.UnloadingPort.Description;
			cmd.Parameters["@Nationality"].Value = oblxml.SecondCarrierInfo.Nationality.Code;
			cmd.Parameters["@Nationality_Desc"].Value = oblxml.SecondCarrierInfo.Nationality.Description;
			cmd.Parameters["@SCN_No"].Value = oblxml.SecondCarrierInfo.SCN.Code;
			cmd.Parameters["@ShipFlag"].Value = oblxml.SecondCarrierInfo.ShipFlag.Code;
			cmd.Parameters["@ShipFlag_Desc"].Value = oblxml.SecondCarrierInfo.ShipFlag.Description;
			cmd.Parameters["@fromSCN"].Value = oblxml.SecondCarrierInfo.fromSCN;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_SECONDCARRIER_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_SECONDCARRIER_Update";
			else if (EditMode.Equals("DELETE"))
				cmd.CommandText = "dbo.UDF_SECONDCARRIER_DELETE";

			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateSECONDCARRIER

		/// <summary>
		/// Links one item, oblxml.Item.ItemNo, to one container, oblxml.Cont.ContainerNo, for the
		/// job. Only "INSERT" and "DELETE" choose a procedure; there is no EDIT branch.
		/// </summary>
		public bool UpdateEQPMITEMMASTER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Item_No", System.Data.SqlDbType.Int, 4, "Item_No"));
			cmd.Parameters.Add(new SqlParameter("@Container_no", System.Data.SqlDbType.NVarChar, 17, "Container_no"));
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Item_No"].Value = oblxml.Item.ItemNo;
			cmd.Parameters["@Container_no"].Value = oblxml.Cont.ContainerNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_EQPMITEMMASTER_Insert";
			else
				if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_EQPMITEMMASTER_Delete";
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateEQPMITEMMASTER

		/// <summary>
		/// Removes a job through UDF_MASTERJOBFILE_Delete, and only when EditMode is "DELETE". It
		/// passes Manifest "M", Job_No and the response key fields from oblxml.Resp.
		/// </summary>
		public bool UpdateMASTERJOBFILE_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 0, "SYSTEM_ID"));
			cmd.Parameters.Add(new SqlParameter("@DOC_ID", System.Data.SqlDbType.NVarChar, 0, "DOC_ID"));
			cmd.Parameters.Add(new SqlParameter("@RES_TYPE", System.Data.SqlDbType.NVarChar, 0, "RES_TYPE"));
			cmd.Parameters.Add(new SqlParameter("@RES_COUNTER", System.Data.SqlDbType.Int, 0, "RES_COUNTER"));
			cmd.Parameters.Add(new SqlParameter("@SENDCODE", System.Data.SqlDbType.NVarChar, 0, "SENDCODE"));
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@SYSTEM_ID"].Value = oblxml.Resp.SysID;
			cmd.Parameters["@DOC_ID"].Value = oblxml.Resp.DocID;
			cmd.Parameters["@RES_TYPE"].Value = oblxml.Resp.ResType;
			cmd.Parameters["@RES_COUNTER"].Value = oblxml.Resp.ResCounter;	
			cmd.Parameters["@SENDCODE"].Value = oblxml.Resp.SendCode;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_MASTERJOBFILE_Delete";
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateMASTERJOBFILE_DELETE

		/// <summary>
		/// Calls UDF_OBL_Delete whatever the state of the job, with Manifest "M", Job_No and the
		/// same response key fields as UpdateMASTERJOBFILE_DELETE.
		/// </summary>
		public bool DELETE_OBL(OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 0, "SYSTEM_ID"));
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 0, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@DOC_ID", System.Data.SqlDbType.NVarChar, 0, "DOC_ID"));
			cmd.Parameters.Add(new SqlParameter("@RES_TYPE", System.Data.SqlDbType.NVarChar, 0, "RES_TYPE"));
			cmd.Parameters.Add(new SqlParameter("@RES_COUNTER", System.Data.SqlDbType.Int, 0, "RES_COUNTER"));
			cmd.Parameters.Add(new SqlParameter("@SENDCODE", System.Data.SqlDbType.NVarChar, 0, "SENDCODE"));
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@SYSTEM_ID"].Value = oblxml.Resp.SysID;
			cmd.Parameters["@DOC_ID"].Value = oblxml.Resp.DocID;
			cmd.Parameters["@RES_TYPE"].Value = oblxml.Resp.ResType;
			cmd.Parameters["@RES_COUNTER"].Value = oblxml.Resp.ResCounter;	
			cmd.Parameters["@SENDCODE"].Value = oblxml.Resp.SendCode;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			
			cmd.CommandText = "dbo.UDF_OBL_Delete";
				
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//DELETE_OBL

		/// <summary>
		/// Needs only a job number, not an OceanBL object, and passes it with Manifest "M" to
		/// UDF_OBL_DeleteIncomplete.
		/// </summary>
		public bool Delete_IncompleteJob(string JobNo)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));

			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = JobNo;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			
			cmd.CommandText = "dbo.UDF_OBL_DeleteIncomplete";
				
			
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//Delete_IncompleteJob

		/// <summary>
		/// Deletes the partner rows of a job by Manifest "M" and Job_No through the ByKey
		/// procedure. Any EditMode other than "DELETE" leaves no procedure set and returns false.
		/// </summary>
		public bool UpdatePARTNER_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_PARTNER_ByKey_Delete";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdatePARTNER_DELETE

		/// <summary>
		/// Deletes the header of a job by Manifest "M" and Job_No. As with the other ByKey deletes,
		/// only "DELETE" sets the procedure.
		/// </summary>
		public bool UpdateHEADER_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_HEADER_ByKey_Delete";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateHEADER_DELETE

		/// <summary>
		/// Deletes the items of a job keyed on Job_No alone, without a Manifest value. Only
		/// "DELETE" sets the procedure.
		/// </summary>
		public bool UpdateITEM_DTLSMASTER_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_ITEMMASTER_ByKey_Delete";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateITEM_DTLSMASTER_DELETE

		/// <summary>
		/// Deletes the containers of a job keyed on Job_No alone. The procedure is set only when
		/// EditMode is "DELETE".
		/// </summary>
		public bool UpdateEQPMMASTER_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_EQPMMASTER_ByKey_Delete";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateEQPMMASTER_DELETE

		/// <summary>
		/// Deletes the response record identified by system ID, job, document ID, response type,
		/// counter and sendcode, all taken from oblxml.Resp and JobInfo.
		/// </summary>
		public bool UpdateRESPONSE_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 0, "SYSTEM_ID"));
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 0, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@DOC_ID", System.Data.SqlDbType.NVarChar, 0, "DOC_ID"));
			cmd.Parameters.Add(new SqlParameter("@RES_TYPE", System.Data.SqlDbType.NVarChar, 0, "RES_TYPE"));
			cmd.Parameters.Add(new SqlParameter("@RES_COUNTER", System.Data.SqlDbType.Int, 0, "RES_COUNTER"));
			cmd.Parameters.Add(new SqlParameter("@SENDCODE", System.Data.SqlDbType.NVarChar, 0, "SENDCODE"));
			cmd.Parameters["@SYSTEM_ID"].Value = oblxml.Resp.SysID;
			cmd.Parameters["@JOB_NO"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@DOC_ID"].Value = oblxml.Resp.DocID;
			cmd.Parameters["@RES_TYPE"].Value = oblxml.Resp.ResType;
			cmd.Parameters["@RES_COUNTER"].Value = oblxml.Resp.ResCounter;	
			cmd.Parameters["@SENDCODE"].Value = oblxml.Resp.SendCode;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_RESPONSE_ByKey_DELETE";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateRESPONSE_DELETE

		/// <summary>
		/// Deletes the second-carrier rows of a job by Manifest "M" and Job_No. Only "DELETE" sets
		/// the procedure.
		/// </summary>
		public bool UpdateSECONDCARRIER_DELETE(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 2, "Manifest"));
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters["@Manifest"].Value = "M";
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("DELETE")) 
				cmd.CommandText = "dbo.UDF_SECONDCARRIER_Delete";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateSECONDCARRIER_Delete

		public bool UpdateItemNo(System.Data.DataTable  dtCopy)
		{
			bool lbRetVal = false;
			try
			{
				SqlCommand sqlDoCmd = new SqlCommand();
				sqlDoCmd.CommandText = "dbo.UDF_ITEM_DTLSMASTER_UpdateItemNo";
				sqlDoCmd.Connection = GetConnection;
				sqlDoCmd.CommandType = System.Data.CommandType.StoredProcedure;

				sqlDoCmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
				sqlDoCmd.Parameters.Add(new SqlParameter("@New_Item_No", System.Data.SqlDbType.Int, 4, "New_Item_No"));
				sqlDoCmd.Parameters.Add(new SqlParameter("@Ori_Item_No", System.Data.SqlDbType.Int, 4, "Ori_Item_No"));

				// For example, rows holding Item_No 2, 5 and 7 produce three calls: (2 → 1), (5 →
				// 2) and (7 → 3). An empty table makes no calls and returns true.
				int i=1;
				foreach (System.Data.DataRow dr in dtCopy.Rows)
				{
					sqlDoCmd.Parameters["@Job_No"].Value = dr["Job_No"].ToString();
					sqlDoCmd.Parameters["@Ori_Item_No"].Value = dr["Item_No"].ToString();
					sqlDoCmd.Parameters["@New_Item_No"].Value = i;
					i+=1;
					// One command is reused and run once per row. If a row fails, the rows before
					// it are already renumbered, the loop stops, and false is returned.
					sqlDoCmd.ExecuteNonQuery();
				}
				lbRetVal = true;
			}
			catch (Exception e)
			{
				// Unlike the other writers, the error text here adds the exception's Source and
				// StackTrace to its message.
				SetErrorMsg = e.Message + e.Source + e.StackTrace;
			}
			return lbRetVal;
		}//UpdateItemNo

		/// <summary>
		/// Runs SQLStatement as plain text and returns the first column of the first row in Output.
		/// </summary>
		public bool ExcuteScalarInt(string SQLStatement, ref int Output)
		{
			bool lbReturn = false;
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.CommandText = SQLStatement;
				cmd.Connection = GetConnection;
				// The cast succeeds only when the result is a boxed int. No rows (null), a NULL
				// value, or another type such as bigint or decimal throws. The method then returns
				// false with the message in SetErrorMsg, and Output keeps the value it had.
				Output = (int) cmd.ExecuteScalar();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = "ExcuteScalarInt :"+e.Message;
			}
			return lbReturn;
		}//ExcuteScalarInt

		/// <summary>
		/// Doubles each single quote, so A'B becomes A''B and stays inside a quoted SQL literal.
		/// Null becomes an empty string.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			if (value == null)
				return "";
			return value.Replace("'", "''");
		}//EscapeSqlLiteral

		public void GetLatestResponseInfo(string ResType, string JobNo, ref SolvoRio.eManifest.OBLXml.OceanBL oblxml)
		{
			// Both caller values go through EscapeSqlLiteral before they are placed between
			// quotes. Doc_ID is fixed to 'OBL'.
			string tmpFilter = " Where res_type='"+EscapeSqlLiteral(ResType)+"' and job_no ='"+EscapeSqlLiteral(JobNo)+"' and Doc_ID='OBL' ";
			if (OpenLATEST_RESPONSE(tmpFilter))
			{
				// If the read fails or finds no row, oblxml is left unchanged. If several rows
				// match, only the first row in table order is used.
				System.Data.DataRow[] ldrResp = dsUser.Tables["LATEST_RESPONSE"].Select();
				if (ldrResp.Length > 0)
				{
					Utility loUtility = new Utility();
					oblxml.Resp.ResType = ldrResp[0]["res_type"].ToString().Trim();
					// The stored counter is advanced by one, so a stored res_counter of "3" sets
					// Resp.ResCounter to 4. This is the counter the next response write sends.
					oblxml.Resp.ResCounter = loUtility.Conv2Int(ldrResp[0]["res_counter"].ToString().Trim())+1;
					oblxml.Resp.SendCode = ldrResp[0]["sendcode"].ToString().Trim();
				}
			}
		}//GetLatestResponseInfo

		/// <summary>
		/// Updates or deletes the nil-cargo totals of a job: weight, measurement, package quantity
		/// and type, and cargo class with units. "EDIT" and "DELETE" are the only modes that choose
		/// a procedure.
		/// </summary>
		public bool UpdateNilCargo(string EditMode, string JobNo, string SCNNo, SolvoRio.eManifest.OBLXml.OBLNilCargo NilCargo)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 0, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@Total_Weight", System.Data.SqlDbType.Float, 0, "Total_Weight"));
			cmd.Parameters.Add(new SqlParameter("@Total_Measurement", System.Data.SqlDbType.Float, 0, "Total_Measurement"));
			cmd.Parameters.Add(new SqlParameter("@Package_Qty", System.Data.SqlDbType.Int, 0, "Package_Qty"));
			cmd.Parameters.Add(new SqlParameter("@Cargo_Class", System.Data.SqlDbType.NVarChar, 0, "Cargo_Class"));
			cmd.Parameters.Add(new SqlParameter("@MessageType", System.Data.SqlDbType.NVarChar, 0, "MessageType"));
			cmd.Parameters.Add(new SqlParameter("@SCN_NO", System.Data.SqlDbType.NVarChar, 0, "SCN_NO"));
			cmd.Parameters.Add(new SqlParameter("@Package_Type", System.Data.SqlDbType.NVarChar, 2, "Package_Type"));
			cmd.Parameters.Add(new SqlParameter("@Total_Weight_Unit", System.Data.SqlDbType.NVarChar, 3, "Total_Weight_Unit"));
			cmd.Parameters.Add(new SqlParameter("@Total_Measurement_Unit", System.Data.SqlDbType.NVarChar, 3, "Total_Meausurement_Unit"));

			cmd.Parameters["@Total_Measurement"].Value = NilCargo.Volume.Quantity;
			cmd.Parameters["@Total_Weight"].Value = NilCargo.Weight.Quantity;
			cmd.Parameters["@JOB_NO"].Value = JobNo;
			cmd.Parameters["@Package_Qty"].Value = NilCargo.Package.Quantity;
			cmd.Parameters["@Cargo_Class"].Value = NilCargo.CargoClass.Code;
			// MessageType is always "NIL" here. That is the value that makes UpdateVANSCN write
			// Manifest "N" and that OpenOBLList leaves out of its list.
			cmd.Parameters["@MessageType"].Value = "NIL";
			cmd.Parameters["@SCN_NO"].Value = SCNNo;
			cmd.Parameters["@Package_Type"].Value = NilCargo.Package.UOM.Code;
			cmd.Parameters["@Total_Weight_Unit"].Value = NilCargo.Weight.UOM.Code;
			cmd.Parameters["@Total_Measurement_Unit"].Value = NilCargo.Volume.UOM.Code;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("EDIT"))
				cmd.CommandText = "dbo.UDF_MasterNilCargo_Update";
			else if (EditMode.Equals("DELETE"))
				cmd.CommandText = "dbo.UDF_MasterNilCargo_Delete";
			cmd.Connection = GetConnection;

			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateNilCargo

		public bool OpenMasterNilCargo(string Filter)
		{
			// Reads every MASTER_NilCargo column for the rows Filter selects. UpdateNilCargo
			// writes these rows.
			string tmp = "SELECT *  FROM MASTER_NilCargo "+Filter;
			bool loOpen = OpenTable("MASTER_NilCargo",tmp, ref dsUser);
			return loOpen;
		}//OpenMASTERNilCargo

		public bool GetSCNData(string Filter)
		{
			// Uses the same inner joins on JOB_NO as OpenSCN, so only SCNs with both shipment and
			// vessel rows appear. There is no DISTINCT, and arrival port, last-call port, port
			// operator and ETA are added. Filter follows a trailing space.
			string tmp="SELECT a.SCN_NO,  c.ShipFlag, c.Nationality, c.ShipType, c.VesselID, c.VesselName,  b.Voyage_No,"+
				" b.Customs_Station, b.Customs_StationDesc, b.Arrival_Port,b.Arrival_PortDesc , "+
				" b.LastCall_Port,b.LastCall_PortDesc,a.Port_Operator ,a.ETA  FROM VAN_SCN a INNER JOIN "+
				" VAN_SHIPMENT b ON  a.JOB_NO = b.Job_No INNER JOIN "+
				" VAN_VESSEL c ON a.JOB_NO = c.Job_No "+ Filter;
			bool loOpen = OpenTable("SCNDATA",tmp, ref dsUser);
			return loOpen;
		}

		/// <summary>
		/// Gives adVAN_SCN text commands for insert, update and delete on VAN_SCN. Because each
		/// parameter names a source column, the adapter fills the statements from each DataRow's
		/// values.
		/// </summary>
		public void SetVAN_SCNCmd()
		{
			try
			{
				//---------------------Insert Query--------------------------------------------
				cmdInsert.CommandText="INSERT INTO VAN_SCN(SYSTEM_ID, JOB_NO, SCN_NO, UPDATE_DATETIME, USED, "+
					"JobNo_Used, Manifest, VesselID, VesselName, Voyage_No, ETA, ETD, Port_Operator, Port_OperatorDesc, " +
					"LAST_UPDATE) VALUES (@SYSTEM_ID, @JOB_NO, @SCN_NO, @UPDATE_DATETIME, @USED, @JobNo_Used, @Manifest, " +
					"@VesselID, @VesselName, @Voyage_No, @ETA, @ETD, @Port_Operator, @Port_OperatorDesc, @LAST_UPDATE)";
				// The parameter list is shared by all three statements; SQL Server ignores the
				// ones a statement does not mention, such as all but @JOB_NO in the delete.
				SetVAN_SCNCmdParameter(ref cmdInsert);
				adVAN_SCN.InsertCommand = cmdInsert;

				//---------------------UPDATE Query--------------------------------------------
				cmdUpdate.CommandText="UPDATE VAN_SCN SET SYSTEM_ID = @SYSTEM_ID, JOB_NO = @JOB_NO, SCN_NO = @SCN_NO, " +
					"UPDATE_DATETIME = @UPDATE_DATETIME, USED = @USED, JobNo_Used = @JobNo_Used, Manifest = @Manifest, " +
					"VesselID = @VesselID, VesselName = @VesselName, Voyage_No = @Voyage_No, ETA = @ETA, ETD = @ETD, " +
					"Port_Operator = @Port_Operator, Port_OperatorDesc = @Port_OperatorDesc, LAST_UPDATE = @LAST_UPDATE " +
					"WHERE (JOB_NO = @JOB_NO)";
				SetVAN_SCNCmdParameter(ref cmdUpdate);
				adVAN_SCN.UpdateCommand=cmdUpdate;

				//---------------------DELETE Query--------------------------------------------
				cmdDelete.CommandText="DELETE FROM VAN_SCN WHERE (JOB_NO = @JOB_NO)";
				SetVAN_SCNCmdParameter(ref cmdDelete);
				adVAN_SCN.DeleteCommand=cmdDelete;
			}
			catch(Exception)
			{
			}
		}//SetVAN_SCNCmd

		/// <summary>
		/// Binds the command to GetConnection and defines the fifteen VAN_SCN parameters with their
		/// column sizes, such as SCN_NO 6 and VesselName 35.
		/// </summary>
		private void SetVAN_SCNCmdParameter(ref SqlCommand cmd)
		{
			try
			{
				cmd.Connection = GetConnection;
				// Clearing first keeps the list at exactly fifteen parameters when the shared
				// command is set up again.
				cmd.Parameters.Clear();
				cmd.Parameters.Add(new SqlParameter("@SYSTEM_ID", System.Data.SqlDbType.NVarChar, 3, "SYSTEM_ID"));
				cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 14, "JOB_NO"));
				cmd.Parameters.Add(new SqlParameter("@SCN_NO", System.Data.SqlDbType.NVarChar, 6, "SCN_NO"));
				cmd.Parameters.Add(new SqlParameter("@UPDATE_DATETIME", System.Data.SqlDbType.DateTime, 8, "UPDATE_DATETIME"));
				cmd.Parameters.Add(new SqlParameter("@USED", System.Data.SqlDbType.Bit, 1, "USED"));
				cmd.Parameters.Add(new SqlParameter("@JobNo_Used", System.Data.SqlDbType.NVarChar, 14, "JobNo_Used"));
				cmd.Parameters.Add(new SqlParameter("@Manifest", System.Data.SqlDbType.NVarChar, 1, "Manifest"));
				cmd.Parameters.Add(new SqlParameter("@VesselID", System.Data.SqlDbType.NVarChar, 9, "VesselID"));
				cmd.Parameters.Add(new SqlParameter("@VesselName", System.Data.SqlDbType.NVarChar, 35, "VesselName"));
				cmd.Parameters.Add(new SqlParameter("@Voyage_No", System.Data.SqlDbType.NVarChar, 17, "Voyage_No"));
				cmd.Parameters.Add(new SqlParameter("@ETA", System.Data.SqlDbType.DateTime, 8, "ETA"));
				cmd.Parameters.Add(new SqlParameter("@ETD", System.Data.SqlDbType.DateTime, 8, "ETD"));
				cmd.Parameters.Add(new SqlParameter("@Port_Operator", System.Data.SqlDbType.NVarChar, 6, "Port_Operator"));
				cmd.Parameters.Add(new SqlParameter("@Port_OperatorDesc", System.Data.SqlDbType.NVarChar, 35, "Port_OperatorDesc"));
				cmd.Parameters.Add(new SqlParameter("@LAST_UPDATE", System.Data.SqlDbType.DateTime, 8, "LAST_UPDATE"));
			}
			catch (Exception)
			{
			}
		}//SetVAN_SCNCmdParameter

		// The ship call details of an SCN job (its SCN row, read by OpenSCNMaintenance) are replaced by these
		public bool UpdateSCN(string JobNo, string SCNNo, string Station, object ETA, object ETD, string Nationality, string ShipFlag,
			string LoadPort, string DischargePort, string DestPort, string TranshipmentPort)
		{
			// A single command is reused for both statements. All parameters are added up front,
			// and the delete uses only @JOB_NO.
			SqlCommand cmd = new SqlCommand("DELETE FROM SCN WHERE JOB_NO = @JOB_NO", GetConnection);
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", System.Data.SqlDbType.NVarChar, 14)).Value = JobNo;
			cmd.Parameters.Add(new SqlParameter("@SCN_NO", System.Data.SqlDbType.NVarChar, 6)).Value = SCNNo;
			cmd.Parameters.Add(new SqlParameter("@Station", System.Data.SqlDbType.NVarChar, 3)).Value = Station;
			// A null ETA or ETD is sent as DBNull.Value, so the inserted column is SQL NULL.
			cmd.Parameters.Add(new SqlParameter("@ETA", System.Data.SqlDbType.DateTime, 8)).Value = ETA == null ? DBNull.Value : ETA;
			cmd.Parameters.Add(new SqlParameter("@ETD", System.Data.SqlDbType.DateTime, 8)).Value = ETD == null ? DBNull.Value : ETD;
			cmd.Parameters.Add(new SqlParameter("@Nationality", System.Data.SqlDbType.NVarChar, 2)).Value = Nationality;
			cmd.Parameters.Add(new SqlParameter("@ShipFlag", System.Data.SqlDbType.NVarChar, 2)).Value = ShipFlag;
			cmd.Parameters.Add(new SqlParameter("@Load_Port", System.Data.SqlDbType.NVarChar, 5)).Value = LoadPort;
			cmd.Parameters.Add(new SqlParameter("@Discharge_Port", System.Data.SqlDbType.NVarChar, 5)).Value = DischargePort;
			cmd.Parameters.Add(new SqlParameter("@Dest_Port", System.Data.SqlDbType.NVarChar, 5)).Value = DestPort;
			cmd.Parameters.Add(new SqlParameter("@Transhipment_Port", System.Data.SqlDbType.NVarChar, 5)).Value = TranshipmentPort;

			bool lbReturn = false;
			try
			{
				// The delete runs first, so a job ends up with one SCN row. If the insert then
				// throws, the method returns false and the job's earlier SCN row is already gone.
				cmd.ExecuteNonQuery();
				cmd.CommandText = "INSERT INTO SCN (JOB_NO, SCN_NO, Station, ETA, ETD, Nationality, ShipFlag, Load_Port, Discharge_Port, Dest_Port, Transhipment_Port) " +
					"VALUES (@JOB_NO, @SCN_NO, @Station, @ETA, @ETD, @Nationality, @ShipFlag, @Load_Port, @Discharge_Port, @Dest_Port, @Transhipment_Port)";
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateSCN

		/// <summary>
		/// Writes one vehicle of an item from oblxml.CarInfo, keyed by Job_No, Item_No and
		/// RunningNo. "INSERT", "EDIT" and "DELETE" each pick a procedure.
		/// </summary>
		public bool UpdateVEHICLEMASTER(string EditMode, OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Item_No", System.Data.SqlDbType.Int, 4, "Item_No"));
			cmd.Parameters.Add(new SqlParameter("@RunningNo", System.Data.SqlDbType.Int, 4, "RunningNo"));
			cmd.Parameters.Add(new SqlParameter("@ChasisNo", System.Data.SqlDbType.NVarChar, 20, "ChasisNo"));
			cmd.Parameters.Add(new SqlParameter("@Make", System.Data.SqlDbType.NVarChar, 35, "Make"));
			cmd.Parameters.Add(new SqlParameter("@Model", System.Data.SqlDbType.NVarChar, 20, "Model"));
			cmd.Parameters.Add(new SqlParameter("@EngineNo", System.Data.SqlDbType.NVarChar, 20, "EngineNo"));
			cmd.Parameters.Add(new SqlParameter("@UN", System.Data.SqlDbType.NVarChar, 1, "UN"));
			cmd.Parameters.Add(new SqlParameter("@CC", System.Data.SqlDbType.Float, 8, "CC"));
			cmd.Parameters.Add(new SqlParameter("@YearMact", System.Data.SqlDbType.Int, 4, "YearMact"));
			cmd.Parameters.Add(new SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 2, "Country"));
			
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Item_No"].Value = oblxml.Item.ItemNo;
			cmd.Parameters["@RunningNo"].Value = oblxml.CarInfo.RunningNo;
			cmd.Parameters["@ChasisNo"].Value = oblxml.CarInfo.ChasisNo;
			cmd.Parameters["@Make"].Value = oblxml.CarInfo.CarMake;
			cmd.Parameters["@Model"].Value = oblxml.CarInfo.Model;
			cmd.Parameters["@EngineNo"].Value = oblxml.CarInfo.EngineNo;
			cmd.Parameters["@UN"].Value = oblxml.CarInfo.UseFlag;
			cmd.Parameters["@CC"].Value = oblxml.CarInfo.CarCC;
			cmd.Parameters["@YearMact"].Value = oblxml.CarInfo.YearManufacture;
			cmd.Parameters["@Country"].Value = oblxml.CarInfo.Country;

			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			if (EditMode.Equals("INSERT")) 
				cmd.CommandText = "dbo.UDF_VEHICLEMASTER_Insert";
			else if (EditMode.Equals("EDIT")) 
				cmd.CommandText = "dbo.UDF_VEHICLEMASTER_Update";
			else if (EditMode.Equals("DELETE"))
				cmd.CommandText = "dbo.UDF_VEHICLEMASTER_Delete";
				
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateVEHICLEMASTER

		/// <summary>
		/// Sends the item's RunningNo together with CarInfo.NoOri to UDF_OBL_ReArrangeRunningNo.
		/// The procedure receives both the current and the NoOri running number for the same job
		/// and item.
		/// </summary>
		public bool UpdateRunningNo(OBLXml.OceanBL oblxml)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add(new SqlParameter("@Job_No", System.Data.SqlDbType.NVarChar, 14, "Job_No"));
			cmd.Parameters.Add(new SqlParameter("@Item_No", System.Data.SqlDbType.Int, 4, "Item_No"));
			cmd.Parameters.Add(new SqlParameter("@RunningNo", System.Data.SqlDbType.Int, 4, "RunningNo"));
			cmd.Parameters.Add(new SqlParameter("@NoOri", System.Data.SqlDbType.Int, 4, "NoOri"));
			
			cmd.Parameters["@Job_No"].Value = oblxml.JobInfo.JobNo;
			cmd.Parameters["@Item_No"].Value = oblxml.Item.ItemNo;
			cmd.Parameters["@RunningNo"].Value = oblxml.CarInfo.RunningNo;
			cmd.Parameters["@NoOri"].Value = oblxml.CarInfo.NoOri;
		
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = "dbo.UDF_OBL_ReArrangeRunningNo";
			cmd.Connection = GetConnection;
			
			bool lbReturn = false;
			try
			{
				cmd.ExecuteNonQuery();
				lbReturn = true;
			}
			catch (Exception e)
			{
				SetErrorMsg = e.Message;
			}
			return lbReturn;
		}//UpdateRunningNo
		#endregion

		/// <summary>
		/// Static, so one value is shared by every OBLSql instance in the process.
		/// </summary>
		public static string pub_Userid = "";
	}//OBLSql
}//SolvoRio.eManifest.OceanBL
