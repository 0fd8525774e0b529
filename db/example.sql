-- Example data for a first try (scripts/start-db.sh --example loads it after db/schema.sql).
-- A few rows in every reference table, the traders, the agent's company profile, three ship calls
-- and four bills opened in the last days, so that the listing shows them when it opens.

-- ---------------------------------------------------------------------------------------------
-- Reference tables
-- ---------------------------------------------------------------------------------------------

INSERT INTO DECL_TYPE (Code, Description) VALUES
	('22', 'Outward (K5)'), ('23', 'Inward (K4)'),
	('28', 'Transshipment - Carrier A'), ('28A', 'Transshipment - Carrier B');

INSERT INTO COUNTRY (Code, Description) VALUES
	('MY', 'MALAYSIA'), ('SG', 'SINGAPORE'), ('CN', 'CHINA'), ('JP', 'JAPAN'),
	('NL', 'NETHERLANDS'), ('PA', 'PANAMA'), ('LR', 'LIBERIA'), ('DE', 'GERMANY');

INSERT INTO PORT (Code, Description, Country) VALUES
	('MYPKG', 'PORT KLANG', 'MY'), ('MYBWH', 'BUTTERWORTH', 'MY'), ('MYPEN', 'PENANG', 'MY'),
	('MYTPP', 'TANJUNG PELEPAS', 'MY'), ('SGSIN', 'SINGAPORE', 'SG'), ('CNSHA', 'SHANGHAI', 'CN'),
	('JPTYO', 'TOKYO', 'JP'), ('NLRTM', 'ROTTERDAM', 'NL'), ('PABLB', 'BALBOA', 'PA');

INSERT INTO CUSTSTATION (Code, Description) VALUES
	('B10', 'PELABUHAN KLANG'), ('B11', 'WESTPORT'), ('P10', 'PULAU PINANG'), ('J20', 'TANJUNG PELEPAS');

INSERT INTO ORGTYPE (Code, Description) VALUES
	('COM', 'COMPANY'), ('GOV', 'GOVERNMENT'), ('IND', 'INDIVIDUAL');

INSERT INTO PACKAGE (Code, Description) VALUES
	('PK', 'PACKAGE'), ('CN', 'CONTAINER'), ('CT', 'CARTON'), ('PL', 'PALLET'), ('BG', 'BAG');

INSERT INTO CARGO_CLASS (Code, Description) VALUES
	('A', 'VEHICLES'), ('E', 'EMPTY CONTAINER'), ('2', 'CONTAINERISED CARGO'), ('B', 'BREAK BULK');

INSERT INTO PAYMENT_TYPE (Code, Description) VALUES ('PP', 'PREPAID'), ('CC', 'COLLECT');

INSERT INTO UNIT (Code, Description) VALUES
	('KGM', 'KILOGRAM'), ('MTQ', 'CUBIC METRE'), ('TNE', 'TONNE'), ('LTR', 'LITRE');

INSERT INTO GWUNIT (Code, Description) VALUES ('KGM', 'KILOGRAM'), ('TNE', 'TONNE');

INSERT INTO TARIFF (Code, Description) VALUES
	('8703231000', 'MOTOR CARS, CYLINDER CAPACITY 1500-3000 CC'),
	('8471300000', 'PORTABLE DATA PROCESSING MACHINES'),
	('4001220000', 'TECHNICALLY SPECIFIED NATURAL RUBBER'),
	('1511100000', 'CRUDE PALM OIL');

INSERT INTO CONSIZE (Code, Description) VALUES ('20', '20 FEET'), ('40', '40 FEET'), ('45', '45 FEET');

INSERT INTO CONTYPE (Code, Description) VALUES
	('22G1', '20FT GENERAL PURPOSE'), ('42G1', '40FT GENERAL PURPOSE'),
	('45G1', '40FT HIGH CUBE'), ('45R1', '40FT REEFER HIGH CUBE');

INSERT INTO CONSTATUS (Code, Description) VALUES
	('4', 'EMPTY'), ('5', 'FULL'), ('6', 'PART LOAD'), ('8', 'NOT CONTAINERISED');

