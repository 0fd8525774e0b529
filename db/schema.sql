-- Database of the Ocean BL program, for MariaDB (loaded by scripts/start-db.sh into a fresh
-- database). It stands in for the SQL Server database the program was written against: the
-- tables its SQL names (src/OBLSql.cs, the forms' ad-hoc statements, the reference tables that
-- RefSql fills) and the stored procedures OBLSql.cs calls, named without "dbo.", with each
-- parameter named p_ + its T-SQL name.
--
-- Strings are VARCHAR in the database's utf8mb4 (MariaDB's NVARCHAR would be utf8mb3); sizes are
-- those of the program's SqlParameters. The server runs with --lower-case-table-names=1, so table
-- names and aliases ignore case, as on SQL Server.
-- No sample rows: only RunningNo gets its single row, because the program only UPDATEs it.

-- ---------------------------------------------------------------------------------------------
-- Ocean BL jobs
-- ---------------------------------------------------------------------------------------------

CREATE TABLE MASTER_JOB (
	Job_No VARCHAR(14) NOT NULL,
	User_ID VARCHAR(10) NULL,
	Agent_Code VARCHAR(10) NULL,
	Counter INT NULL,
	Create_Date DATETIME NULL,
	Status VARCHAR(1) NULL,
	Send_Status VARCHAR(1) NULL,
	LastUpdate_by VARCHAR(10) NULL,
	LastUpdate_Date DATETIME NULL,
	IsComplete BOOLEAN NOT NULL DEFAULT 0,
	Cancellation BOOLEAN NOT NULL DEFAULT 0,
	MessageType VARCHAR(10) NULL,
	AmendType VARCHAR(10) NULL,
	AmendStatus VARCHAR(10) NULL,
	PRIMARY KEY (Job_No)
);

CREATE TABLE SHIPMENT (
	Job_No VARCHAR(14) NOT NULL,
	Manifest VARCHAR(2) NOT NULL,
	Decl_Type VARCHAR(4) NULL,
	Agent_Code VARCHAR(10) NULL,
	User_ID VARCHAR(10) NULL,
	Dest_Port VARCHAR(5) NULL,
	Dest_PortDesc VARCHAR(35) NULL,
	Load_Port VARCHAR(5) NULL,
	Load_PortDesc VARCHAR(35) NULL,
	Discharge_Port VARCHAR(5) NULL,
	Discharge_PortDesc VARCHAR(35) NULL,
	Transhipment_Port VARCHAR(5) NULL,
	Transhipment_PortDesc VARCHAR(35) NULL,
	Port_Operator VARCHAR(6) NULL,
	SCN_No VARCHAR(6) NULL,
	Vessel_ID VARCHAR(9) NULL,
	Vessel_Name VARCHAR(35) NULL,
	Voy_No VARCHAR(17) NULL,
	Ocean_BL VARCHAR(15) NULL,
	Station VARCHAR(3) NULL,
	StationDesc VARCHAR(35) NULL,
	ETA DATETIME NULL,
	Nationality VARCHAR(2) NULL,
	ShipFlag VARCHAR(2) NULL,
	Origin VARCHAR(2) NULL,
	OriginDesc VARCHAR(35) NULL,
	CargoDesc VARCHAR(70) NULL,
	Freight_Charges VARCHAR(35) NULL,
	Freight_Payable VARCHAR(35) NULL,
	Original_BL VARCHAR(35) NULL,
	Issue_Place VARCHAR(35) NULL,
	Issue_Date DATETIME NULL,
	Package_No VARCHAR(35) NULL,
	ATA DATETIME NULL,
	PRIMARY KEY (Job_No, Manifest),
	KEY IX_SHIPMENT_Ocean_BL (Ocean_BL)
);

-- Type: '1'/'2' local and oversea trader (which is which depends on the declaration type),
-- '3' shipping agent, '6' port operator agent (PSA), '7' freight forwarder, '9' notify party.
CREATE TABLE PARTNER (
	Manifest VARCHAR(2) NOT NULL,
	Job_No VARCHAR(14) NOT NULL,
	Type VARCHAR(2) NOT NULL,
	Code VARCHAR(6) NULL,
	Name VARCHAR(35) NULL,
	Address1 VARCHAR(35) NULL,
	Address2 VARCHAR(35) NULL,
	Address3 VARCHAR(35) NULL,
	Roc_no VARCHAR(17) NULL,
	Auth_no VARCHAR(17) NULL,
	OrgType VARCHAR(3) NULL,
	PRIMARY KEY (Job_No, Manifest, Type)
);

CREATE TABLE SECONDCARRIER (
	Manifest VARCHAR(2) NOT NULL,
	Job_No VARCHAR(14) NOT NULL,
	Voyage_no VARCHAR(17) NULL,
	Vessel_id VARCHAR(9) NULL,
	Vessel_name VARCHAR(35) NULL,
	Unloading_port VARCHAR(5) NULL,
	Unloading_portDesc VARCHAR(35) NULL,
	Nationality VARCHAR(2) NULL,
	Nationality_Desc VARCHAR(35) NULL,
	SCN_No VARCHAR(6) NULL,
	ShipFlag VARCHAR(2) NULL,
	ShipFlag_Desc VARCHAR(35) NULL,
	fromSCN BOOLEAN NOT NULL DEFAULT 0,
	PRIMARY KEY (Job_No, Manifest)
);

CREATE TABLE ITEM_DTLSMASTER (
	Job_No VARCHAR(14) NOT NULL,
	Item_No INT NOT NULL,
	Payment_Type VARCHAR(20) NULL,
	Cargo_Class VARCHAR(1) NULL,
	Cargo_ClassDesc VARCHAR(35) NULL,
	Cargo_Type VARCHAR(10) NULL,
	Cargo_Desc1 TEXT NULL,
	Cargo_Desc2 VARCHAR(70) NULL,
	mark_nos TEXT NULL,
	Package_No INT NULL,
	Package_Type VARCHAR(2) NULL,
	Gross_Weight DOUBLE NULL,
	Gross_Weight_Unit VARCHAR(3) NULL,
	Matrics DOUBLE NULL,
	Matrics_Unit VARCHAR(3) NULL,
	Measurement DOUBLE NULL,
	Measurement_unit VARCHAR(3) NULL,
	HarmonisedCode VARCHAR(11) NULL,
	PRIMARY KEY (Job_No, Item_No)
);

CREATE TABLE MASTER_DGS (
	Job_No VARCHAR(14) NOT NULL,
	Item_No INT NOT NULL,
	UNDG_CODE VARCHAR(4) NULL,
	UNDG_DESC VARCHAR(35) NULL,
	IMO_CLASS VARCHAR(7) NULL,
	LPK_CLASS VARCHAR(1) NULL,
	FLASH_POINT INT NULL,
	PRIMARY KEY (Job_No, Item_No)
);

CREATE TABLE EQPMMASTER (
	Job_No VARCHAR(14) NOT NULL,
	Container_No VARCHAR(17) NOT NULL,
	Container_Size VARCHAR(6) NULL,
	Container_Type VARCHAR(4) NULL,
	Temperature_storage INT NULL,
	Temperature_transport INT NULL,
	Temperature_transportF VARCHAR(1) NULL,
	temperature_storageF VARCHAR(1) NULL,
	container_status VARCHAR(1) NULL,
	container_supplier VARCHAR(1) NULL,
	container_movement VARCHAR(2) NULL,
	seal_number VARCHAR(12) NULL,
	seal_party VARCHAR(2) NULL,
	refercontact VARCHAR(10) NULL,
	PRIMARY KEY (Job_No, Container_No)
);

-- Which container carries which cargo item.
CREATE TABLE EQPMITEMMASTER (
	Job_No VARCHAR(14) NOT NULL,
	Item_No INT NOT NULL,
	Container_no VARCHAR(17) NOT NULL,
	PRIMARY KEY (Job_No, Item_No, Container_no)
);

CREATE TABLE VEHICLE (
	Job_No VARCHAR(14) NOT NULL,
	Item_No INT NOT NULL,
	RunningNo INT NOT NULL,
	ChasisNo VARCHAR(20) NULL,
	Make VARCHAR(35) NULL,
	Model VARCHAR(20) NULL,
	EngineNo VARCHAR(20) NULL,
	UN VARCHAR(1) NULL,
	CC DOUBLE NULL,
	YearMact INT NULL,
	Country VARCHAR(2) NULL,
	Origin VARCHAR(2) NULL,
	PRIMARY KEY (Job_No, Item_No, RunningNo)
);

CREATE TABLE MASTER_NilCargo (
	JOB_NO VARCHAR(14) NOT NULL,
	Total_Weight DOUBLE NULL,
	Total_Measurement DOUBLE NULL,
	Package_Qty INT NULL,
	Cargo_Class VARCHAR(1) NULL,
	MessageType VARCHAR(10) NULL,
	SCN_NO VARCHAR(6) NULL,
	Package_Type VARCHAR(2) NULL,
	Total_Weight_Unit VARCHAR(3) NULL,
	Total_Measurement_Unit VARCHAR(3) NULL,
	PRIMARY KEY (JOB_NO)
);

-- The latest response per job and document; Create_Date is the job's "Open Date" in the listing.
-- RES_TYPE: '01P' new, '01G' queued, '01S' sent, 'TTT'/'963' error.
CREATE TABLE LATEST_RESPONSE (
	SYSTEM_ID VARCHAR(10) NULL,
	JOB_NO VARCHAR(14) NOT NULL,
	DOC_ID VARCHAR(10) NOT NULL,
	SENDCODE VARCHAR(35) NULL,
	RES_DATE DATETIME NULL,
	RES_TYPE VARCHAR(10) NULL,
	RES_COUNTER INT NULL,
	REG_NO VARCHAR(35) NULL,
	SEND_SNRF VARCHAR(35) NULL,
	RECV_SNRF VARCHAR(35) NULL,
	Ref_No VARCHAR(35) NULL,
	Create_Date DATETIME NULL,
	PRIMARY KEY (JOB_NO, DOC_ID)
);

CREATE TABLE RESPONSE_HISTORY (
	SYSTEM_ID VARCHAR(10) NULL,
	JOB_NO VARCHAR(14) NOT NULL,
	DOC_ID VARCHAR(10) NOT NULL,
	RES_TYPE VARCHAR(10) NOT NULL,
	RES_COUNTER INT NOT NULL,
	SENDCODE VARCHAR(35) NULL,
	RES_DATE DATETIME NULL,
	OFFICER_IC VARCHAR(35) NULL,
	OFFICER_NAME VARCHAR(35) NULL,
	STATION VARCHAR(35) NULL,
	STATUS_CODE VARCHAR(10) NULL,
	REMARK VARCHAR(255) NULL,
	SNRF VARCHAR(35) NULL,
	Ref_No VARCHAR(35) NULL,
	PRIMARY KEY (JOB_NO, DOC_ID, RES_TYPE, RES_COUNTER)
);

-- ---------------------------------------------------------------------------------------------
-- Ship calls (SCN) and the company profile
-- ---------------------------------------------------------------------------------------------

