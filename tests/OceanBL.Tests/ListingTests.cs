/*
 * Drives the OBL listing screen as a user would, against the example bills OBL00001 to OBL00004
 * plus bills the tests add themselves. Every click is followed by ScreenDriver.Pump, so the
 * screen's handlers have run before anything is asserted. Private controls are reached by field
 * name through reflection. Dialogs the screen opens are answered by handlers queued with
 * ScreenDriver.OnDialog before the click, and ScreenDriver.Messages collects the messages shown.
 * Added bills are removed in finally blocks, which run even when an assert fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.StandardUI;
using Xunit;

// the screens share one message loop, the driver's timer and the database
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>The OBL listing as the start opens it (Program.CreateForm), on db/example.sql's bills.</summary>
	public class ListingTests : IClassFixture<DbFixture>
	{
		readonly DbFixture db;

		public ListingTests(DbFixture db)
		{
			this.db = db;
		}

		/// <summary>
		/// Reset runs before the form exists, so the messages read later come only from this
		/// screen; Pump after Show lets the load handlers fill the grid.
		/// </summary>
		frmOBLListing Open()
		{
			ScreenDriver.Reset();
			frmOBLListing f = (frmOBLListing)Program.CreateForm("", db.Connection);
			f.Show();
			ScreenDriver.Pump();
			return f;
		}

		static T Get<T>(Form f, string name)
		{
			// A misspelt name gives a null FieldInfo and throws; a field of another type throws on
			// the cast.
			return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}

		static void Click(Form f, string button)
		{
			Get<Button>(f, button).PerformClick();
			ScreenDriver.Pump();
		}

		static UltraGrid Grid(frmOBLListing f)
		{
			return Get<UltraGrid>(f, "ugOBLList");
		}

		static List<string> Jobs(frmOBLListing f)
		{
			return Grid(f).Rows.Cast<UltraGridRow>().Select(r => r.Cells["Job_No"].Value.ToString()).ToList();
		}

		static UltraGridRow Row(frmOBLListing f, string job)
		{
			// Returns null when the job is not in the grid, which the delete test uses to see that
			// a row is gone.
			return Grid(f).Rows.Cast<UltraGridRow>().FirstOrDefault(r => r.Cells["Job_No"].Value.ToString() == job);
		}

		/// <summary>Empties the filter boxes, fills the named ones and presses Find.</summary>
		static List<string> Find(frmOBLListing f, params string[] boxAndText)
		{
			// Every filter is reset first, with status set to All, so nothing from an earlier Find
			// carries over.
			foreach (string box in new[] { "txtJobNo", "txtSCNNo", "txtOCBLNo", "txtVslID" })
				Get<Control>(f, box).Text = "";
			Get<Control>(f, "cmbStatus").Text = "All";
			// Arguments come as a box name followed by its text, so an odd count throws on the
			// missing text.
			for (int i = 0; i < boxAndText.Length; i += 2)
				Get<Control>(f, boxAndText[i]).Text = boxAndText[i + 1];
			Click(f, "btnFind");
			return Jobs(f);
		}

		string NewBill(bool sent)
		{
			string job = DbFixture.NewJob();
			OBLXml.OceanBL bill = DbFixture.NewBill(job);
			// Sent bills carry Send_Status S and response type 01S, the code the Sent filter
			// matches.
			if (sent)
			{
				bill.JobInfo.Send_Status = "S";
				bill.Resp.ResType = "01S";
			}
			OBLSql sql = db.NewSql();
			Assert.True(sql.UpdateMASTERJOBFILE("INSERT", bill, "1", "2"), sql.GetErrorMsg);
			return job;
		}

		void Remove(params string[] jobs)
		{
			OBLSql sql = db.NewSql();
			foreach (string job in jobs)
				Assert.True(sql.UpdateMASTERJOBFILE_DELETE("DELETE", DbFixture.NewBill(job)), sql.GetErrorMsg);
		}

		[Fact]
		public void OpensWithLastWeeksBillsAndTheirCodesInWords()
		{
			using (frmOBLListing f = Open())
			{
				Assert.Empty(ScreenDriver.Messages);
				Assert.Superset(new HashSet<string> { "OBL00001", "OBL00002", "OBL00003", "OBL00004" }, new HashSet<string>(Jobs(f)));
				// The opening load shows only bills created on or after seven days before today.
				Assert.All(Grid(f).Rows.Cast<UltraGridRow>(), r => Assert.True((DateTime)r.Cells["Create_Date"].Value >= DateTime.Today.AddDays(-7)));
				// Value holds the stored code, and Text holds the words the grid shows for it.
				Assert.Equal("Sent", Row(f, "OBL00003").Cells["RES_TYPE"].Text);
				Assert.Equal("Outward (K5)", Row(f, "OBL00003").Cells["Decl_Type"].Text);
				Assert.Equal("New", Row(f, "OBL00001").Cells["RES_TYPE"].Text);
				Assert.Equal("Yes", Row(f, "OBL00001").Cells["Complete"].Text);
				Assert.Equal("New", Get<Button>(f, "btnNew").Text);
			}
		}

		[Fact]
		public void FindFiltersByStatusJobScnBlVesselAndOpenDate()
		{
			using (frmOBLListing f = Open())
			{
				List<string> sent = Find(f, "cmbStatus", "Sent");
				Assert.Contains("OBL00003", sent);
				Assert.DoesNotContain("OBL00001", sent);
				Assert.All(Grid(f).Rows.Cast<UltraGridRow>(), r => Assert.Equal("01S", r.Cells["RES_TYPE"].Value));
				Assert.DoesNotContain("OBL00003", Find(f, "cmbStatus", "New"));

				// the Job No lookup fills the box with the chosen job
				Find(f);
				ScreenDriver.OnDialog<frmLookup>(lu =>
				{
					lu.dgvList.CurrentCell = lu.dgvList.Rows.Cast<DataGridViewRow>().First(r => "OBL00002".Equals(r.Cells[0].Value)).Cells[0];
					lu.btnOK.PerformClick();
				});
				Click(f, "btnJobNo");
				// The lookup only fills the box; the search needs its own Find click.
				Assert.Equal("OBL00002", Get<Control>(f, "txtJobNo").Text);
				Click(f, "btnFind");
				Assert.Equal(new[] { "OBL00002" }, Jobs(f));

				Assert.Equal(new[] { "OBL00002" }, Find(f, "txtSCNNo", "S00002"));
				Assert.Equal(new[] { "OBL00003" }, Find(f, "txtOCBLNo", "KLSG2401003"));
				Assert.Equal(new[] { "OBL00002" }, Find(f, "txtVslID", "VSL02"));

				// With the date box ticked, only bills opened from two days before today up to
				// today show, which leaves out the older OBL00004.
				Get<CheckBox>(f, "chkDate").Checked = true;
				Get<DateTimePicker>(f, "mOpenDateFr").Value = DateTime.Today.AddDays(-2);
				Get<DateTimePicker>(f, "mOpenDateTo").Value = DateTime.Today;
				List<string> recent = Find(f);
				Assert.Contains("OBL00001", recent);
				Assert.Contains("OBL00002", recent);
				Assert.DoesNotContain("OBL00004", recent);
				Assert.Empty(ScreenDriver.Messages);
			}
		}

		[Fact]
		public void SelectAllAndDeselectAllTickEveryRow()
		{
			using (frmOBLListing f = Open())
			{
				Click(f, "btnSelectAll");
				Assert.All(Grid(f).Rows.Cast<UltraGridRow>(), r => Assert.Equal(true, r.Cells["Select"].Value));
				Click(f, "btnDeSelectAll");
				Assert.All(Grid(f).Rows.Cast<UltraGridRow>(), r => Assert.Equal(false, r.Cells["Select"].Value));
			}
		}

		[Fact]
		public void DeleteRemovesTheTickedUnsentBillsAndKeepsSentOnes()
		{
			string unsent = NewBill(false), sent = NewBill(true);
			try
			{
				using (frmOBLListing f = Open())
				{
					Row(f, unsent).Cells["Select"].Value = true;
					Row(f, sent).Cells["Select"].Value = true;
					ScreenDriver.Reset("Yes");
					Click(f, "btnDelete");
					// The confirmation counts both ticked bills, sent or not. Only the unsent one
					// is deleted, and the sent one is named in the result.
					Assert.Equal("Do you want to delete this 2 Job(s)?", ScreenDriver.Messages[0]);
					Assert.Equal("Delete Successfully!\n(1 sent job cannot be deleted: " + sent + ")", ScreenDriver.Messages[1]);
					Assert.Null(Row(f, unsent));
					Assert.NotNull(Row(f, sent));
				}
			}
			finally
			{
				Remove(unsent, sent);
			}
		}

		[Fact]
		public void NewAndEditOpenTheBillScreenInTheirModes()
		{
			using (frmOBLListing f = Open())
			{
				Click(f, "btnNew");
				// using closes each bill screen, so Single finds exactly one frmOBL when Edit
				// opens the next.
				using (frmOBL bl = Application.OpenForms.OfType<frmOBL>().Single())
				{
					Assert.Equal("New", Get<Control>(bl, "lblMode").Text);
					Assert.Equal("", Get<Control>(bl, "txtJobNo").Text);
					Assert.Equal("OCEANIC SHIPPING AGENCY SDN BHD", Get<Control>(bl, "txtSAName").Text);
				}

				// Edit acts on the grid's active row, not on the Select ticks.
				Grid(f).ActiveRow = Row(f, "OBL00001");
				Click(f, "btnEdit");
				using (frmOBL bl = Application.OpenForms.OfType<frmOBL>().Single())
				{
					Assert.Equal("Edit", Get<Control>(bl, "lblMode").Text);
					Assert.Equal("OBL00001", Get<Control>(bl, "txtJobNo").Text);
					Assert.Equal("SGKL2401001", Get<Control>(bl, "txtOCBL").Text);
				}
				Assert.Empty(ScreenDriver.Messages);
			}
		}

		static string Partners(OBLSql sql, string job)
		{
			Assert.True(sql.OpenRelatedTables(" where Job_No='" + job + "' and Manifest = 'M'"), sql.GetErrorMsg);
			// Type=Code pairs are sorted and joined, so two jobs compare equal when they hold the
			// same partners in any row order; rows 2/TR0 and 1/TR1, for instance, give
			// 1=TR1,2=TR0.
			return string.Join(",", sql.dsUser.Tables["RELATEDTB1"].Rows.Cast<DataRow>().Select(r => r["Type"] + "=" + r["Code"]).OrderBy(p => p));
		}

		int Count(string table, string job)
		{
			// The job number goes in as a parameter; only the table name is joined into the text.
			SqlCommand cmd = new SqlCommand("select count(*) from " + table + " where Job_No=@Job_No", db.Connection);
			cmd.Parameters.AddWithValue("@Job_No", job);
			return (int)cmd.ExecuteScalar();
		}

		[Fact]
		public void DuplicateMakesANewJobThatIsListed()
		{
			string job = NewBill(false), copy = DbFixture.NewJob();
			OBLSql sql = db.NewSql();
			OBLXml.OceanBL bill = DbFixture.NewBill(job);
			// Child rows are added to the source job so the check after the copy finds something
			// in each table.
			bill.Item.ItemNo = 1;
			bill.Item.Cargo.CargoClass.Code = "A";
			bill.Item.DGS.IsDG = true;
			bill.Item.DGS.UNDG.Code = "1203";
			bill.Cont.ContainerNo = "ABCU7777777";
			bill.CarInfo.RunningNo = 1;
			bill.CarInfo.ChasisNo = "CH1";
			bill.CarInfo.YearManufacture = "2005";
			Assert.True(sql.UpdateITEM_DTLSMASTER("INSERT", bill) && sql.UpdateEQPMMASTER("INSERT", bill)
				&& sql.UpdateEQPMITEMMASTER("INSERT", bill) && sql.UpdateVEHICLEMASTER("INSERT", bill), sql.GetErrorMsg);
			try
			{
				using (frmOBLListing f = Open())
				{
					Grid(f).ActiveRow = Row(f, job);
					// The dialog handler is queued before the click; it gives the dialog the new
					// job number and confirms it.
					ScreenDriver.OnDialog<frmDuplicateOBL>(d =>
					{
						d.txtNewJobNo.Text = copy;
						d.btnOK.PerformClick();
					});
					Click(f, "btnDuplicate");
					Assert.NotNull(Row(f, copy));
					// The copy keeps the source bill's BL number; only the job number is new.
					Assert.Equal("BL" + job.Substring(1), Row(f, copy).Cells["Ocean_BL"].Value);
					// the whole bill is copied: partners under their types, item with its goods, container, link, vehicle
					Assert.Equal(Partners(sql, job), Partners(sql, copy));
					foreach (string table in new[] { "ITEM_DTLSMASTER", "MASTER_DGS", "EQPMMASTER", "EQPMITEMMASTER", "VEHICLE" })
						Assert.Equal(1, Count(table, copy));
				}
			}
			finally
			{
				Remove(job, copy);
			}
		}
	}
}