INSERT INTO MOVESTATUS (Code, Description) VALUES
	('FF', 'FCL/FCL'), ('FL', 'FCL/LCL'), ('LF', 'LCL/FCL'), ('LL', 'LCL/LCL');

INSERT INTO SEAL_PARTY (Code, Description) VALUES
	('CA', 'CARRIER'), ('SH', 'SHIPPER'), ('CU', 'CUSTOMS'), ('TO', 'TERMINAL OPERATOR');

INSERT INTO REFER (Code, Name) VALUES ('RF01', 'COOLTECH'), ('RF02', 'ARCTICOLD');

INSERT INTO PORTOPR (Code, Desc1) VALUES
	('WP', 'WESTPORTS'), ('NP', 'NORTHPORT'), ('PPSB', 'PENANG PORT');

INSERT INTO IMOCLASS (Code, Description) VALUES
	('1', 'EXPLOSIVES'), ('2.1', 'FLAMMABLE GASES'), ('3', 'FLAMMABLE LIQUIDS'),
	('4.1', 'FLAMMABLE SOLIDS'), ('8', 'CORROSIVES'), ('9', 'MISCELLANEOUS');

INSERT INTO DGPROD (Code, Description, IMO_CLASS, LPK_CLASS) VALUES
	('1203', 'MOTOR SPIRIT', '3', '2'), ('1075', 'PETROLEUM GASES, LIQUEFIED', '2.1', ''),
	('1830', 'SULPHURIC ACID', '8', '2'), ('3166', 'VEHICLE, FLAMMABLE LIQUID POWERED', '9', '');

INSERT INTO SHIPTYPE (Code, Description) VALUES
	('FC', 'FULLY CELLULAR CONTAINER'), ('GC', 'GENERAL CARGO'), ('RORO', 'RO-RO VESSEL');

INSERT INTO VESSEL (VSL_ID, VSL_DESC, VSL_TYPE, VSL_NAT, VSL_PORT, VSL_FLAG, VSL_GRT, VSL_GRT_CODE,
	VSL_NRT, VSL_NRT_CODE, VSL_LOA, VSL_LOA_CODE, VSL_DWT, VSL_DWT_CODE, VSL_DSPWGHT, VSL_DSPWGHT_CODE,
	VSL_BEAM, VSL_BEAM_CODE, VSL_CAPACITY, VSL_CAPACITY_CODE, VSL_STDRAFT, VSL_STDRAFT_CODE) VALUES
	('VSL01', 'OCEAN STAR', 'FC', 'SG', 'SGSIN', 'SG', 25400, 'TNE', 12100, 'TNE', 208, 'MTR',
		33800, 'TNE', 45000, 'TNE', 32.2, 'MTR', 2200, 'TEU', 11.5, 'MTR'),
	('VSL02', 'SEA PEARL', 'FC', 'MY', 'MYPKG', 'MY', 9600, 'TNE', 4800, 'TNE', 147, 'MTR',
		12500, 'TNE', 17000, 'TNE', 23.2, 'MTR', 900, 'TEU', 8.5, 'MTR'),
	('VSL03', 'HARBOUR SPIRIT', 'RORO', 'LR', 'PABLB', 'LR', 58600, 'TNE', 17600, 'TNE', 200, 'MTR',
		21000, 'TNE', 30000, 'TNE', 32.3, 'MTR', 6500, 'CEU', 10.0, 'MTR');

-- ---------------------------------------------------------------------------------------------
-- Traders (one of each CATEGORY) and the agent's own profile
-- ---------------------------------------------------------------------------------------------

INSERT INTO TRADER (TRADER, NAME, ADDRESS1, ADDRESS2, ADDRESS3, ROC_NO, ORG_TYPE, AUTH_CODE, CATEGORY) VALUES
	('LC01', 'KLANG TRADING SDN BHD', 'LOT 12 JALAN PELABUHAN', '42000 PORT KLANG', 'SELANGOR', '123456-A', 'COM', '', '2'),
	('OS01', 'SHANGHAI EXPORT CO LTD', '88 PUDONG AVENUE', 'SHANGHAI', 'CHINA', '', 'COM', '', '1'),
	('NT01', 'NOTIFY LOGISTICS SDN BHD', '3 JALAN KASTAM', '42000 PORT KLANG', 'SELANGOR', '234567-B', 'COM', '', '9'),
	('SA01', 'SHIP AGENT SDN BHD', '5 JALAN LIMBUNGAN', '42000 PORT KLANG', 'SELANGOR', '345678-C', 'COM', 'AUTH02', '3'),
	('PSA01', 'KLANG PORT AGENT', 'PULAU INDAH', '42920 PORT KLANG', 'SELANGOR', '456789-D', 'COM', 'AUTH01', '6'),
	('FF01', 'SWIFT FORWARDING SDN BHD', '9 JALAN BATU TIGA', '40150 SHAH ALAM', 'SELANGOR', '567890-E', 'COM', 'AUTH67890', '7');