-- Written by the SCN maintenance forms through OBLSql's adapter, which leaves UPDATE_DATETIME,
-- USED, JobNo_Used, Manifest, ETA and ETD unset. USED/JobNo_Used mark the ship call as taken by
-- an Ocean BL job.
CREATE TABLE VAN_SCN (
	SYSTEM_ID VARCHAR(3) NULL,
	JOB_NO VARCHAR(14) NOT NULL,
	SCN_NO VARCHAR(6) NULL,
	UPDATE_DATETIME DATETIME NULL,
	USED BOOLEAN NULL,
	JobNo_Used VARCHAR(14) NULL,
	Manifest VARCHAR(1) NULL,
	VesselID VARCHAR(9) NULL,
	VesselName VARCHAR(35) NULL,
	Voyage_No VARCHAR(17) NULL,
	ETA DATETIME NULL,
	ETD DATETIME NULL,
	Port_Operator VARCHAR(6) NULL,
	Port_OperatorDesc VARCHAR(35) NULL,
	LAST_UPDATE DATETIME NULL,
	PRIMARY KEY (JOB_NO),
	KEY IX_VAN_SCN_SCN_NO (SCN_NO)
);

CREATE TABLE VAN_SHIPMENT (
	Job_No VARCHAR(14) NOT NULL,
	Voyage_No VARCHAR(17) NULL,
	Customs_Station VARCHAR(3) NULL,
	Customs_StationDesc VARCHAR(35) NULL,
	Arrival_Port VARCHAR(5) NULL,
	Arrival_PortDesc VARCHAR(35) NULL,
	LastCall_Port VARCHAR(5) NULL,
	LastCall_PortDesc VARCHAR(35) NULL,
	PRIMARY KEY (Job_No)
);

CREATE TABLE VAN_VESSEL (
	Job_No VARCHAR(14) NOT NULL,
	VesselID VARCHAR(9) NULL,
	VesselName VARCHAR(35) NULL,
	ShipFlag VARCHAR(2) NULL,
	Nationality VARCHAR(2) NULL,
	ShipType VARCHAR(10) NULL,
	PRIMARY KEY (Job_No)
);

-- Traders of a ship call; Type '4' is the port operator agent. The forms look a row up by
-- (Job_No, Type) with Rows.Find.
CREATE TABLE VAN_TRD (
	Job_No VARCHAR(14) NOT NULL,
	Type VARCHAR(2) NOT NULL,
	Trd_Code VARCHAR(17) NULL,
	Name VARCHAR(35) NULL,
	Address1 VARCHAR(35) NULL,
	Address2 VARCHAR(35) NULL,
	Address3 VARCHAR(35) NULL,
	Address4 VARCHAR(35) NULL,
	Tel_No VARCHAR(20) NULL,
	Fax_No VARCHAR(20) NULL,
	Auth_Code VARCHAR(17) NULL,
	PRIMARY KEY (Job_No, Type)
);

-- Ship calls as the SCN maintenance form reads them (SELECT * FROM SCN).
CREATE TABLE SCN (
	JOB_NO VARCHAR(14) NOT NULL,
	SCN_NO VARCHAR(6) NOT NULL,
	Station VARCHAR(3) NULL,
	ETA DATETIME NULL,
	ETD DATETIME NULL,
	Nationality VARCHAR(2) NULL,
	ShipFlag VARCHAR(2) NULL,
	Load_Port VARCHAR(5) NULL,
	Discharge_Port VARCHAR(5) NULL,
	Dest_Port VARCHAR(5) NULL,
	Transhipment_Port VARCHAR(5) NULL,
	PRIMARY KEY (JOB_NO, SCN_NO)
);

-- The agent's own profile. agent_code, name and auth_code hold encrypted text.
-- Category: 'P' port operator agent, 'S' shipping agent.
CREATE TABLE CompProfile (
	roc_no VARCHAR(20) NULL,
	agent_code VARCHAR(100) NULL,
	name VARCHAR(200) NULL,
	addr1 VARCHAR(35) NULL,
	addr2 VARCHAR(35) NULL,
	addr3 VARCHAR(35) NULL,
	state VARCHAR(10) NULL,
	tel VARCHAR(20) NULL,
	fax VARCHAR(20) NULL,
	email VARCHAR(100) NULL,
	contactperson VARCHAR(50) NULL,
	Category VARCHAR(1) NULL,
	Mailbox VARCHAR(50) NULL,
	Password VARCHAR(100) NULL,
	KPM VARCHAR(50) NULL,
	auth_code VARCHAR(100) NULL
);

-- Counter for the SCN maintenance job numbers (one row).
CREATE TABLE RunningNo (
	SCN_JobNo INT NOT NULL DEFAULT 0
);
INSERT INTO RunningNo (SCN_JobNo) VALUES (0);

-- Trading partners master. CATEGORY: '1' oversea, '2' local, '3' shipping agent, '6' port
-- operator agent, '7' freight forwarder, '9' notify party.
CREATE TABLE TRADER (
	TRADER VARCHAR(17) NOT NULL,
	NAME VARCHAR(35) NULL,
	ADDRESS1 VARCHAR(35) NULL,
	ADDRESS2 VARCHAR(35) NULL,
	ADDRESS3 VARCHAR(35) NULL,
	ROC_NO VARCHAR(17) NULL,
	ORG_TYPE VARCHAR(3) NULL,
	AUTH_CODE VARCHAR(17) NULL,
	CATEGORY VARCHAR(1) NULL,
	PRIMARY KEY (TRADER)
);

-- ---------------------------------------------------------------------------------------------
-- Reference tables read by RefSql, named as the DataTables it fills
-- ---------------------------------------------------------------------------------------------

