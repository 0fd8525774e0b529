/*
 * Loads reference code tables into a DataSet that the caller supplies, with one method per table,
 * all going through the base class's OpenTable. Each method passes the DataTable name, the SELECT
 * text and the DataSet by reference, and returns OpenTable's success flag. On false the caller
 * reads GetErrorMsg, as frmMaintainSCN2.OpenTables does. Some source tables are read more than
 * once under different DataTable names: CUSTSTATION as CUSTSTATION, ALLCUSTSTATION and
 * PORTSTATION, and VESSEL as VESSELID and ALLVESSELID. Forms can then bind different column sets
 * from one source side by side in the same DataSet.
 */
using System.Data;
using SolvoRio.MSSqlConnect;

namespace SolvoRio.eManifest.Sql
{
	/// <summary>
	/// Reference data: each Open* fills the DataTable of the same name as its reference table.
	/// </summary>
	public class RefSql : SqlBaseLib
	{
		public RefSql()
		{

		}

		public bool OpenDeclType(DataSet ds)
		{
			// The first argument names the DataTable inside ds, and later code looks the table up
			// by that name, for example dsRef.Tables["CUSTSTATION"].
			return OpenTable("DECL_TYPE", "SELECT Code, Description FROM DECL_TYPE", ref ds);
		}//OpenDeclType

		public bool OpenPort(DataSet ds)
		{
			return OpenTable("PORT", "SELECT Code, Description, Country FROM PORT", ref ds);
		}//OpenPort

		public bool OpenCustomStation(DataSet ds)
		{
			return OpenTable("CUSTSTATION", "SELECT Code, Description FROM CUSTSTATION", ref ds);
		}//OpenCustomStation

		// every column of every customs station, beside CUSTSTATION (as ALLVESSELID is to VESSELID)
		public bool OpenAllCustomStation(DataSet ds)
		{
			return OpenTable("ALLCUSTSTATION", "SELECT * FROM CUSTSTATION", ref ds);
		}//OpenAllCustomStation

		public bool OpenTrader(DataSet ds)
		{
			// Only the listed TRADER columns are loaded, so a binding on any other TRADER column
			// will not find it in this table.
			return OpenTable("TRADER", "SELECT TRADER, NAME, ADDRESS1, ADDRESS2, ADDRESS3, ROC_NO, ORG_TYPE, AUTH_CODE, CATEGORY FROM TRADER", ref ds);
		}//OpenTrader

		public bool OpenOrgType(DataSet ds)
		{
			return OpenTable("ORGTYPE", "SELECT Code, Description FROM ORGTYPE", ref ds);
		}//OpenOrgType

		public bool OpenPackage(DataSet ds)
		{
			return OpenTable("PACKAGE", "SELECT Code, Description FROM PACKAGE", ref ds);
		}//OpenPackage

		public bool OpenCargoClass(DataSet ds)
		{
			return OpenTable("CARGO_CLASS", "SELECT Code, Description FROM CARGO_CLASS", ref ds);
		}//OpenCargoClass

		public bool OpenPaymentType(DataSet ds)
		{
			return OpenTable("PAYMENT_TYPE", "SELECT Code, Description FROM PAYMENT_TYPE", ref ds);
		}//OpenPaymentType

		public bool OpenUnit(DataSet ds)
		{
			return OpenTable("UNIT", "SELECT Code, Description FROM UNIT", ref ds);
		}//OpenUnit

		public bool OpenGWeightUnit(DataSet ds)
		{
			return OpenTable("GWUNIT", "SELECT Code, Description FROM GWUNIT", ref ds);
		}//OpenGWeightUnit

		public bool OpenTariff(DataSet ds)
		{
			return OpenTable("TARIFF", "SELECT Code, Description FROM TARIFF", ref ds);
		}//OpenTariff

		public bool OpenConSize(DataSet ds)
		{
			return OpenTable("CONSIZE", "SELECT Code, Description FROM CONSIZE", ref ds);
		}//OpenConSize

		public bool OpenConType(DataSet ds)
		{
			return OpenTable("CONTYPE", "SELECT Code, Description FROM CONTYPE", ref ds);
		}//OpenConType

