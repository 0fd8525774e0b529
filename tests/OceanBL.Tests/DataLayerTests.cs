/*
 * Drives the OBLSql data layer straight against the database, the way the bill screens call it.
 * Each test takes a fresh job number from DbFixture and writes rows through Update methods with a
 * mode string of INSERT, EDIT or DELETE. It reads them back through Open methods, which fill named
 * tables in sql.dsUser for the Rows helper. Every call reports success as a bool and leaves its
 * text in GetErrorMsg, which the asserts pass as their failure message.
 */
using System;
using System.Data;
using System.Linq;
using SolvoRio.eManifest.Sql;
using Xunit;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>OBLSql and RefSql as the screens call them, against the database of scripts/start-db.sh.</summary>
	public class DataLayerTests : IClassFixture<DbFixture>
	{
		readonly DbFixture db;

		public DataLayerTests(DbFixture db)
		{
			this.db = db;
		}

		/// <summary>
		/// Reads whichever copy of the table the last Open call left in dsUser; a name no Open call
		/// has filled gives a null table and throws.
		/// </summary>
		static DataRow[] Rows(OBLSql sql, string table)
		{
			return sql.dsUser.Tables[table].Rows.Cast<DataRow>().ToArray();
		}

		static int Count(OBLSql sql, string statement)
		{
			// Starts at -1, so a count the call never wrote cannot pass as a real zero.
			int n = -1;
			// C# evaluates arguments left to right, so GetErrorMsg is read after the query has run
			// and carries its failure text.
			Assert.True(sql.ExcuteScalarInt(statement, ref n), sql.GetErrorMsg);
			return n;
		}

		[Fact]
		public void SavedBillIsListedWithItsRelatedTablesUntilDeleted()
		{
			OBLSql sql = db.NewSql();
			string job = DbFixture.NewJob();
			OBLXml.OceanBL bill = DbFixture.NewBill(job);

			// new bill: shipment tab, trading-partner tab, then Save (EDIT, as the tab-1 insert ran)
			Assert.True(sql.UpdatePartialJobDetails("INSERT", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdateSECONDCARRIER("INSERT", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdatePARTNERMASTER("INSERT", bill), sql.GetErrorMsg);
			// These are changed between the INSERT and the EDIT, so the reads below pass only if
			// the EDIT was written: the voyage moves from NewBill's V002 to V003.
			bill.HeaderCargoDesc = "USED CARS";
			bill.JobInfo.IsComplete = true;
			bill.SecondCarrierInfo.VoyageNo.Code = "V003";
			Assert.True(sql.UpdateMASTERJOBFILE("EDIT", bill, "1", "2"), sql.GetErrorMsg);
			Assert.True(sql.UpdateSECONDCARRIER("EDIT", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdatePARTNERMASTER("EDIT", bill), sql.GetErrorMsg);

			string listing = "where b.Manifest='M' AND r.DOC_ID='OBL' AND b.Job_No='" + job + "'";
			Assert.True(sql.OpenOBLList(listing), sql.GetErrorMsg);
			DataRow listed = Assert.Single(Rows(sql, "OBLList"));
			// NewBill derives the BL number as BL plus the job without its leading T.
			Assert.Equal("BL" + job.Substring(1), listed["Ocean_BL"]);
			Assert.Equal("01P", listed["RES_TYPE"]);
			Assert.Equal(true, listed["Complete"]);
			DataTable list = sql.dsUser.Tables["OBLList"];
			// Added here so the reopen after the delete can show that OpenOBLList refills this
			// same table and keeps extra columns.
			list.Columns.Add("Select", typeof(bool));	// the listing's tick column

			string related = " where Job_No='" + job + "' and Manifest = 'M'";
			Assert.True(sql.OpenRelatedTables(related), sql.GetErrorMsg);
			DataRow head = Assert.Single(Rows(sql, "RELATEDTB"));
			Assert.Equal("VSL01", head["Vessel_ID"]);
			Assert.Equal("USED CARS", head["CargoDesc"]);
			Assert.Equal(new DateTime(2024, 5, 6), head["ETA"]);
			// NewBill fills six trading partners, and they come back as rows of six distinct
			// types. Trim drops any padding on the stored type, and both sides are sorted so row
			// order does not matter.
			Assert.Equal(new[] { "1", "2", "3", "6", "7", "9" }, Rows(sql, "RELATEDTB1").Select(r => r["Type"].ToString().Trim()).OrderBy(t => t));
			// The names tie types to NewBill's order: LOCAL CO, its first partner, is type 2, and
			// PORT AGENT, its fifth, is type 6.
			Assert.Equal("LOCAL CO", sql.dsUser.Tables["RELATEDTB1"].Select("Type='2'")[0]["Name"]);
			Assert.Equal("PORT AGENT", sql.dsUser.Tables["RELATEDTB1"].Select("Type='6'")[0]["Name"]);
			DataRow carrier = Assert.Single(Rows(sql, "RELATEDTB2"));
			Assert.Equal("V003", carrier["Voyage_no"]);
			Assert.True(Convert.ToBoolean(carrier["fromSCN"]));
			Assert.Equal(1, Count(sql, "select count(*) from PARTNER where Job_No='" + job + "' AND Manifest='M' AND Type='9'"));

			// the listing's Delete
			Assert.True(sql.UpdateMASTERJOBFILE_DELETE("DELETE", bill), sql.GetErrorMsg);
			Assert.True(sql.OpenOBLList(listing), sql.GetErrorMsg);
			// Same instance, so OpenOBLList clears and refills the table rather than replacing it,
			// and the Select column added above is still there.
			Assert.Same(list, sql.dsUser.Tables["OBLList"]);
			Assert.Empty(list.Rows);
			Assert.True(list.Columns.Contains("Select"));
			// The one delete call has removed the partner and second-carrier rows along with the
			// master row.
			Assert.True(sql.OpenRelatedTables(related), sql.GetErrorMsg);
			Assert.Empty(Rows(sql, "RELATEDTB"));
			Assert.Empty(Rows(sql, "RELATEDTB1"));
			Assert.Empty(Rows(sql, "RELATEDTB2"));
			Assert.Equal(0, Count(sql, "select count(*) from MASTER_JOB where Job_No='" + job + "'"));
		}

		[Fact]
		public void CargoItemContainerAndVehicleRowsRoundTrip()
		{
			OBLSql sql = db.NewSql();
			string job = DbFixture.NewJob();
			string where = " where Job_No='" + job + "'";
			OBLXml.OceanBL bill = DbFixture.NewBill(job);

			// IsDG is set on item 1, so the single item call writes both the item row and the
			// MASTER_DGS row read below.
			bill.Item.ItemNo = 1;
			bill.Item.Marking = "NO MARKS";
			bill.Item.Cargo.CargoClass.Code = "A";
			bill.Item.Cargo.CargoDescription.DescLine1 = "USED CAR";
			bill.Item.Cargo.Packing.Quantity = 2;
			bill.Item.Cargo.Packing.UOM.Code = "PK";
			bill.Item.Cargo.Weight.Quantity = 1500.5;
			bill.Item.Cargo.Weight.UOM.Code = "KGM";
			bill.Item.DGS.IsDG = true;
			bill.Item.DGS.UNDG.Code = "1203";
			bill.Item.DGS.FlashPoint = -43;
			Assert.True(sql.UpdateITEM_DTLSMASTER("INSERT", bill), sql.GetErrorMsg);
			bill.Item.Cargo.CargoDescription.DescLine1 = "USED CARS";
			Assert.True(sql.UpdateITEM_DTLSMASTER("EDIT", bill), sql.GetErrorMsg);
			Assert.True(sql.OpenITEM_DTLSMASTER(where), sql.GetErrorMsg);
			DataRow item = Assert.Single(Rows(sql, "ITEM_DTLSMASTER"));
			Assert.Equal("USED CARS", item["Cargo_Desc1"]);
			Assert.Equal(2, Convert.ToInt32(item["Package_No"]));
			Assert.Equal(1500.5, Convert.ToDouble(item["Gross_Weight"]));
			Assert.True(sql.OpenMASTERDGS(where), sql.GetErrorMsg);
			DataRow dgs = Assert.Single(Rows(sql, "MASTER_DGS"));
			Assert.Equal("1203", dgs["UNDG_CODE"]);
			Assert.Equal(-43, Convert.ToInt32(dgs["FLASH_POINT"]));

			bill.Cont.ContainerNo = "ABCU1234567";
			bill.Cont.Size = 20;
			bill.Cont.TempStorage.Quantity = -18;
			bill.Cont.TempStorage.UOM.Code = "C";
			bill.Cont.SealNo = "SEAL1";
			Assert.True(sql.UpdateEQPMMASTER("INSERT", bill), sql.GetErrorMsg);
			bill.Cont.SealNo = "SEAL2";
			Assert.True(sql.UpdateEQPMMASTER("EDIT", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdateEQPMITEMMASTER("INSERT", bill), sql.GetErrorMsg);
			Assert.True(sql.OpenEQPMMASTER(where), sql.GetErrorMsg);
			// Rows.Find needs a primary key on the table, so this relies on OpenEQPMMASTER setting
			// one of job and container number; without it DataRowCollection.Find throws
			// MissingPrimaryKeyException.
			DataRow cont = sql.dsUser.Tables["EQPMMASTER"].Rows.Find(new object[] { job, "ABCU1234567" });
			Assert.NotNull(cont);
			Assert.Equal("20", cont["Container_Size"]);
			Assert.Equal("SEAL2", cont["seal_number"]);
			Assert.Equal(-18, Convert.ToInt32(cont["Temperature_storage"]));
			Assert.True(sql.OpenEQPMITEMMASTER(where), sql.GetErrorMsg);
			Assert.NotNull(sql.dsUser.Tables["EQPMITEMMASTER"].Rows.Find(new object[] { job, 1, "ABCU1234567" }));
			Assert.Equal(1, Count(sql, "Select count(*) from EQPMMASTER where container_no='ABCU1234567' and job_no='" + job + "'"));

			// two vehicles; the first is deleted and the second renumbered, as frmOBL does
			bill.CarInfo.CarMake = "TOYOTA";
			bill.CarInfo.CarCC = 1598;
			bill.CarInfo.YearManufacture = "2005";
			bill.CarInfo.UseFlag = "C";
			for (int n = 1; n <= 2; n++)
			{
				bill.CarInfo.RunningNo = n;
				bill.CarInfo.ChasisNo = "CH" + n;
				Assert.True(sql.UpdateVEHICLEMASTER("INSERT", bill), sql.GetErrorMsg);
			}
			Assert.Equal(2, Count(sql, "Select count(*) from Vehicle where Job_No='" + job + "' and Item_No='1'"));
			bill.CarInfo.RunningNo = 1;
			Assert.True(sql.UpdateVEHICLEMASTER("DELETE", bill), sql.GetErrorMsg);
			// NoOri is the number to change and RunningNo, still 1, is the number it takes.
			// Vehicle 2 (CH2) becomes vehicle 1, filling the gap the delete left.
			bill.CarInfo.NoOri = 2;
			Assert.True(sql.UpdateRunningNo(bill), sql.GetErrorMsg);
			Assert.True(sql.OpenVehicle(where), sql.GetErrorMsg);
			DataRow car = Assert.Single(Rows(sql, "VEHICLE"));
			Assert.Equal("CH2", car["ChasisNo"]);
			Assert.Equal(1, Convert.ToInt32(car["RunningNo"]));
			Assert.Equal(2005, Convert.ToInt32(car["YearMact"]));

			// RunningNo is still 1, so this removes the renumbered CH2. The deletes run in the
			// reverse order of the inserts, dependent rows first.
			Assert.True(sql.UpdateVEHICLEMASTER("DELETE", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdateEQPMITEMMASTER("DELETE", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdateEQPMMASTER("DELETE", bill), sql.GetErrorMsg);
			Assert.True(sql.UpdateITEM_DTLSMASTER("DELETE", bill), sql.GetErrorMsg);
			// && stops at the first failing Open, so the message shown is that call's.
			Assert.True(sql.OpenVehicle(where) && sql.OpenEQPMMASTER(where) && sql.OpenEQPMITEMMASTER(where)
				&& sql.OpenITEM_DTLSMASTER(where) && sql.OpenMASTERDGS(where), sql.GetErrorMsg);
			foreach (string table in new[] { "VEHICLE", "EQPMMASTER", "EQPMITEMMASTER", "ITEM_DTLSMASTER", "MASTER_DGS" })
				Assert.Empty(Rows(sql, table));
		}

		[Fact]
		public void FailingCallsReturnFalseWithTheMessage()
		{
			OBLSql sql = db.NewSql();
			int n = 0;
			Assert.False(sql.ExcuteScalarInt("select count(*) from NO_SUCH_TABLE", ref n));
			Assert.Contains("no_such_table", sql.GetErrorMsg, StringComparison.OrdinalIgnoreCase);
			Assert.False(sql.OpenMASTERJOB(" where No_Such_Column = 1"));
			Assert.Contains("No_Such_Column", sql.GetErrorMsg, StringComparison.OrdinalIgnoreCase);
			// Cleared before each failure whose message is checked only for being non-empty, so
			// the text must come from that call and not an earlier one.
			sql.SetErrorMsg = "";
			Assert.False(sql.ExecuteNonQuery("UPDATE NO_SUCH_TABLE SET X = 1"));
			Assert.NotEqual("", sql.GetErrorMsg);

			// a container saved twice under one key; a mode the method has no procedure for
			OBLXml.OceanBL bill = DbFixture.NewBill(DbFixture.NewJob());
			// The same job and container number are used both times, so the second INSERT clashes
			// on the key.
			bill.Cont.ContainerNo = "ABCU7654321";
			Assert.True(sql.UpdateEQPMMASTER("INSERT", bill), sql.GetErrorMsg);
			sql.SetErrorMsg = "";
			Assert.False(sql.UpdateEQPMMASTER("INSERT", bill));
			Assert.NotEqual("", sql.GetErrorMsg);
			Assert.True(sql.UpdateEQPMMASTER("DELETE", bill), sql.GetErrorMsg);
			sql.SetErrorMsg = "";
			Assert.False(sql.UpdateEQPMITEMMASTER("EDIT", bill));
			Assert.NotEqual("", sql.GetErrorMsg);
		}
	}
}