CREATE TABLE DECL_TYPE (Code VARCHAR(4) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE PORT (Code VARCHAR(5) NOT NULL, Description VARCHAR(35) NULL, Country VARCHAR(2) NULL, PRIMARY KEY (Code));
CREATE TABLE CUSTSTATION (Code VARCHAR(3) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE ORGTYPE (Code VARCHAR(3) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE PACKAGE (Code VARCHAR(2) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE CARGO_CLASS (Code VARCHAR(1) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE PAYMENT_TYPE (Code VARCHAR(20) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE UNIT (Code VARCHAR(3) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE GWUNIT (Code VARCHAR(3) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE TARIFF (Code VARCHAR(11) NOT NULL, Description VARCHAR(255) NULL, PRIMARY KEY (Code));
CREATE TABLE CONSIZE (Code VARCHAR(6) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE CONTYPE (Code VARCHAR(4) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE CONSTATUS (Code VARCHAR(1) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE MOVESTATUS (Code VARCHAR(2) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE SEAL_PARTY (Code VARCHAR(2) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
-- Reefer contacts; EQPMMASTER.refercontact stores the Name.
CREATE TABLE REFER (Code VARCHAR(10) NOT NULL, Name VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE COUNTRY (Code VARCHAR(2) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE PORTOPR (Code VARCHAR(6) NOT NULL, Desc1 VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE DGPROD (Code VARCHAR(4) NOT NULL, Description VARCHAR(255) NULL, IMO_CLASS VARCHAR(7) NULL, LPK_CLASS VARCHAR(1) NULL, PRIMARY KEY (Code));
CREATE TABLE IMOCLASS (Code VARCHAR(7) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));
CREATE TABLE SHIPTYPE (Code VARCHAR(10) NOT NULL, Description VARCHAR(35) NULL, PRIMARY KEY (Code));

CREATE TABLE VESSEL (
	VSL_ID VARCHAR(9) NOT NULL,
	VSL_DESC VARCHAR(35) NULL,
	VSL_TYPE VARCHAR(10) NULL,
	VSL_NAT VARCHAR(2) NULL,
	VSL_PORT VARCHAR(5) NULL,
	VSL_FLAG VARCHAR(2) NULL,
	VSL_GRT DOUBLE NULL,
	VSL_GRT_CODE VARCHAR(3) NULL,
	VSL_NRT DOUBLE NULL,
	VSL_NRT_CODE VARCHAR(3) NULL,
	VSL_LOA DOUBLE NULL,
	VSL_LOA_CODE VARCHAR(3) NULL,
	VSL_DWT DOUBLE NULL,
	VSL_DWT_CODE VARCHAR(3) NULL,
	VSL_DSPWGHT DOUBLE NULL,
	VSL_DSPWGHT_CODE VARCHAR(3) NULL,
	VSL_BEAM DOUBLE NULL,
	VSL_BEAM_CODE VARCHAR(3) NULL,
	VSL_CAPACITY DOUBLE NULL,
	VSL_CAPACITY_CODE VARCHAR(3) NULL,
	VSL_STDRAFT DOUBLE NULL,
	VSL_STDRAFT_CODE VARCHAR(3) NULL,
	PRIMARY KEY (VSL_ID)
);

-- ---------------------------------------------------------------------------------------------
-- Stored procedures called by OBLSql.cs
-- ---------------------------------------------------------------------------------------------
-- SQL Server cuts a string that is longer than the procedure's parameter or the column; the
-- routines below are created without STRICT mode so that MariaDB cuts it too (with a warning)
-- instead of failing. Parameters the program sends without a size are VARCHAR(255).
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER //

-- Helper (not called by the program): insert or update one PARTNER row. A NULL Roc_no, Auth_no
-- or OrgType (a party whose group has no such parameter) keeps the stored value.
CREATE PROCEDURE OBL_PARTNER_Save(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_Type VARCHAR(2), IN p_Code VARCHAR(6),
	IN p_Name VARCHAR(35), IN p_Address1 VARCHAR(35), IN p_Address2 VARCHAR(35), IN p_Address3 VARCHAR(35),
	IN p_Roc_no VARCHAR(17), IN p_Auth_no VARCHAR(17), IN p_OrgType VARCHAR(3))
BEGIN
	INSERT INTO PARTNER (Manifest, Job_No, Type, Code, Name, Address1, Address2, Address3, Roc_no, Auth_no, OrgType)
	VALUES (p_Manifest, p_Job_No, p_Type, p_Code, p_Name, p_Address1, p_Address2, p_Address3, p_Roc_no, p_Auth_no, p_OrgType)
	ON DUPLICATE KEY UPDATE Code = p_Code, Name = p_Name, Address1 = p_Address1, Address2 = p_Address2,
		Address3 = p_Address3, Roc_no = IFNULL(p_Roc_no, Roc_no), Auth_no = IFNULL(p_Auth_no, Auth_no),
		OrgType = IFNULL(p_OrgType, OrgType);
END //

-- Helper (not called by the program): record a response as the job's latest one and in the
-- history. Create_Date (the listing's open date) is set when the job's first response row is
-- written and kept afterwards.
CREATE PROCEDURE OBL_RESPONSE_Save(
	IN p_SYSTEM_ID VARCHAR(255), IN p_JOB_NO VARCHAR(14), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255),
	IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255), IN p_RES_DATE DATETIME, IN p_OFFICER VARCHAR(255),
	IN p_OFF_NAME VARCHAR(255), IN p_Station VARCHAR(255), IN p_STATUS_CODE VARCHAR(255), IN p_REMARK VARCHAR(255),
	IN p_SEND_SNRF VARCHAR(255), IN p_RECV_SNRF VARCHAR(255), IN p_HBL_NO VARCHAR(255), IN p_REGISTER_NO VARCHAR(255),
	IN p_CREATE_DATE DATETIME)
BEGIN
	INSERT INTO LATEST_RESPONSE (SYSTEM_ID, JOB_NO, DOC_ID, SENDCODE, RES_DATE, RES_TYPE, RES_COUNTER, REG_NO,
		SEND_SNRF, RECV_SNRF, Ref_No, Create_Date)
	VALUES (p_SYSTEM_ID, p_JOB_NO, p_DOC_ID, p_SENDCODE, p_RES_DATE, p_RES_TYPE, p_RES_COUNTER, p_REGISTER_NO,
		p_SEND_SNRF, p_RECV_SNRF, p_HBL_NO, IFNULL(p_CREATE_DATE, NOW()))
	ON DUPLICATE KEY UPDATE SYSTEM_ID = p_SYSTEM_ID, SENDCODE = p_SENDCODE, RES_DATE = p_RES_DATE,
		RES_TYPE = p_RES_TYPE, RES_COUNTER = p_RES_COUNTER, REG_NO = p_REGISTER_NO, SEND_SNRF = p_SEND_SNRF,
		RECV_SNRF = p_RECV_SNRF, Ref_No = p_HBL_NO;
	INSERT INTO RESPONSE_HISTORY (SYSTEM_ID, JOB_NO, DOC_ID, RES_TYPE, RES_COUNTER, SENDCODE, RES_DATE, OFFICER_IC,
		OFFICER_NAME, STATION, STATUS_CODE, REMARK, SNRF, Ref_No)
	VALUES (p_SYSTEM_ID, p_JOB_NO, p_DOC_ID, p_RES_TYPE, IFNULL(p_RES_COUNTER, 0), p_SENDCODE, p_RES_DATE, p_OFFICER,
		p_OFF_NAME, p_Station, p_STATUS_CODE, p_REMARK, p_SEND_SNRF, p_HBL_NO)
	ON DUPLICATE KEY UPDATE SYSTEM_ID = p_SYSTEM_ID, SENDCODE = p_SENDCODE, RES_DATE = p_RES_DATE,
		OFFICER_IC = p_OFFICER, OFFICER_NAME = p_OFF_NAME, STATION = p_Station, STATUS_CODE = p_STATUS_CODE,
		REMARK = p_REMARK, SNRF = p_SEND_SNRF, Ref_No = p_HBL_NO;
END //

-- Marks the ship call as used by an Ocean BL job; a different original SCN is released.
CREATE PROCEDURE UDF_VANSCN_Update(
	IN p_Manifest VARCHAR(255), IN p_SYSTEM_ID VARCHAR(255), IN p_JOB_NO VARCHAR(255), IN p_SCN_NO VARCHAR(255),
	IN p_USED BOOLEAN, IN p_JobNo_Used VARCHAR(255), IN p_OrgSCN VARCHAR(255))
BEGIN
	IF IFNULL(p_OrgSCN, '') <> '' AND p_OrgSCN <> IFNULL(p_SCN_NO, '') THEN
		UPDATE VAN_SCN SET USED = 0, JobNo_Used = NULL WHERE SCN_NO = p_OrgSCN AND JobNo_Used = p_JobNo_Used;
	END IF;
	UPDATE VAN_SCN SET USED = p_USED, JobNo_Used = p_JobNo_Used, Manifest = p_Manifest WHERE SCN_NO = p_SCN_NO;
END //

-- The whole job on the final Save of a new job (mode INSERT: MASTER_JOB must not exist yet).
CREATE PROCEDURE UDF_MASTERJOBFILE_Insert(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_Agent_Code VARCHAR(10), IN p_User_Id VARCHAR(10),
	IN p_Create_date DATETIME, IN p_Counter INT, IN p_Status VARCHAR(1), IN p_Send_Status VARCHAR(1),
	IN p_LastUpdate_By VARCHAR(10), IN p_LastUpdate_Date DATETIME, IN p_Cancellation BOOLEAN, IN p_IsComplete BOOLEAN,
	IN p_Type1 VARCHAR(2), IN p_1_Code VARCHAR(6), IN p_1_Name VARCHAR(35), IN p_1_Address1 VARCHAR(35),
	IN p_1_Address2 VARCHAR(35), IN p_1_Address3 VARCHAR(35), IN p_1_Roc_no VARCHAR(17), IN p_1_OrgType VARCHAR(3),
	IN p_Type2 VARCHAR(2), IN p_2_Code VARCHAR(6), IN p_2_Name VARCHAR(35), IN p_2_Address1 VARCHAR(35),
	IN p_2_Address2 VARCHAR(35), IN p_2_Address3 VARCHAR(35), IN p_2_Roc_no VARCHAR(17), IN p_2_OrgType VARCHAR(3),
	IN p_Type6 VARCHAR(2), IN p_6_Code VARCHAR(6), IN p_6_Name VARCHAR(35), IN p_6_Address1 VARCHAR(35),
	IN p_6_Address2 VARCHAR(35), IN p_6_Address3 VARCHAR(35), IN p_6_Roc_no VARCHAR(17),
	IN p_Type3 VARCHAR(2), IN p_3_Code VARCHAR(6), IN p_3_Name VARCHAR(35), IN p_3_Address1 VARCHAR(35),
	IN p_3_Address2 VARCHAR(35), IN p_3_Address3 VARCHAR(35), IN p_3_Auth_no VARCHAR(17),
	IN p_Type4 VARCHAR(2), IN p_4_Code VARCHAR(6), IN p_4_Name VARCHAR(35), IN p_4_Address1 VARCHAR(35),
	IN p_4_Address2 VARCHAR(35), IN p_4_Address3 VARCHAR(35), IN p_4_Auth_no VARCHAR(17),
	IN p_Type7 VARCHAR(2), IN p_7_Code VARCHAR(6), IN p_7_Name VARCHAR(35), IN p_7_Address1 VARCHAR(35),
	IN p_7_Address2 VARCHAR(35), IN p_7_Address3 VARCHAR(35), IN p_7_Auth_no VARCHAR(17),
	IN p_Decl_Type VARCHAR(4), IN p_Dest_Port VARCHAR(5), IN p_Dest_PortDesc VARCHAR(35), IN p_Load_Port VARCHAR(5),
	IN p_Load_PortDesc VARCHAR(35), IN p_Discharge_Port VARCHAR(5), IN p_Discharge_PortDesc VARCHAR(35),
	IN p_Transhipment_Port VARCHAR(5), IN p_Transhipment_PortDesc VARCHAR(35), IN p_Port_Operator VARCHAR(6),
	IN p_SCN_No VARCHAR(6), IN p_Vessel_ID VARCHAR(9), IN p_Vessel_Name VARCHAR(35), IN p_Voy_No VARCHAR(17),
	IN p_Ocean_BL VARCHAR(15), IN p_Station VARCHAR(3), IN p_StationDesc VARCHAR(35), IN p_ETA DATETIME,
	IN p_Nationality VARCHAR(2), IN p_ShipFlag VARCHAR(2), IN p_CargoDesc VARCHAR(70), IN p_Origin VARCHAR(2),
	IN p_OriginDesc VARCHAR(35),
	IN p_SYSTEM_ID VARCHAR(255), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255), IN p_RES_COUNTER INT,
	IN p_SENDCODE VARCHAR(255), IN p_RES_DATE DATETIME, IN p_OFFICER VARCHAR(255), IN p_OFF_NAME VARCHAR(255),
	IN p_STATUS_CODE VARCHAR(255), IN p_REMARK VARCHAR(255), IN p_SEND_SNRF VARCHAR(255), IN p_RECV_SNRF VARCHAR(255),
	IN p_HBL_NO VARCHAR(255), IN p_REGISTER_NO VARCHAR(255),
	IN p_Freight_Charges VARCHAR(35), IN p_Freight_Payable VARCHAR(35), IN p_Original_BL VARCHAR(35),
	IN p_Issue_Place VARCHAR(35), IN p_Issue_Date DATETIME, IN p_Package_No VARCHAR(35), IN p_ATA DATETIME)
BEGIN
	INSERT INTO MASTER_JOB (Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by,
		LastUpdate_Date, IsComplete, Cancellation)
	VALUES (p_Job_No, p_User_Id, p_Agent_Code, p_Counter, p_Create_date, p_Status, p_Send_Status, p_LastUpdate_By,
		p_LastUpdate_Date, IFNULL(p_IsComplete, 0), IFNULL(p_Cancellation, 0));
	INSERT INTO SHIPMENT (Job_No, Manifest, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port,
		Load_PortDesc, Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator,
		SCN_No, Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA, Nationality, ShipFlag, Origin,
		OriginDesc, CargoDesc, Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA)
	VALUES (p_Job_No, p_Manifest, p_Decl_Type, p_Agent_Code, p_User_Id, p_Dest_Port, p_Dest_PortDesc, p_Load_Port,
		p_Load_PortDesc, p_Discharge_Port, p_Discharge_PortDesc, p_Transhipment_Port, p_Transhipment_PortDesc,
		p_Port_Operator, p_SCN_No, p_Vessel_ID, p_Vessel_Name, p_Voy_No, p_Ocean_BL, p_Station, p_StationDesc, p_ETA,
		p_Nationality, p_ShipFlag, p_Origin, p_OriginDesc, p_CargoDesc, p_Freight_Charges, p_Freight_Payable,
		p_Original_BL, p_Issue_Place, p_Issue_Date, p_Package_No, p_ATA);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type1, p_1_Code, p_1_Name, p_1_Address1, p_1_Address2, p_1_Address3, p_1_Roc_no, NULL, p_1_OrgType);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type2, p_2_Code, p_2_Name, p_2_Address1, p_2_Address2, p_2_Address3, p_2_Roc_no, NULL, p_2_OrgType);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type6, p_6_Code, p_6_Name, p_6_Address1, p_6_Address2, p_6_Address3, p_6_Roc_no, NULL, NULL);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type3, p_3_Code, p_3_Name, p_3_Address1, p_3_Address2, p_3_Address3, NULL, p_3_Auth_no, NULL);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type4, p_4_Code, p_4_Name, p_4_Address1, p_4_Address2, p_4_Address3, NULL, p_4_Auth_no, NULL);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type7, p_7_Code, p_7_Name, p_7_Address1, p_7_Address2, p_7_Address3, NULL, p_7_Auth_no, NULL);
	CALL OBL_RESPONSE_Save(p_SYSTEM_ID, p_Job_No, p_DOC_ID, p_RES_TYPE, p_RES_COUNTER, p_SENDCODE, p_RES_DATE,
		p_OFFICER, p_OFF_NAME, NULL, p_STATUS_CODE, p_REMARK, p_SEND_SNRF, p_RECV_SNRF, p_HBL_NO, p_REGISTER_NO, NULL);
END //

-- The whole job on every later Save. A new job may have only its MASTER_JOB and SHIPMENT rows
-- (from UDF_PartialOceanBLJobInfo_Insert), so every part is inserted when missing. MASTER_JOB
-- keeps its creator and Create_Date.
CREATE PROCEDURE UDF_MASTERJOBFILE_Update(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_Agent_Code VARCHAR(10), IN p_User_Id VARCHAR(10),
	IN p_Create_date DATETIME, IN p_Counter INT, IN p_Status VARCHAR(1), IN p_Send_Status VARCHAR(1),
	IN p_LastUpdate_By VARCHAR(10), IN p_LastUpdate_Date DATETIME, IN p_Cancellation BOOLEAN, IN p_IsComplete BOOLEAN,
	IN p_Type1 VARCHAR(2), IN p_1_Code VARCHAR(6), IN p_1_Name VARCHAR(35), IN p_1_Address1 VARCHAR(35),
	IN p_1_Address2 VARCHAR(35), IN p_1_Address3 VARCHAR(35), IN p_1_Roc_no VARCHAR(17), IN p_1_OrgType VARCHAR(3),
	IN p_Type2 VARCHAR(2), IN p_2_Code VARCHAR(6), IN p_2_Name VARCHAR(35), IN p_2_Address1 VARCHAR(35),
	IN p_2_Address2 VARCHAR(35), IN p_2_Address3 VARCHAR(35), IN p_2_Roc_no VARCHAR(17), IN p_2_OrgType VARCHAR(3),
	IN p_Type6 VARCHAR(2), IN p_6_Code VARCHAR(6), IN p_6_Name VARCHAR(35), IN p_6_Address1 VARCHAR(35),
	IN p_6_Address2 VARCHAR(35), IN p_6_Address3 VARCHAR(35), IN p_6_Roc_no VARCHAR(17),
	IN p_Type3 VARCHAR(2), IN p_3_Code VARCHAR(6), IN p_3_Name VARCHAR(35), IN p_3_Address1 VARCHAR(35),
	IN p_3_Address2 VARCHAR(35), IN p_3_Address3 VARCHAR(35), IN p_3_Auth_no VARCHAR(17),
	IN p_Type4 VARCHAR(2), IN p_4_Code VARCHAR(6), IN p_4_Name VARCHAR(35), IN p_4_Address1 VARCHAR(35),
	IN p_4_Address2 VARCHAR(35), IN p_4_Address3 VARCHAR(35), IN p_4_Auth_no VARCHAR(17),
	IN p_Type7 VARCHAR(2), IN p_7_Code VARCHAR(6), IN p_7_Name VARCHAR(35), IN p_7_Address1 VARCHAR(35),
	IN p_7_Address2 VARCHAR(35), IN p_7_Address3 VARCHAR(35), IN p_7_Auth_no VARCHAR(17),
	IN p_Decl_Type VARCHAR(4), IN p_Dest_Port VARCHAR(5), IN p_Dest_PortDesc VARCHAR(35), IN p_Load_Port VARCHAR(5),
	IN p_Load_PortDesc VARCHAR(35), IN p_Discharge_Port VARCHAR(5), IN p_Discharge_PortDesc VARCHAR(35),
	IN p_Transhipment_Port VARCHAR(5), IN p_Transhipment_PortDesc VARCHAR(35), IN p_Port_Operator VARCHAR(6),
	IN p_SCN_No VARCHAR(6), IN p_Vessel_ID VARCHAR(9), IN p_Vessel_Name VARCHAR(35), IN p_Voy_No VARCHAR(17),
	IN p_Ocean_BL VARCHAR(15), IN p_Station VARCHAR(3), IN p_StationDesc VARCHAR(35), IN p_ETA DATETIME,
	IN p_Nationality VARCHAR(2), IN p_ShipFlag VARCHAR(2), IN p_CargoDesc VARCHAR(70), IN p_Origin VARCHAR(2),
	IN p_OriginDesc VARCHAR(35),
	IN p_SYSTEM_ID VARCHAR(255), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255), IN p_RES_COUNTER INT,
	IN p_SENDCODE VARCHAR(255), IN p_RES_DATE DATETIME, IN p_OFFICER VARCHAR(255), IN p_OFF_NAME VARCHAR(255),
	IN p_STATUS_CODE VARCHAR(255), IN p_REMARK VARCHAR(255), IN p_SEND_SNRF VARCHAR(255), IN p_RECV_SNRF VARCHAR(255),
	IN p_HBL_NO VARCHAR(255), IN p_REGISTER_NO VARCHAR(255),
	IN p_Freight_Charges VARCHAR(35), IN p_Freight_Payable VARCHAR(35), IN p_Original_BL VARCHAR(35),
	IN p_Issue_Place VARCHAR(35), IN p_Issue_Date DATETIME, IN p_Package_No VARCHAR(35), IN p_ATA DATETIME)
BEGIN
	INSERT INTO MASTER_JOB (Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by,
		LastUpdate_Date, IsComplete, Cancellation)
	VALUES (p_Job_No, p_User_Id, p_Agent_Code, p_Counter, p_Create_date, p_Status, p_Send_Status, p_LastUpdate_By,
		p_LastUpdate_Date, IFNULL(p_IsComplete, 0), IFNULL(p_Cancellation, 0))
	ON DUPLICATE KEY UPDATE Agent_Code = p_Agent_Code, Counter = p_Counter, Status = p_Status,
		Send_Status = p_Send_Status, LastUpdate_by = p_LastUpdate_By, LastUpdate_Date = p_LastUpdate_Date,
		IsComplete = IFNULL(p_IsComplete, 0), Cancellation = IFNULL(p_Cancellation, 0);
	INSERT INTO SHIPMENT (Job_No, Manifest, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port,
		Load_PortDesc, Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator,
		SCN_No, Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA, Nationality, ShipFlag, Origin,
		OriginDesc, CargoDesc, Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA)
	VALUES (p_Job_No, p_Manifest, p_Decl_Type, p_Agent_Code, p_User_Id, p_Dest_Port, p_Dest_PortDesc, p_Load_Port,
		p_Load_PortDesc, p_Discharge_Port, p_Discharge_PortDesc, p_Transhipment_Port, p_Transhipment_PortDesc,
		p_Port_Operator, p_SCN_No, p_Vessel_ID, p_Vessel_Name, p_Voy_No, p_Ocean_BL, p_Station, p_StationDesc, p_ETA,
		p_Nationality, p_ShipFlag, p_Origin, p_OriginDesc, p_CargoDesc, p_Freight_Charges, p_Freight_Payable,
		p_Original_BL, p_Issue_Place, p_Issue_Date, p_Package_No, p_ATA)
	ON DUPLICATE KEY UPDATE Decl_Type = p_Decl_Type, Agent_Code = p_Agent_Code, Dest_Port = p_Dest_Port,
		Dest_PortDesc = p_Dest_PortDesc, Load_Port = p_Load_Port, Load_PortDesc = p_Load_PortDesc,
		Discharge_Port = p_Discharge_Port, Discharge_PortDesc = p_Discharge_PortDesc,
		Transhipment_Port = p_Transhipment_Port, Transhipment_PortDesc = p_Transhipment_PortDesc,
		Port_Operator = p_Port_Operator, SCN_No = p_SCN_No, Vessel_ID = p_Vessel_ID, Vessel_Name = p_Vessel_Name,
		Voy_No = p_Voy_No, Ocean_BL = p_Ocean_BL, Station = p_Station, StationDesc = p_StationDesc, ETA = p_ETA,
		Nationality = p_Nationality, ShipFlag = p_ShipFlag, Origin = p_Origin, OriginDesc = p_OriginDesc,
		CargoDesc = p_CargoDesc, Freight_Charges = p_Freight_Charges, Freight_Payable = p_Freight_Payable,
		Original_BL = p_Original_BL, Issue_Place = p_Issue_Place, Issue_Date = p_Issue_Date,
		Package_No = p_Package_No, ATA = p_ATA;
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type1, p_1_Code, p_1_Name, p_1_Address1, p_1_Address2, p_1_Address3, p_1_Roc_no, NULL, p_1_OrgType);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type2, p_2_Code, p_2_Name, p_2_Address1, p_2_Address2, p_2_Address3, p_2_Roc_no, NULL, p_2_OrgType);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type6, p_6_Code, p_6_Name, p_6_Address1, p_6_Address2, p_6_Address3, p_6_Roc_no, NULL, NULL);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type3, p_3_Code, p_3_Name, p_3_Address1, p_3_Address2, p_3_Address3, NULL, p_3_Auth_no, NULL);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type4, p_4_Code, p_4_Name, p_4_Address1, p_4_Address2, p_4_Address3, NULL, p_4_Auth_no, NULL);
	CALL OBL_PARTNER_Save(p_Manifest, p_Job_No, p_Type7, p_7_Code, p_7_Name, p_7_Address1, p_7_Address2, p_7_Address3, NULL, p_7_Auth_no, NULL);
	CALL OBL_RESPONSE_Save(p_SYSTEM_ID, p_Job_No, p_DOC_ID, p_RES_TYPE, p_RES_COUNTER, p_SENDCODE, p_RES_DATE,
		p_OFFICER, p_OFF_NAME, NULL, p_STATUS_CODE, p_REMARK, p_SEND_SNRF, p_RECV_SNRF, p_HBL_NO, p_REGISTER_NO, NULL);
END //

CREATE PROCEDURE UDF_MASTERJOB_Insert(
	IN p_Job_No VARCHAR(14), IN p_Agent_Code VARCHAR(10), IN p_User_Id VARCHAR(10), IN p_Create_date DATETIME,
	IN p_Counter INT, IN p_Status VARCHAR(1), IN p_Send_Status VARCHAR(1), IN p_LastUpdate_By VARCHAR(10),
	IN p_LastUpdate_Date DATETIME, IN p_Cancellation BOOLEAN)
BEGIN
	INSERT INTO MASTER_JOB (Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by,
		LastUpdate_Date, Cancellation)
	VALUES (p_Job_No, p_User_Id, p_Agent_Code, p_Counter, p_Create_date, p_Status, p_Send_Status, p_LastUpdate_By,
		p_LastUpdate_Date, IFNULL(p_Cancellation, 0));
END //

CREATE PROCEDURE UDF_MASTERJOB_Update(
	IN p_Job_No VARCHAR(14), IN p_Agent_Code VARCHAR(10), IN p_User_Id VARCHAR(10), IN p_Create_date DATETIME,
	IN p_Counter INT, IN p_Status VARCHAR(1), IN p_Send_Status VARCHAR(1), IN p_LastUpdate_By VARCHAR(10),
	IN p_LastUpdate_Date DATETIME, IN p_Cancellation BOOLEAN)
BEGIN
	UPDATE MASTER_JOB SET Agent_Code = p_Agent_Code, Counter = p_Counter, Status = p_Status,
		Send_Status = p_Send_Status, LastUpdate_by = p_LastUpdate_By, LastUpdate_Date = p_LastUpdate_Date,
		Cancellation = IFNULL(p_Cancellation, 0)
	WHERE Job_No = p_Job_No;
END //

-- Partner rows when the trading-partner tab of a new job is left (once per job).
CREATE PROCEDURE UDF_PARTNERMASTER_Insert(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14),
	IN p_Type1 VARCHAR(2), IN p_1_Code VARCHAR(6), IN p_1_Name VARCHAR(35), IN p_1_Address1 VARCHAR(35),
	IN p_1_Address2 VARCHAR(35), IN p_1_Address3 VARCHAR(35), IN p_1_Roc_no VARCHAR(17), IN p_1_OrgType VARCHAR(3),
	IN p_Type2 VARCHAR(2), IN p_2_Code VARCHAR(6), IN p_2_Name VARCHAR(35), IN p_2_Address1 VARCHAR(35),
	IN p_2_Address2 VARCHAR(35), IN p_2_Address3 VARCHAR(35), IN p_2_Roc_no VARCHAR(17), IN p_2_OrgType VARCHAR(3),
	IN p_Type6 VARCHAR(2), IN p_6_Code VARCHAR(6), IN p_6_Name VARCHAR(35), IN p_6_Address1 VARCHAR(35),
	IN p_6_Address2 VARCHAR(35), IN p_6_Address3 VARCHAR(35), IN p_6_Roc_no VARCHAR(17),
	IN p_Type3 VARCHAR(2), IN p_3_Code VARCHAR(6), IN p_3_Name VARCHAR(35), IN p_3_Address1 VARCHAR(35),
	IN p_3_Address2 VARCHAR(35), IN p_3_Address3 VARCHAR(35), IN p_3_Auth_no VARCHAR(17),
	IN p_Type4 VARCHAR(2), IN p_4_Code VARCHAR(6), IN p_4_Name VARCHAR(35), IN p_4_Address1 VARCHAR(35),
	IN p_4_Address2 VARCHAR(35), IN p_4_Address3 VARCHAR(35), IN p_4_Auth_no VARCHAR(17))