		public bool OpenConStatus(DataSet ds)
		{
			return OpenTable("CONSTATUS", "SELECT Code, Description FROM CONSTATUS", ref ds);
		}//OpenConStatus

		public bool OpenMoveStatus(DataSet ds)
		{
			return OpenTable("MOVESTATUS", "SELECT Code, Description FROM MOVESTATUS", ref ds);
		}//OpenMoveStatus

		public bool OpenSealParty(DataSet ds)
		{
			return OpenTable("SEAL_PARTY", "SELECT Code, Description FROM SEAL_PARTY", ref ds);
		}//OpenSealParty

		public bool OpenTrdContact(DataSet ds)
		{
			// REFER's second column is Name, not Description as in most of the other code tables,
			// so a lookup on this table must use Name.
			return OpenTable("REFER", "SELECT Code, Name FROM REFER", ref ds);
		}//OpenTrdContact

		public bool OpenCountry(DataSet ds)
		{
			return OpenTable("COUNTRY", "SELECT Code, Description FROM COUNTRY", ref ds);
		}//OpenCountry

		// the ship calls of table SCN
		public bool OpenSCN(DataSet ds)
		{
			return OpenTable("SCN", "SELECT * FROM SCN", ref ds);
		}//OpenSCN

		public bool OpenVesselID(DataSet ds)
		{
			// The left outer join keeps vessels whose VSL_TYPE has no SHIPTYPE row; for those
			// vessels DESCRIPTION comes back null.
			string tmp = "SELECT a.VSL_ID, a.VSL_DESC, a.VSL_TYPE, b.Description AS DESCRIPTION, a.VSL_NAT, a.VSL_PORT, a.VSL_FLAG " +
				" FROM VESSEL a LEFT OUTER JOIN SHIPTYPE b ON a.VSL_TYPE = b.Code";
			bool loOpen = OpenTable("VESSELID", tmp, ref ds);
			// Rows.Find looks vessels up by VSL_ID alone
			if (loOpen)
				ds.Tables["VESSELID"].PrimaryKey = new DataColumn[] { ds.Tables["VESSELID"].Columns["VSL_ID"] };
			return loOpen;
		}//OpenVesselID

		public bool OpenAllVesselID(DataSet ds)
		{
			// Unlike VESSELID, this table keeps every VESSEL column, including the VSL_GRT and
			// VSL_LOA measures and their _CODE partners. It has no primary key, so frmMaintainSCN2
			// finds rows here with Select on VSL_ID.
			return OpenTable("ALLVESSELID", "SELECT * FROM VESSEL", ref ds);
		}//OpenAllVesselID

		public bool OpenPortOpr(DataSet ds)
		{
			// The description column here is Desc1, which the port operator combo and lookup in
			// frmMaintainSCN2 refer to by that name.
			return OpenTable("PORTOPR", "SELECT Code, Desc1 FROM PORTOPR", ref ds);
		}//OpenPortOpr

		public bool OpenUNDGCode(DataSet ds)
		{
			// IMO_CLASS and LPK_CLASS come along with each code, so choosing a product can supply
			// both classes from one row.
			return OpenTable("DGPROD", "SELECT Code, Description, IMO_CLASS, LPK_CLASS FROM DGPROD", ref ds);
		}//OpenUNDGCode

		public bool OpenIMOClass(DataSet ds)
		{
			return OpenTable("IMOCLASS", "SELECT Code, Description FROM IMOCLASS", ref ds);
		}//OpenIMOClass

		// the customs stations, as the stations of the ports
		public bool OpenPortStation(DataSet ds)
		{
			return OpenTable("PORTSTATION", "SELECT Code, Description FROM CUSTSTATION", ref ds);
		}//OpenPortStation

		public bool ExecNonQuery(string sql)
		{
			// Hands sql to the base class's ExecuteNonQuery and returns its result unchanged, for
			// callers that hold a RefSql rather than the base type.
			return ExecuteNonQuery(sql);
		}//ExecNonQuery
	}//RefSql
}