-- agent_code, name and auth_code are the program's cipher texts (SymmCrypto with frmOBL's key) of
-- 'AG0001', 'OCEANIC SHIPPING AGENCY SDN BHD' and 'AUTH12345'.
INSERT INTO CompProfile (roc_no, agent_code, name, addr1, addr2, addr3, state, tel, fax, email, contactperson,
	Category, Mailbox, Password, KPM, auth_code) VALUES
	('345678-C', 'F++XwmOmVpCCRH2so43jaA==', 'Yox843wqhxTGycz98Y5K5i+1YoB/u53UjKq5mtRDGGI=',
		'5 JALAN LIMBUNGAN', '42000 PORT KLANG', 'SELANGOR', 'SGR', '03-31670000', '03-31670001',
		'manifest@oceanic.example', 'AHMAD', 'S', 'OCEANIC01', '', '', 'Nt+svQdE4+aeRHGHlgoXlA==');

-- ---------------------------------------------------------------------------------------------
-- Ship calls: VAN_SCN with its shipment, vessel and SCN rows (same JOB_NO); the trader of a call is
-- looked up by SCN number and type '4' (frmOBL), so VAN_TRD.Job_No holds the SCN number.
-- ---------------------------------------------------------------------------------------------

INSERT INTO VAN_SCN (SYSTEM_ID, JOB_NO, SCN_NO, UPDATE_DATETIME, USED, JobNo_Used, Manifest, VesselID, VesselName,
	Voyage_No, ETA, ETD, Port_Operator, Port_OperatorDesc, LAST_UPDATE) VALUES
	('EME', 'S250101001', 'S00001', NOW(), 1, 'OBL00001', 'M', 'VSL01', 'OCEAN STAR', 'V001',
		CURDATE() + INTERVAL 2 DAY, CURDATE() + INTERVAL 3 DAY, 'WP', 'WESTPORTS', NOW()),
	('EME', 'S250101002', 'S00002', NOW(), 1, 'OBL00002', 'M', 'VSL02', 'SEA PEARL', 'V002',
		CURDATE() + INTERVAL 4 DAY, CURDATE() + INTERVAL 5 DAY, 'NP', 'NORTHPORT', NOW()),
	('EME', 'S250101003', 'S00003', NOW(), 0, NULL, NULL, 'VSL03', 'HARBOUR SPIRIT', '0315W',
		CURDATE() + INTERVAL 6 DAY, CURDATE() + INTERVAL 7 DAY, 'PPSB', 'PENANG PORT', NOW());

INSERT INTO VAN_SHIPMENT (Job_No, Voyage_No, Customs_Station, Customs_StationDesc, Arrival_Port, Arrival_PortDesc,
	LastCall_Port, LastCall_PortDesc) VALUES
	('S250101001', 'V001', 'B10', 'PELABUHAN KLANG', 'MYPKG', 'PORT KLANG', 'SGSIN', 'SINGAPORE'),
	('S250101002', 'V002', 'B10', 'PELABUHAN KLANG', 'MYPKG', 'PORT KLANG', 'CNSHA', 'SHANGHAI'),
	('S250101003', '0315W', 'P10', 'PULAU PINANG', 'MYBWH', 'BUTTERWORTH', 'JPTYO', 'TOKYO');