BEGIN
	INSERT INTO PARTNER (Manifest, Job_No, Type, Code, Name, Address1, Address2, Address3, Roc_no, Auth_no, OrgType) VALUES
		(p_Manifest, p_Job_No, p_Type1, p_1_Code, p_1_Name, p_1_Address1, p_1_Address2, p_1_Address3, p_1_Roc_no, NULL, p_1_OrgType),
		(p_Manifest, p_Job_No, p_Type2, p_2_Code, p_2_Name, p_2_Address1, p_2_Address2, p_2_Address3, p_2_Roc_no, NULL, p_2_OrgType),
		(p_Manifest, p_Job_No, p_Type6, p_6_Code, p_6_Name, p_6_Address1, p_6_Address2, p_6_Address3, p_6_Roc_no, NULL, NULL),
		(p_Manifest, p_Job_No, p_Type3, p_3_Code, p_3_Name, p_3_Address1, p_3_Address2, p_3_Address3, NULL, p_3_Auth_no, NULL),
		(p_Manifest, p_Job_No, p_Type4, p_4_Code, p_4_Name, p_4_Address1, p_4_Address2, p_4_Address3, NULL, p_4_Auth_no, NULL);
END //

-- Partner rows on the Save button, before the job itself is saved. Only rows that exist are
-- changed: for a new job UDF_MASTERJOBFILE_* writes them next, and a job number that belongs to
-- an incomplete job must stay without partners so that the form's check can remove that job.
CREATE PROCEDURE UDF_PARTNERMASTER_Update(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14),
	IN p_Type1 VARCHAR(2), IN p_1_Code VARCHAR(6), IN p_1_Name VARCHAR(35), IN p_1_Address1 VARCHAR(35),
	IN p_1_Address2 VARCHAR(35), IN p_1_Address3 VARCHAR(35), IN p_1_Roc_no VARCHAR(17), IN p_1_OrgType VARCHAR(3),
	IN p_Type2 VARCHAR(2), IN p_2_Code VARCHAR(6), IN p_2_Name VARCHAR(35), IN p_2_Address1 VARCHAR(35),
	IN p_2_Address2 VARCHAR(35), IN p_2_Address3 VARCHAR(35), IN p_2_Roc_no VARCHAR(17), IN p_2_OrgType VARCHAR(3),
	IN p_Type6 VARCHAR(2), IN p_6_Code VARCHAR(6), IN p_6_Name VARCHAR(35), IN p_6_Address1 VARCHAR(35),
	IN p_6_Address2 VARCHAR(35), IN p_6_Address3 VARCHAR(35), IN p_6_Roc_no VARCHAR(17),
	IN p_Type3 VARCHAR(2), IN p_3_Code VARCHAR(6), IN p_3_Name VARCHAR(35), IN p_3_Address1 VARCHAR(35),
	IN p_3_Address2 VARCHAR(35), IN p_3_Address3 VARCHAR(35), IN p_3_Auth_no VARCHAR(17),
	IN p_Type4 VARCHAR(2), IN p_4_Code VARCHAR(6), IN p_4_Name VARCHAR(35), IN p_4_Address1 VARCHAR(35),
	IN p_4_Address2 VARCHAR(35), IN p_4_Address3 VARCHAR(35), IN p_4_Auth_no VARCHAR(17))
BEGIN
	UPDATE PARTNER SET Code = p_1_Code, Name = p_1_Name, Address1 = p_1_Address1, Address2 = p_1_Address2,
		Address3 = p_1_Address3, Roc_no = p_1_Roc_no, OrgType = p_1_OrgType
	WHERE Job_No = p_Job_No AND Manifest = p_Manifest AND Type = p_Type1;
	UPDATE PARTNER SET Code = p_2_Code, Name = p_2_Name, Address1 = p_2_Address1, Address2 = p_2_Address2,
		Address3 = p_2_Address3, Roc_no = p_2_Roc_no, OrgType = p_2_OrgType
	WHERE Job_No = p_Job_No AND Manifest = p_Manifest AND Type = p_Type2;
	UPDATE PARTNER SET Code = p_6_Code, Name = p_6_Name, Address1 = p_6_Address1, Address2 = p_6_Address2,
		Address3 = p_6_Address3, Roc_no = p_6_Roc_no
	WHERE Job_No = p_Job_No AND Manifest = p_Manifest AND Type = p_Type6;
	UPDATE PARTNER SET Code = p_3_Code, Name = p_3_Name, Address1 = p_3_Address1, Address2 = p_3_Address2,
		Address3 = p_3_Address3, Auth_no = p_3_Auth_no
	WHERE Job_No = p_Job_No AND Manifest = p_Manifest AND Type = p_Type3;
	UPDATE PARTNER SET Code = p_4_Code, Name = p_4_Name, Address1 = p_4_Address1, Address2 = p_4_Address2,
		Address3 = p_4_Address3, Auth_no = p_4_Auth_no
	WHERE Job_No = p_Job_No AND Manifest = p_Manifest AND Type = p_Type4;
END //

CREATE PROCEDURE UDF_HEADERMASTER_Insert(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_Decl_Type VARCHAR(4), IN p_Agent_Code VARCHAR(10),
	IN p_User_ID VARCHAR(10), IN p_Dest_Port VARCHAR(5), IN p_Dest_PortDesc VARCHAR(35), IN p_Load_Port VARCHAR(5),
	IN p_Load_PortDesc VARCHAR(35), IN p_Discharge_Port VARCHAR(5), IN p_Discharge_PortDesc VARCHAR(35),
	IN p_Transhipment_Port VARCHAR(5), IN p_Transhipment_PortDesc VARCHAR(35), IN p_Port_Operator VARCHAR(6),
	IN p_SCN_No VARCHAR(6), IN p_Vessel_ID VARCHAR(9), IN p_Vessel_Name VARCHAR(35), IN p_Voy_No VARCHAR(17),
	IN p_Ocean_BL VARCHAR(15), IN p_Station VARCHAR(3), IN p_StationDesc VARCHAR(35), IN p_ETA DATETIME,
	IN p_Nationality VARCHAR(2), IN p_ShipFlag VARCHAR(2), IN p_Freight_Charges VARCHAR(35),
	IN p_Freight_Payable VARCHAR(35), IN p_Original_BL VARCHAR(35), IN p_Issue_Place VARCHAR(35),
	IN p_Issue_Date DATETIME, IN p_Package_No VARCHAR(35), IN p_ATA DATETIME)
BEGIN
	INSERT INTO SHIPMENT (Job_No, Manifest, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port,
		Load_PortDesc, Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator,
		SCN_No, Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA, Nationality, ShipFlag,
		Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA)
	VALUES (p_Job_No, p_Manifest, p_Decl_Type, p_Agent_Code, p_User_ID, p_Dest_Port, p_Dest_PortDesc, p_Load_Port,
		p_Load_PortDesc, p_Discharge_Port, p_Discharge_PortDesc, p_Transhipment_Port, p_Transhipment_PortDesc,
		p_Port_Operator, p_SCN_No, p_Vessel_ID, p_Vessel_Name, p_Voy_No, p_Ocean_BL, p_Station, p_StationDesc, p_ETA,
		p_Nationality, p_ShipFlag, p_Freight_Charges, p_Freight_Payable, p_Original_BL, p_Issue_Place, p_Issue_Date,
		p_Package_No, p_ATA);
END //

CREATE PROCEDURE UDF_HEADERMASTER_Update(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_Decl_Type VARCHAR(4), IN p_Agent_Code VARCHAR(10),
	IN p_User_ID VARCHAR(10), IN p_Dest_Port VARCHAR(5), IN p_Dest_PortDesc VARCHAR(35), IN p_Load_Port VARCHAR(5),
	IN p_Load_PortDesc VARCHAR(35), IN p_Discharge_Port VARCHAR(5), IN p_Discharge_PortDesc VARCHAR(35),
	IN p_Transhipment_Port VARCHAR(5), IN p_Transhipment_PortDesc VARCHAR(35), IN p_Port_Operator VARCHAR(6),
	IN p_SCN_No VARCHAR(6), IN p_Vessel_ID VARCHAR(9), IN p_Vessel_Name VARCHAR(35), IN p_Voy_No VARCHAR(17),
	IN p_Ocean_BL VARCHAR(15), IN p_Station VARCHAR(3), IN p_StationDesc VARCHAR(35), IN p_ETA DATETIME,
	IN p_Nationality VARCHAR(2), IN p_ShipFlag VARCHAR(2), IN p_Freight_Charges VARCHAR(35),
	IN p_Freight_Payable VARCHAR(35), IN p_Original_BL VARCHAR(35), IN p_Issue_Place VARCHAR(35),
	IN p_Issue_Date DATETIME, IN p_Package_No VARCHAR(35), IN p_ATA DATETIME)
BEGIN
	UPDATE SHIPMENT SET Decl_Type = p_Decl_Type, Agent_Code = p_Agent_Code, Dest_Port = p_Dest_Port,
		Dest_PortDesc = p_Dest_PortDesc, Load_Port = p_Load_Port, Load_PortDesc = p_Load_PortDesc,
		Discharge_Port = p_Discharge_Port, Discharge_PortDesc = p_Discharge_PortDesc,
		Transhipment_Port = p_Transhipment_Port, Transhipment_PortDesc = p_Transhipment_PortDesc,
		Port_Operator = p_Port_Operator, SCN_No = p_SCN_No, Vessel_ID = p_Vessel_ID, Vessel_Name = p_Vessel_Name,
		Voy_No = p_Voy_No, Ocean_BL = p_Ocean_BL, Station = p_Station, StationDesc = p_StationDesc, ETA = p_ETA,
		Nationality = p_Nationality, ShipFlag = p_ShipFlag, Freight_Charges = p_Freight_Charges,
		Freight_Payable = p_Freight_Payable, Original_BL = p_Original_BL, Issue_Place = p_Issue_Place,
		Issue_Date = p_Issue_Date, Package_No = p_Package_No, ATA = p_ATA
	WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
END //