INSERT INTO VAN_VESSEL (Job_No, VesselID, VesselName, ShipFlag, Nationality, ShipType) VALUES
	('S250101001', 'VSL01', 'OCEAN STAR', 'SG', 'SG', 'FC'),
	('S250101002', 'VSL02', 'SEA PEARL', 'MY', 'MY', 'FC'),
	('S250101003', 'VSL03', 'HARBOUR SPIRIT', 'LR', 'LR', 'RORO');

INSERT INTO VAN_TRD (Job_No, Type, Trd_Code, Name, Address1, Address2, Address3, Address4, Tel_No, Fax_No, Auth_Code) VALUES
	('S00001', '4', 'PSA01', 'KLANG PORT AGENT', 'PULAU INDAH', '42920 PORT KLANG', 'SELANGOR', '', '03-31690000', '', 'AUTH01'),
	('S00002', '4', 'PSA01', 'KLANG PORT AGENT', 'PULAU INDAH', '42920 PORT KLANG', 'SELANGOR', '', '03-31690000', '', 'AUTH01');

INSERT INTO SCN (JOB_NO, SCN_NO, Station, ETA, ETD, Nationality, ShipFlag, Load_Port, Discharge_Port, Dest_Port,
	Transhipment_Port) VALUES
	('S250101001', 'S00001', 'B10', CURDATE() + INTERVAL 2 DAY, CURDATE() + INTERVAL 3 DAY, 'SG', 'SG', 'SGSIN', 'MYPKG', 'MYPKG', ''),
	('S250101002', 'S00002', 'B10', CURDATE() + INTERVAL 4 DAY, CURDATE() + INTERVAL 5 DAY, 'MY', 'MY', 'CNSHA', 'MYPKG', 'MYPKG', ''),
	('S250101003', 'S00003', 'P10', CURDATE() + INTERVAL 6 DAY, CURDATE() + INTERVAL 7 DAY, 'LR', 'LR', 'JPTYO', 'MYBWH', 'MYBWH', '');

-- ---------------------------------------------------------------------------------------------
-- Bills: three new (01P) and one sent (01S), opened in the last days
-- ---------------------------------------------------------------------------------------------

INSERT INTO MASTER_JOB (Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by,
	LastUpdate_Date, IsComplete, Cancellation) VALUES
	('OBL00001', 'ADMIN', 'AG0001', 1, NOW() - INTERVAL 1 DAY, 'A', 'P', 'ADMIN', NOW() - INTERVAL 1 DAY, 1, 0),
	('OBL00002', 'ADMIN', 'AG0001', 1, NOW() - INTERVAL 2 DAY, 'A', 'P', 'ADMIN', NOW() - INTERVAL 2 DAY, 0, 0),
	('OBL00003', 'ADMIN', 'AG0001', 1, NOW() - INTERVAL 3 DAY, 'A', 'S', 'ADMIN', NOW() - INTERVAL 3 DAY, 1, 0),
	('OBL00004', 'ADMIN', 'AG0001', 1, NOW() - INTERVAL 4 DAY, 'A', 'P', 'ADMIN', NOW() - INTERVAL 4 DAY, 0, 0);