-- A new job's MASTER_JOB and SHIPMENT rows when its shipment tab is left; the ship call it
-- uses is marked as used by the job.
CREATE PROCEDURE UDF_PartialOceanBLJobInfo_Insert(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_Decl_Type VARCHAR(4), IN p_Agent_Code VARCHAR(10),
	IN p_User_ID VARCHAR(10), IN p_Dest_Port VARCHAR(5), IN p_Dest_PortDesc VARCHAR(35), IN p_Load_Port VARCHAR(5),
	IN p_Load_PortDesc VARCHAR(35), IN p_Discharge_Port VARCHAR(5), IN p_Discharge_PortDesc VARCHAR(35),
	IN p_Transhipment_Port VARCHAR(5), IN p_Transhipment_PortDesc VARCHAR(35), IN p_Port_Operator VARCHAR(6),
	IN p_SCN_No VARCHAR(6), IN p_Vessel_ID VARCHAR(9), IN p_Vessel_Name VARCHAR(35), IN p_Voy_No VARCHAR(17),
	IN p_Ocean_BL VARCHAR(15), IN p_Station VARCHAR(3), IN p_StationDesc VARCHAR(35), IN p_ETA DATETIME,
	IN p_Nationality VARCHAR(2), IN p_ShipFlag VARCHAR(2), IN p_Origin VARCHAR(2), IN p_OriginDesc VARCHAR(35),
	IN p_Create_date DATETIME, IN p_Counter INT, IN p_Status VARCHAR(1), IN p_Send_Status VARCHAR(1),
	IN p_LastUpdate_By VARCHAR(10), IN p_LastUpdate_Date DATETIME, IN p_Cancellation BOOLEAN, IN p_IsComplete BOOLEAN,
	IN p_USED BOOLEAN, IN p_Freight_Charges VARCHAR(35), IN p_Freight_Payable VARCHAR(35),
	IN p_Original_BL VARCHAR(35), IN p_Issue_Place VARCHAR(35), IN p_Issue_Date DATETIME, IN p_Package_No VARCHAR(35),
	IN p_ATA DATETIME)
BEGIN
	INSERT INTO MASTER_JOB (Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by,
		LastUpdate_Date, IsComplete, Cancellation)
	VALUES (p_Job_No, p_User_ID, p_Agent_Code, p_Counter, p_Create_date, p_Status, p_Send_Status, p_LastUpdate_By,
		p_LastUpdate_Date, IFNULL(p_IsComplete, 0), IFNULL(p_Cancellation, 0));
	INSERT INTO SHIPMENT (Job_No, Manifest, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port,
		Load_PortDesc, Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator,
		SCN_No, Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA, Nationality, ShipFlag, Origin,
		OriginDesc, Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA)
	VALUES (p_Job_No, p_Manifest, p_Decl_Type, p_Agent_Code, p_User_ID, p_Dest_Port, p_Dest_PortDesc, p_Load_Port,
		p_Load_PortDesc, p_Discharge_Port, p_Discharge_PortDesc, p_Transhipment_Port, p_Transhipment_PortDesc,
		p_Port_Operator, p_SCN_No, p_Vessel_ID, p_Vessel_Name, p_Voy_No, p_Ocean_BL, p_Station, p_StationDesc, p_ETA,
		p_Nationality, p_ShipFlag, p_Origin, p_OriginDesc, p_Freight_Charges, p_Freight_Payable, p_Original_BL,
		p_Issue_Place, p_Issue_Date, p_Package_No, p_ATA);
	UPDATE VAN_SCN SET USED = p_USED, JobNo_Used = p_Job_No, Manifest = p_Manifest WHERE SCN_NO = p_SCN_No;
END //

-- Cargo items. The dangerous-goods row of the item follows IsDG: kept in step while it is set,
-- removed when it is not.
CREATE PROCEDURE UDF_ITEM_DTLSMASTER_Insert(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_Payment_Type VARCHAR(20), IN p_Cargo_Class VARCHAR(1),
	IN p_Cargo_ClassDesc VARCHAR(35), IN p_Cargo_Desc1 TEXT, IN p_Cargo_Desc2 VARCHAR(70), IN p_mark_nos TEXT,
	IN p_Package_No INT, IN p_Package_Type VARCHAR(2), IN p_Gross_Weight DOUBLE, IN p_Gross_Weight_Unit VARCHAR(3),
	IN p_Measurement DOUBLE, IN p_Measurement_unit VARCHAR(3), IN p_Matrics DOUBLE, IN p_Matrics_unit VARCHAR(3),
	IN p_HarmonisedCode VARCHAR(11), IN p_IsDG BOOLEAN, IN p_UNDG_CODE VARCHAR(4), IN p_UNDG_DESC VARCHAR(35),
	IN p_IMO_CLASS VARCHAR(7), IN p_LPK_CLASS VARCHAR(1), IN p_FLASH_POINT INT)
BEGIN
	INSERT INTO ITEM_DTLSMASTER (Job_No, Item_No, Payment_Type, Cargo_Class, Cargo_ClassDesc, Cargo_Desc1, Cargo_Desc2,
		mark_nos, Package_No, Package_Type, Gross_Weight, Gross_Weight_Unit, Matrics, Matrics_Unit, Measurement,
		Measurement_unit, HarmonisedCode)
	VALUES (p_Job_No, p_Item_No, p_Payment_Type, p_Cargo_Class, p_Cargo_ClassDesc, p_Cargo_Desc1, p_Cargo_Desc2,
		p_mark_nos, p_Package_No, p_Package_Type, p_Gross_Weight, p_Gross_Weight_Unit, p_Matrics, p_Matrics_unit,
		p_Measurement, p_Measurement_unit, p_HarmonisedCode);
	IF IFNULL(p_IsDG, 0) THEN
		INSERT INTO MASTER_DGS (Job_No, Item_No, UNDG_CODE, UNDG_DESC, IMO_CLASS, LPK_CLASS, FLASH_POINT)
		VALUES (p_Job_No, p_Item_No, p_UNDG_CODE, p_UNDG_DESC, p_IMO_CLASS, p_LPK_CLASS, p_FLASH_POINT)
		ON DUPLICATE KEY UPDATE UNDG_CODE = p_UNDG_CODE, UNDG_DESC = p_UNDG_DESC, IMO_CLASS = p_IMO_CLASS,
			LPK_CLASS = p_LPK_CLASS, FLASH_POINT = p_FLASH_POINT;
	ELSE
		DELETE FROM MASTER_DGS WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
	END IF;
END //

CREATE PROCEDURE UDF_ITEM_DTLSMASTER_Update(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_Payment_Type VARCHAR(20), IN p_Cargo_Class VARCHAR(1),
	IN p_Cargo_ClassDesc VARCHAR(35), IN p_Cargo_Desc1 TEXT, IN p_Cargo_Desc2 VARCHAR(70), IN p_mark_nos TEXT,
	IN p_Package_No INT, IN p_Package_Type VARCHAR(2), IN p_Gross_Weight DOUBLE, IN p_Gross_Weight_Unit VARCHAR(3),
	IN p_Measurement DOUBLE, IN p_Measurement_unit VARCHAR(3), IN p_Matrics DOUBLE, IN p_Matrics_unit VARCHAR(3),
	IN p_HarmonisedCode VARCHAR(11), IN p_IsDG BOOLEAN, IN p_UNDG_CODE VARCHAR(4), IN p_UNDG_DESC VARCHAR(35),
	IN p_IMO_CLASS VARCHAR(7), IN p_LPK_CLASS VARCHAR(1), IN p_FLASH_POINT INT)
BEGIN
	UPDATE ITEM_DTLSMASTER SET Payment_Type = p_Payment_Type, Cargo_Class = p_Cargo_Class,
		Cargo_ClassDesc = p_Cargo_ClassDesc, Cargo_Desc1 = p_Cargo_Desc1, Cargo_Desc2 = p_Cargo_Desc2,
		mark_nos = p_mark_nos, Package_No = p_Package_No, Package_Type = p_Package_Type,
		Gross_Weight = p_Gross_Weight, Gross_Weight_Unit = p_Gross_Weight_Unit, Matrics = p_Matrics,
		Matrics_Unit = p_Matrics_unit, Measurement = p_Measurement, Measurement_unit = p_Measurement_unit,
		HarmonisedCode = p_HarmonisedCode
	WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
	IF IFNULL(p_IsDG, 0) THEN
		INSERT INTO MASTER_DGS (Job_No, Item_No, UNDG_CODE, UNDG_DESC, IMO_CLASS, LPK_CLASS, FLASH_POINT)
		VALUES (p_Job_No, p_Item_No, p_UNDG_CODE, p_UNDG_DESC, p_IMO_CLASS, p_LPK_CLASS, p_FLASH_POINT)
		ON DUPLICATE KEY UPDATE UNDG_CODE = p_UNDG_CODE, UNDG_DESC = p_UNDG_DESC, IMO_CLASS = p_IMO_CLASS,
			LPK_CLASS = p_LPK_CLASS, FLASH_POINT = p_FLASH_POINT;
	ELSE
		DELETE FROM MASTER_DGS WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
	END IF;
END //

-- Removes the item with its dangerous-goods row, its container links and its vehicles.
CREATE PROCEDURE UDF_ITEM_DTLSMASTER_DELETE(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_Payment_Type VARCHAR(20), IN p_Cargo_Class VARCHAR(1),
	IN p_Cargo_ClassDesc VARCHAR(35), IN p_Cargo_Desc1 TEXT, IN p_Cargo_Desc2 VARCHAR(70), IN p_mark_nos TEXT,
	IN p_Package_No INT, IN p_Package_Type VARCHAR(2), IN p_Gross_Weight DOUBLE, IN p_Gross_Weight_Unit VARCHAR(3),
	IN p_Measurement DOUBLE, IN p_Measurement_unit VARCHAR(3), IN p_Matrics DOUBLE, IN p_Matrics_unit VARCHAR(3),
	IN p_HarmonisedCode VARCHAR(11), IN p_IsDG BOOLEAN, IN p_UNDG_CODE VARCHAR(4), IN p_UNDG_DESC VARCHAR(35),
	IN p_IMO_CLASS VARCHAR(7), IN p_LPK_CLASS VARCHAR(1), IN p_FLASH_POINT INT)
BEGIN
	DELETE FROM MASTER_DGS WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
	DELETE FROM EQPMITEMMASTER WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
	DELETE FROM VEHICLE WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
	DELETE FROM ITEM_DTLSMASTER WHERE Job_No = p_Job_No AND Item_No = p_Item_No;
END //

-- Renumbers one item (called for each remaining item, in item order, after a delete) together
-- with the rows that refer to it.
CREATE PROCEDURE UDF_ITEM_DTLSMASTER_UpdateItemNo(IN p_Job_No VARCHAR(14), IN p_New_Item_No INT, IN p_Ori_Item_No INT)
BEGIN
	IF p_New_Item_No <> p_Ori_Item_No THEN
		UPDATE ITEM_DTLSMASTER SET Item_No = p_New_Item_No WHERE Job_No = p_Job_No AND Item_No = p_Ori_Item_No;
		UPDATE MASTER_DGS SET Item_No = p_New_Item_No WHERE Job_No = p_Job_No AND Item_No = p_Ori_Item_No;
		UPDATE EQPMITEMMASTER SET Item_No = p_New_Item_No WHERE Job_No = p_Job_No AND Item_No = p_Ori_Item_No;
		UPDATE VEHICLE SET Item_No = p_New_Item_No WHERE Job_No = p_Job_No AND Item_No = p_Ori_Item_No;
	END IF;
END //

CREATE PROCEDURE UDF_MASTERDGS_Insert(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_UNDG_CODE VARCHAR(4), IN p_UNDG_DESC VARCHAR(35),
	IN p_IMO_CLASS VARCHAR(7), IN p_LPK_CLASS VARCHAR(1), IN p_FLASH_POINT INT)
BEGIN
	INSERT INTO MASTER_DGS (Job_No, Item_No, UNDG_CODE, UNDG_DESC, IMO_CLASS, LPK_CLASS, FLASH_POINT)
	VALUES (p_Job_No, p_Item_No, p_UNDG_CODE, p_UNDG_DESC, p_IMO_CLASS, p_LPK_CLASS, p_FLASH_POINT);
END //

-- Containers of the job.
CREATE PROCEDURE UDF_EQPMMASTER_Insert(
	IN p_Job_No VARCHAR(14), IN p_Container_No VARCHAR(17), IN p_Container_Size VARCHAR(6),
	IN p_Container_Type VARCHAR(4), IN p_Temperature_storage INT, IN p_Temperature_transport INT,
	IN p_Temperature_transportF VARCHAR(1), IN p_temperature_storageF VARCHAR(1), IN p_container_status VARCHAR(1),
	IN p_container_supplier VARCHAR(1), IN p_container_movement VARCHAR(2), IN p_seal_number VARCHAR(12),
	IN p_seal_party VARCHAR(2), IN p_refercontact VARCHAR(10))
BEGIN
	INSERT INTO EQPMMASTER (Job_No, Container_No, Container_Size, Container_Type, Temperature_storage,
		Temperature_transport, Temperature_transportF, temperature_storageF, container_status, container_supplier,
		container_movement, seal_number, seal_party, refercontact)
	VALUES (p_Job_No, p_Container_No, p_Container_Size, p_Container_Type, p_Temperature_storage,
		p_Temperature_transport, p_Temperature_transportF, p_temperature_storageF, p_container_status,
		p_container_supplier, p_container_movement, p_seal_number, p_seal_party, p_refercontact);
END //

CREATE PROCEDURE UDF_EQPMMASTER_Update(
	IN p_Job_No VARCHAR(14), IN p_Container_No VARCHAR(17), IN p_Container_Size VARCHAR(6),
	IN p_Container_Type VARCHAR(4), IN p_Temperature_storage INT, IN p_Temperature_transport INT,
	IN p_Temperature_transportF VARCHAR(1), IN p_temperature_storageF VARCHAR(1), IN p_container_status VARCHAR(1),
	IN p_container_supplier VARCHAR(1), IN p_container_movement VARCHAR(2), IN p_seal_number VARCHAR(12),
	IN p_seal_party VARCHAR(2), IN p_refercontact VARCHAR(10))
BEGIN
	UPDATE EQPMMASTER SET Container_Size = p_Container_Size, Container_Type = p_Container_Type,
		Temperature_storage = p_Temperature_storage, Temperature_transport = p_Temperature_transport,
		Temperature_transportF = p_Temperature_transportF, temperature_storageF = p_temperature_storageF,
		container_status = p_container_status, container_supplier = p_container_supplier,
		container_movement = p_container_movement, seal_number = p_seal_number, seal_party = p_seal_party,
		refercontact = p_refercontact
	WHERE Job_No = p_Job_No AND Container_No = p_Container_No;
END //

-- Removes the container and all its links to cargo items.
CREATE PROCEDURE UDF_EQPMMASTER_Delete(
	IN p_Job_No VARCHAR(14), IN p_Container_No VARCHAR(17), IN p_Container_Size VARCHAR(6),
	IN p_Container_Type VARCHAR(4), IN p_Temperature_storage INT, IN p_Temperature_transport INT,
	IN p_Temperature_transportF VARCHAR(1), IN p_temperature_storageF VARCHAR(1), IN p_container_status VARCHAR(1),
	IN p_container_supplier VARCHAR(1), IN p_container_movement VARCHAR(2), IN p_seal_number VARCHAR(12),
	IN p_seal_party VARCHAR(2), IN p_refercontact VARCHAR(10))
BEGIN
	DELETE FROM EQPMITEMMASTER WHERE Job_No = p_Job_No AND Container_no = p_Container_No;
	DELETE FROM EQPMMASTER WHERE Job_No = p_Job_No AND Container_No = p_Container_No;
END //

CREATE PROCEDURE UDF_EQPMITEMMASTER_Insert(IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_Container_no VARCHAR(17))
BEGIN
	INSERT INTO EQPMITEMMASTER (Job_No, Item_No, Container_no) VALUES (p_Job_No, p_Item_No, p_Container_no);
END //

CREATE PROCEDURE UDF_EQPMITEMMASTER_Delete(IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_Container_no VARCHAR(17))
BEGIN
	DELETE FROM EQPMITEMMASTER WHERE Job_No = p_Job_No AND Item_No = p_Item_No AND Container_no = p_Container_no;
END //

-- Responses (not called by the forms; the job file procedures record them).
CREATE PROCEDURE UDF_RESPONSE_Insert(
	IN p_SYSTEM_ID VARCHAR(255), IN p_JOB_NO VARCHAR(255), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255),
	IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255), IN p_RES_DATE DATETIME, IN p_OFFICER VARCHAR(255),
	IN p_OFF_NAME VARCHAR(255), IN p_Station VARCHAR(255), IN p_STATUS_CODE VARCHAR(255), IN p_REMARK VARCHAR(255),
	IN p_SEND_SNRF VARCHAR(255), IN p_RECV_SNRF VARCHAR(255), IN p_HBL_NO VARCHAR(255), IN p_REGISTER_NO VARCHAR(255),
	IN p_CREATE_DATE DATETIME)
BEGIN
	CALL OBL_RESPONSE_Save(p_SYSTEM_ID, p_JOB_NO, p_DOC_ID, p_RES_TYPE, p_RES_COUNTER, p_SENDCODE, p_RES_DATE,
		p_OFFICER, p_OFF_NAME, p_Station, p_STATUS_CODE, p_REMARK, p_SEND_SNRF, p_RECV_SNRF, p_HBL_NO, p_REGISTER_NO,
		p_CREATE_DATE);
END //

CREATE PROCEDURE UDF_RESPONSE_Update(
	IN p_SYSTEM_ID VARCHAR(255), IN p_JOB_NO VARCHAR(255), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255),
	IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255), IN p_RES_DATE DATETIME, IN p_OFFICER VARCHAR(255),
	IN p_OFF_NAME VARCHAR(255), IN p_Station VARCHAR(255), IN p_STATUS_CODE VARCHAR(255), IN p_REMARK VARCHAR(255),
	IN p_SEND_SNRF VARCHAR(255), IN p_RECV_SNRF VARCHAR(255), IN p_HBL_NO VARCHAR(255), IN p_REGISTER_NO VARCHAR(255),
	IN p_CREATE_DATE DATETIME)
BEGIN
	CALL OBL_RESPONSE_Save(p_SYSTEM_ID, p_JOB_NO, p_DOC_ID, p_RES_TYPE, p_RES_COUNTER, p_SENDCODE, p_RES_DATE,
		p_OFFICER, p_OFF_NAME, p_Station, p_STATUS_CODE, p_REMARK, p_SEND_SNRF, p_RECV_SNRF, p_HBL_NO, p_REGISTER_NO,
		p_CREATE_DATE);
END //

-- Removes the job's latest response for the document and that response in the history.
CREATE PROCEDURE UDF_RESPONSE_DELETE(
	IN p_SYSTEM_ID VARCHAR(255), IN p_JOB_NO VARCHAR(255), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255),
	IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255), IN p_RES_DATE DATETIME, IN p_OFFICER VARCHAR(255),
	IN p_OFF_NAME VARCHAR(255), IN p_Station VARCHAR(255), IN p_STATUS_CODE VARCHAR(255), IN p_REMARK VARCHAR(255),
	IN p_SEND_SNRF VARCHAR(255), IN p_RECV_SNRF VARCHAR(255), IN p_HBL_NO VARCHAR(255), IN p_REGISTER_NO VARCHAR(255),
	IN p_CREATE_DATE DATETIME)
BEGIN
	DELETE FROM LATEST_RESPONSE WHERE JOB_NO = p_JOB_NO AND DOC_ID = p_DOC_ID;
	DELETE FROM RESPONSE_HISTORY
	WHERE JOB_NO = p_JOB_NO AND DOC_ID = p_DOC_ID AND RES_TYPE = p_RES_TYPE AND RES_COUNTER = p_RES_COUNTER;
END //

-- Removes one response by its key, from the latest row and from the history.
CREATE PROCEDURE UDF_RESPONSE_ByKey_DELETE(
	IN p_SYSTEM_ID VARCHAR(255), IN p_JOB_NO VARCHAR(255), IN p_DOC_ID VARCHAR(255), IN p_RES_TYPE VARCHAR(255),
	IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255))
BEGIN
	DELETE FROM LATEST_RESPONSE
	WHERE JOB_NO = p_JOB_NO AND DOC_ID = p_DOC_ID AND RES_TYPE = p_RES_TYPE AND RES_COUNTER = p_RES_COUNTER;
	DELETE FROM RESPONSE_HISTORY
	WHERE JOB_NO = p_JOB_NO AND DOC_ID = p_DOC_ID AND RES_TYPE = p_RES_TYPE AND RES_COUNTER = p_RES_COUNTER;
END //

-- Second carrier of the job (fromSCN is never NULL: the form converts it to bool).
CREATE PROCEDURE UDF_SECONDCARRIER_Insert(
	IN p_Manifest VARCHAR(255), IN p_Job_No VARCHAR(255), IN p_Voyage_no VARCHAR(255), IN p_Vessel_id VARCHAR(255),
	IN p_Vessel_name VARCHAR(255), IN p_Unloading_port VARCHAR(255), IN p_Unloading_portDesc VARCHAR(255),
	IN p_Nationality VARCHAR(255), IN p_Nationality_Desc VARCHAR(255), IN p_SCN_No VARCHAR(255),
	IN p_ShipFlag VARCHAR(255), IN p_ShipFlag_Desc VARCHAR(255), IN p_fromSCN BOOLEAN)
BEGIN
	INSERT INTO SECONDCARRIER (Manifest, Job_No, Voyage_no, Vessel_id, Vessel_name, Unloading_port, Unloading_portDesc,
		Nationality, Nationality_Desc, SCN_No, ShipFlag, ShipFlag_Desc, fromSCN)
	VALUES (p_Manifest, p_Job_No, p_Voyage_no, p_Vessel_id, p_Vessel_name, p_Unloading_port, p_Unloading_portDesc,
		p_Nationality, p_Nationality_Desc, p_SCN_No, p_ShipFlag, p_ShipFlag_Desc, IFNULL(p_fromSCN, 0));
END //

-- Saved on every Save while the second carrier is enabled, also when the job has none yet.
CREATE PROCEDURE UDF_SECONDCARRIER_Update(
	IN p_Manifest VARCHAR(255), IN p_Job_No VARCHAR(255), IN p_Voyage_no VARCHAR(255), IN p_Vessel_id VARCHAR(255),
	IN p_Vessel_name VARCHAR(255), IN p_Unloading_port VARCHAR(255), IN p_Unloading_portDesc VARCHAR(255),
	IN p_Nationality VARCHAR(255), IN p_Nationality_Desc VARCHAR(255), IN p_SCN_No VARCHAR(255),
	IN p_ShipFlag VARCHAR(255), IN p_ShipFlag_Desc VARCHAR(255), IN p_fromSCN BOOLEAN)