INSERT INTO SHIPMENT (Job_No, Manifest, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port,
	Load_PortDesc, Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator, SCN_No,
	Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA, Nationality, ShipFlag, Origin, OriginDesc,
	CargoDesc, Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA) VALUES
	('OBL00001', 'M', '23', 'AG0001', 'ADMIN', 'MYPKG', 'PORT KLANG', 'SGSIN', 'SINGAPORE', 'MYPKG', 'PORT KLANG', '', '',
		'WP', 'S00001', 'VSL01', 'OCEAN STAR', 'V001', 'SGKL2401001', 'B10', 'PELABUHAN KLANG', CURDATE() + INTERVAL 2 DAY,
		'SG', 'SG', 'SG', 'SINGAPORE', 'COMPUTER EQUIPMENT', 'PREPAID', 'SINGAPORE', '3', 'SINGAPORE', CURDATE() - INTERVAL 5 DAY, 'TEN PACKAGES', NULL),
	('OBL00002', 'M', '23', 'AG0001', 'ADMIN', 'MYPKG', 'PORT KLANG', 'CNSHA', 'SHANGHAI', 'MYPKG', 'PORT KLANG', '', '',
		'NP', 'S00002', 'VSL02', 'SEA PEARL', 'V002', 'SHKL2401002', 'B10', 'PELABUHAN KLANG', CURDATE() + INTERVAL 4 DAY,
		'MY', 'MY', 'CN', 'CHINA', 'NATURAL RUBBER', 'COLLECT', 'PORT KLANG', '3', 'SHANGHAI', CURDATE() - INTERVAL 6 DAY, 'TWENTY BALES', NULL),
	('OBL00003', 'M', '22', 'AG0001', 'ADMIN', 'SGSIN', 'SINGAPORE', 'MYPKG', 'PORT KLANG', 'SGSIN', 'SINGAPORE', '', '',
		'WP', 'S00001', 'VSL01', 'OCEAN STAR', 'V001', 'KLSG2401003', 'B10', 'PELABUHAN KLANG', CURDATE() + INTERVAL 2 DAY,
		'SG', 'SG', 'MY', 'MALAYSIA', 'CRUDE PALM OIL', 'PREPAID', 'PORT KLANG', '3', 'PORT KLANG', CURDATE() - INTERVAL 4 DAY, 'ONE CONTAINER', NULL),
	('OBL00004', 'M', '28', 'AG0001', 'ADMIN', 'NLRTM', 'ROTTERDAM', 'JPTYO', 'TOKYO', 'MYPKG', 'PORT KLANG', 'MYPKG', 'PORT KLANG',
		'WP', 'S00001', 'VSL01', 'OCEAN STAR', 'V001', 'TYRT2401004', 'B10', 'PELABUHAN KLANG', CURDATE() + INTERVAL 2 DAY,
		'SG', 'SG', 'JP', 'JAPAN', 'MOTOR VEHICLES', 'PREPAID', 'TOKYO', '3', 'TOKYO', CURDATE() - INTERVAL 7 DAY, 'TWO UNITS', NULL);

-- every trader in its role; Type '2' is the local trader of an inward or carrier A bill (23, 28),
-- Type '1' that of an outward or carrier B bill (22, 28A), as frmOBL reads them
INSERT INTO PARTNER (Manifest, Job_No, Type, Code, Name, Address1, Address2, Address3, Roc_no, Auth_no, OrgType)
	SELECT 'M', s.Job_No, CASE WHEN s.Decl_Type IN ('22', '28A') AND t.CATEGORY IN ('1', '2') THEN 3 - t.CATEGORY
		ELSE t.CATEGORY END, t.TRADER, t.NAME, t.ADDRESS1, t.ADDRESS2, t.ADDRESS3, t.ROC_NO, t.AUTH_CODE, t.ORG_TYPE
	FROM SHIPMENT s CROSS JOIN TRADER t;

INSERT INTO LATEST_RESPONSE (SYSTEM_ID, JOB_NO, DOC_ID, SENDCODE, RES_DATE, RES_TYPE, RES_COUNTER, REG_NO, SEND_SNRF,
	RECV_SNRF, Ref_No, Create_Date) VALUES
	('EME', 'OBL00001', 'OBL', 'OBL00001', NOW() - INTERVAL 1 DAY, '01P', 1, '', '', '', '', NOW() - INTERVAL 1 DAY),
	('EME', 'OBL00002', 'OBL', 'OBL00002', NOW() - INTERVAL 2 DAY, '01P', 1, '', '', '', '', NOW() - INTERVAL 2 DAY),
	('EME', 'OBL00003', 'OBL', 'OBL00003', NOW() - INTERVAL 2 DAY, '01S', 1, 'R2401003', '', '', '', NOW() - INTERVAL 3 DAY),
	('EME', 'OBL00004', 'OBL', 'OBL00004', NOW() - INTERVAL 4 DAY, '01P', 1, '', '', '', '', NOW() - INTERVAL 4 DAY);

INSERT INTO RESPONSE_HISTORY (SYSTEM_ID, JOB_NO, DOC_ID, RES_TYPE, RES_COUNTER, SENDCODE, RES_DATE) VALUES
	('EME', 'OBL00003', 'OBL', '01P', 1, 'OBL00003', NOW() - INTERVAL 3 DAY),
	('EME', 'OBL00003', 'OBL', '01S', 1, 'OBL00003', NOW() - INTERVAL 2 DAY);