BEGIN
	INSERT INTO SECONDCARRIER (Manifest, Job_No, Voyage_no, Vessel_id, Vessel_name, Unloading_port, Unloading_portDesc,
		Nationality, Nationality_Desc, SCN_No, ShipFlag, ShipFlag_Desc, fromSCN)
	VALUES (p_Manifest, p_Job_No, p_Voyage_no, p_Vessel_id, p_Vessel_name, p_Unloading_port, p_Unloading_portDesc,
		p_Nationality, p_Nationality_Desc, p_SCN_No, p_ShipFlag, p_ShipFlag_Desc, IFNULL(p_fromSCN, 0))
	ON DUPLICATE KEY UPDATE Voyage_no = p_Voyage_no, Vessel_id = p_Vessel_id, Vessel_name = p_Vessel_name,
		Unloading_port = p_Unloading_port, Unloading_portDesc = p_Unloading_portDesc, Nationality = p_Nationality,
		Nationality_Desc = p_Nationality_Desc, SCN_No = p_SCN_No, ShipFlag = p_ShipFlag,
		ShipFlag_Desc = p_ShipFlag_Desc, fromSCN = IFNULL(p_fromSCN, 0);
END //

-- One procedure for both calls the program makes: UDF_SECONDCARRIER_DELETE with all 13
-- parameters and UDF_SECONDCARRIER_Delete with Manifest and Job_No only (the others are NULL).
CREATE PROCEDURE UDF_SECONDCARRIER_DELETE(
	IN p_Manifest VARCHAR(255), IN p_Job_No VARCHAR(255), IN p_Voyage_no VARCHAR(255), IN p_Vessel_id VARCHAR(255),
	IN p_Vessel_name VARCHAR(255), IN p_Unloading_port VARCHAR(255), IN p_Unloading_portDesc VARCHAR(255),
	IN p_Nationality VARCHAR(255), IN p_Nationality_Desc VARCHAR(255), IN p_SCN_No VARCHAR(255),
	IN p_ShipFlag VARCHAR(255), IN p_ShipFlag_Desc VARCHAR(255), IN p_fromSCN BOOLEAN)
BEGIN
	DELETE FROM SECONDCARRIER WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
END //

-- Deletes the whole job with its responses and releases the ship call it used.
CREATE PROCEDURE UDF_MASTERJOBFILE_Delete(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_SYSTEM_ID VARCHAR(255), IN p_DOC_ID VARCHAR(255),
	IN p_RES_TYPE VARCHAR(255), IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255))
BEGIN
	DELETE FROM VEHICLE WHERE Job_No = p_Job_No;
	DELETE FROM EQPMITEMMASTER WHERE Job_No = p_Job_No;
	DELETE FROM EQPMMASTER WHERE Job_No = p_Job_No;
	DELETE FROM MASTER_DGS WHERE Job_No = p_Job_No;
	DELETE FROM ITEM_DTLSMASTER WHERE Job_No = p_Job_No;
	DELETE FROM MASTER_NilCargo WHERE JOB_NO = p_Job_No;
	DELETE FROM SECONDCARRIER WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
	DELETE FROM PARTNER WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
	DELETE FROM SHIPMENT WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
	DELETE FROM MASTER_JOB WHERE Job_No = p_Job_No;
	DELETE FROM LATEST_RESPONSE WHERE JOB_NO = p_Job_No AND DOC_ID = IFNULL(p_DOC_ID, 'OBL');
	DELETE FROM RESPONSE_HISTORY WHERE JOB_NO = p_Job_No AND DOC_ID = IFNULL(p_DOC_ID, 'OBL');
	UPDATE VAN_SCN SET USED = 0, JobNo_Used = NULL WHERE JobNo_Used = p_Job_No;
END //

-- Same as UDF_MASTERJOBFILE_Delete. (The program declares both @Job_No and @JOB_NO, which are one
-- name; it fills only @Job_No.)
CREATE PROCEDURE UDF_OBL_Delete(
	IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14), IN p_SYSTEM_ID VARCHAR(255), IN p_DOC_ID VARCHAR(255),
	IN p_RES_TYPE VARCHAR(255), IN p_RES_COUNTER INT, IN p_SENDCODE VARCHAR(255))
BEGIN
	CALL UDF_MASTERJOBFILE_Delete(p_Manifest, p_Job_No, p_SYSTEM_ID, p_DOC_ID, p_RES_TYPE, p_RES_COUNTER, p_SENDCODE);
END //

-- Removes a job that was left with MASTER_JOB and SHIPMENT rows but no partners, so that its
-- number can be used again.
CREATE PROCEDURE UDF_OBL_DeleteIncomplete(IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14))
BEGIN
	CALL UDF_MASTERJOBFILE_Delete(p_Manifest, p_Job_No, NULL, 'OBL', NULL, NULL, NULL);
END //

CREATE PROCEDURE UDF_PARTNER_ByKey_Delete(IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14))
BEGIN
	DELETE FROM PARTNER WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
END //

CREATE PROCEDURE UDF_HEADER_ByKey_Delete(IN p_Manifest VARCHAR(2), IN p_Job_No VARCHAR(14))
BEGIN
	DELETE FROM SHIPMENT WHERE Job_No = p_Job_No AND Manifest = p_Manifest;
END //

-- All cargo items of the job, with what hangs on them.
CREATE PROCEDURE UDF_ITEMMASTER_ByKey_Delete(IN p_Job_No VARCHAR(14))
BEGIN
	DELETE FROM MASTER_DGS WHERE Job_No = p_Job_No;
	DELETE FROM EQPMITEMMASTER WHERE Job_No = p_Job_No;
	DELETE FROM VEHICLE WHERE Job_No = p_Job_No;
	DELETE FROM ITEM_DTLSMASTER WHERE Job_No = p_Job_No;
END //

-- All containers of the job, with their links to items.
CREATE PROCEDURE UDF_EQPMMASTER_ByKey_Delete(IN p_Job_No VARCHAR(14))
BEGIN
	DELETE FROM EQPMITEMMASTER WHERE Job_No = p_Job_No;
	DELETE FROM EQPMMASTER WHERE Job_No = p_Job_No;
END //

-- Nil cargo of a NIL manifest. New NIL jobs arrive here too (the form always calls "EDIT"), so
-- the row is inserted when missing; the job is marked as a NIL manifest.
CREATE PROCEDURE UDF_MasterNilCargo_Update(
	IN p_JOB_NO VARCHAR(255), IN p_Total_Weight DOUBLE, IN p_Total_Measurement DOUBLE, IN p_Package_Qty INT,
	IN p_Cargo_Class VARCHAR(255), IN p_MessageType VARCHAR(255), IN p_SCN_NO VARCHAR(255), IN p_Package_Type VARCHAR(2),
	IN p_Total_Weight_Unit VARCHAR(3), IN p_Total_Measurement_Unit VARCHAR(3))
BEGIN
	INSERT INTO MASTER_NilCargo (JOB_NO, Total_Weight, Total_Measurement, Package_Qty, Cargo_Class, MessageType, SCN_NO,
		Package_Type, Total_Weight_Unit, Total_Measurement_Unit)
	VALUES (p_JOB_NO, p_Total_Weight, p_Total_Measurement, p_Package_Qty, p_Cargo_Class, p_MessageType, p_SCN_NO,
		p_Package_Type, p_Total_Weight_Unit, p_Total_Measurement_Unit)
	ON DUPLICATE KEY UPDATE Total_Weight = p_Total_Weight, Total_Measurement = p_Total_Measurement,
		Package_Qty = p_Package_Qty, Cargo_Class = p_Cargo_Class, MessageType = p_MessageType, SCN_NO = p_SCN_NO,
		Package_Type = p_Package_Type, Total_Weight_Unit = p_Total_Weight_Unit,
		Total_Measurement_Unit = p_Total_Measurement_Unit;
	UPDATE MASTER_JOB SET MessageType = p_MessageType WHERE Job_No = p_JOB_NO;
END //

CREATE PROCEDURE UDF_MasterNilCargo_Delete(
	IN p_JOB_NO VARCHAR(255), IN p_Total_Weight DOUBLE, IN p_Total_Measurement DOUBLE, IN p_Package_Qty INT,
	IN p_Cargo_Class VARCHAR(255), IN p_MessageType VARCHAR(255), IN p_SCN_NO VARCHAR(255), IN p_Package_Type VARCHAR(2),
	IN p_Total_Weight_Unit VARCHAR(3), IN p_Total_Measurement_Unit VARCHAR(3))
BEGIN
	DELETE FROM MASTER_NilCargo WHERE JOB_NO = p_JOB_NO;
	UPDATE MASTER_JOB SET MessageType = NULL WHERE Job_No = p_JOB_NO AND MessageType = 'NIL';
END //

-- Vehicles of a cargo item, numbered 1, 2, ... per item.
CREATE PROCEDURE UDF_VEHICLEMASTER_Insert(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_RunningNo INT, IN p_ChasisNo VARCHAR(20), IN p_Make VARCHAR(35),
	IN p_Model VARCHAR(20), IN p_EngineNo VARCHAR(20), IN p_UN VARCHAR(1), IN p_CC DOUBLE, IN p_YearMact INT,
	IN p_Country VARCHAR(2))
BEGIN
	INSERT INTO VEHICLE (Job_No, Item_No, RunningNo, ChasisNo, Make, Model, EngineNo, UN, CC, YearMact, Country)
	VALUES (p_Job_No, p_Item_No, p_RunningNo, p_ChasisNo, p_Make, p_Model, p_EngineNo, p_UN, p_CC, p_YearMact, p_Country);
END //

CREATE PROCEDURE UDF_VEHICLEMASTER_Update(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_RunningNo INT, IN p_ChasisNo VARCHAR(20), IN p_Make VARCHAR(35),
	IN p_Model VARCHAR(20), IN p_EngineNo VARCHAR(20), IN p_UN VARCHAR(1), IN p_CC DOUBLE, IN p_YearMact INT,
	IN p_Country VARCHAR(2))
BEGIN
	UPDATE VEHICLE SET ChasisNo = p_ChasisNo, Make = p_Make, Model = p_Model, EngineNo = p_EngineNo, UN = p_UN,
		CC = p_CC, YearMact = p_YearMact, Country = p_Country
	WHERE Job_No = p_Job_No AND Item_No = p_Item_No AND RunningNo = p_RunningNo;
END //

CREATE PROCEDURE UDF_VEHICLEMASTER_Delete(
	IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_RunningNo INT, IN p_ChasisNo VARCHAR(20), IN p_Make VARCHAR(35),
	IN p_Model VARCHAR(20), IN p_EngineNo VARCHAR(20), IN p_UN VARCHAR(1), IN p_CC DOUBLE, IN p_YearMact INT,
	IN p_Country VARCHAR(2))
BEGIN
	DELETE FROM VEHICLE WHERE Job_No = p_Job_No AND Item_No = p_Item_No AND RunningNo = p_RunningNo;
END //

-- Closes the gaps in an item's vehicle numbers after a delete (called in running-number order).
CREATE PROCEDURE UDF_OBL_ReArrangeRunningNo(IN p_Job_No VARCHAR(14), IN p_Item_No INT, IN p_RunningNo INT, IN p_NoOri INT)
BEGIN
	UPDATE VEHICLE SET RunningNo = p_RunningNo WHERE Job_No = p_Job_No AND Item_No = p_Item_No AND RunningNo = p_NoOri;
END //

DELIMITER ;