-- one containerised cargo line of the first bill
INSERT INTO ITEM_DTLSMASTER (Job_No, Item_No, Payment_Type, Cargo_Class, Cargo_ClassDesc, Cargo_Type, Cargo_Desc1,
	Cargo_Desc2, mark_nos, Package_No, Package_Type, Gross_Weight, Gross_Weight_Unit, Matrics, Matrics_Unit,
	Measurement, Measurement_unit, HarmonisedCode) VALUES
	('OBL00001', 1, 'PP', '2', 'CONTAINERISED CARGO', '', 'PORTABLE COMPUTERS', '', 'N/M', 10, 'PK', 1250, 'KGM',
		0, 'KGM', 12.5, 'MTQ', '8471300000');
INSERT INTO EQPMMASTER (Job_No, Container_No, Container_Size, Container_Type, Temperature_storage, Temperature_transport,
	Temperature_transportF, temperature_storageF, container_status, container_supplier, container_movement, seal_number,
	seal_party, refercontact) VALUES
	('OBL00001', 'MSKU1234565', '20', '22G1', 0, 0, '', '', '5', '', 'FF', 'SL778899', 'CA', '');
INSERT INTO EQPMITEMMASTER (Job_No, Item_No, Container_no) VALUES ('OBL00001', 1, 'MSKU1234565');

-- ---------------------------------------------------------------------------------------------
-- A fifth bill not yet given its ship call (SCN, vessel, voyage, port operator, station left
-- empty, as the bill screen saves them), so that the Assign SCN screen lists it when it opens
-- ---------------------------------------------------------------------------------------------

INSERT INTO MASTER_JOB (Job_No, User_ID, Agent_Code, Counter, Create_Date, Status, Send_Status, LastUpdate_by,
	LastUpdate_Date, IsComplete, Cancellation) VALUES
	('OBL00005', 'ADMIN', 'AG0001', 1, NOW() - INTERVAL 1 DAY, 'A', 'P', 'ADMIN', NOW() - INTERVAL 1 DAY, 0, 0);

INSERT INTO SHIPMENT (Job_No, Manifest, Decl_Type, Agent_Code, User_ID, Dest_Port, Dest_PortDesc, Load_Port,
	Load_PortDesc, Discharge_Port, Discharge_PortDesc, Transhipment_Port, Transhipment_PortDesc, Port_Operator, SCN_No,
	Vessel_ID, Vessel_Name, Voy_No, Ocean_BL, Station, StationDesc, ETA, Nationality, ShipFlag, Origin, OriginDesc,
	CargoDesc, Freight_Charges, Freight_Payable, Original_BL, Issue_Place, Issue_Date, Package_No, ATA) VALUES
	('OBL00005', 'M', '23', 'AG0001', 'ADMIN', 'MYPKG', 'PORT KLANG', 'CNSHA', 'SHANGHAI', 'MYPKG', 'PORT KLANG', '', '',
		'', '', '', '', '', 'SHKL2401005', '', '', CURDATE() + INTERVAL 4 DAY,
		'', '', 'CN', 'CHINA', 'USED MACHINERY', 'COLLECT', 'PORT KLANG', '3', 'SHANGHAI', CURDATE() - INTERVAL 2 DAY, 'FIVE CRATES', NULL);

INSERT INTO PARTNER (Manifest, Job_No, Type, Code, Name, Address1, Address2, Address3, Roc_no, Auth_no, OrgType)
	SELECT 'M', 'OBL00005', t.CATEGORY, t.TRADER, t.NAME, t.ADDRESS1, t.ADDRESS2, t.ADDRESS3, t.ROC_NO, t.AUTH_CODE, t.ORG_TYPE
	FROM TRADER t;

INSERT INTO LATEST_RESPONSE (SYSTEM_ID, JOB_NO, DOC_ID, SENDCODE, RES_DATE, RES_TYPE, RES_COUNTER, REG_NO, SEND_SNRF,
	RECV_SNRF, Ref_No, Create_Date) VALUES
	('EME', 'OBL00005', 'OBL', 'OBL00005', NOW() - INTERVAL 1 DAY, '01P', 1, '', '', '', '', NOW() - INTERVAL 1 DAY);
