/*
 * Drives the bill of lading form the way a user reaches it. Listing opens the listing screen, and
 * Open presses New, or Edit on a job's row, and returns the bill form just opened. The helpers set
 * fields, press buttons, choose lookup rows and switch tabs, pumping the message queue after each
 * step so the form's handlers run. Controls are reached through the form's fields by reflection,
 * not by searching the control tree. Scalar and Count query the database directly to check what
 * each tab saved, and every test undoes its changes in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ra.StandardUI;
using Xunit;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>The bill of lading screen (frmOBL) as the listing opens it, on db/example.sql's reference data.</summary>
	public class BillTests : IClassFixture<DbFixture>
	{
		/// <summary>
		/// Shared by the tests; its single Connection is used both to open the screens and for the
		/// direct queries below.
		/// </summary>
		readonly DbFixture db;

		public BillTests(DbFixture db)
		{
			this.db = db;
		}

		static T Get<T>(Form f, string name)
		{
			// Finds the control as a field of the form's own class. GetField returns null for an
			// unknown name, so the GetValue call throws instead of yielding a default.
			return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(f);
		}

		static string Text(Form f, string name)
		{
			return Get<Control>(f, name).Text;
		}

		static void Set(Form f, string name, string text)
		{
			Get<Control>(f, name).Text = text;
			ScreenDriver.Pump();
		}

		static void Click(Form f, string button)
		{
			Get<Button>(f, button).PerformClick();
			ScreenDriver.Pump();
		}

		/// <summary>Runs a handler the designer wires to an event that needs focus moves (Leave, Validating).</summary>
		static void Raise(Form f, string handler, EventArgs e)
		{
			// Invokes the handler with the form itself as sender, then pumps so anything the
			// handler queued also runs.
			f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, e });
			ScreenDriver.Pump();
		}

		/// <summary>Presses a lookup button and picks the row whose first column is code.</summary>
		static void Pick(Form f, string button, string code)
		{
			ScreenDriver.OnDialog<frmLookup>(lu =>
			{
				// First throws when no row's first cell equals code, so a missing reference row
				// fails at the pick. The comparison is code.Equals, so the cell must hold a
				// string.
				lu.dgvList.CurrentCell = lu.dgvList.Rows.Cast<DataGridViewRow>().First(r => code.Equals(r.Cells[0].Value)).Cells[0];
				lu.btnOK.PerformClick();
			});
			Click(f, button);
		}

		static void Tab(Form f, int index)
		{
			// Selecting a tab fires the form's tab-change handlers, which is where leaving a tab
			// saves it.
			Get<UltraTabControl>(f, "uTabMain").Tabs[index].Selected = true;
			ScreenDriver.Pump();
		}

		static void Combo(Form f, string name, string value)
		{
			// Sets Value rather than Text, so the combo's value-change handler runs; that handler
			// is what lays out the form.
			Get<UltraCombo>(f, name).Value = value;
			ScreenDriver.Pump();
		}

		frmOBLListing Listing()
		{
			// Reset before the listing is made, so its load starts with an empty log and no
			// answers queued.
			ScreenDriver.Reset();
			// An empty start argument makes Program.CreateForm return the listing.
			frmOBLListing l = (frmOBLListing)Program.CreateForm("", db.Connection);
			l.Show();
			ScreenDriver.Pump();
			return l;
		}

		static frmOBL Open(frmOBLListing l, string job)
		{
			if (job == null)
				Click(l, "btnNew");
			else
			{
				UltraGrid g = Get<UltraGrid>(l, "ugOBLList");
				g.ActiveRow = g.Rows.Cast<UltraGridRow>().First(r => r.Cells["Job_No"].Value.ToString() == job);
				Click(l, "btnEdit");
			}
			// The form that New or Edit just opened is taken as the last frmOBL in OpenForms.
			return Application.OpenForms.OfType<frmOBL>().Last();
		}

		object Scalar(string sql, params object[] values)
		{
			// Reopens the shared connection if it is closed when a query is needed.
			if (db.Connection.State != ConnectionState.Open) db.Connection.Open();
			using (SqlCommand cmd = new SqlCommand(sql, db.Connection))
			{
				// Values bind to @p0, @p1 and so on in argument order, and a null goes in as
				// DBNull, so a restore can write a NULL column back.
				for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
				return cmd.ExecuteScalar();
			}
		}

		int Count(string table, string job)
		{
			return Convert.ToInt32(Scalar("select count(*) from " + table + " where Job_No=@p0", job));
		}

		/// <summary>Removes the job and gives the ship call back what the job's save took from it.</summary>
		Action Keep(string job, string scn)
		{
			// The ship call's usage columns are read before the test runs, since saving a bill
			// against that SCN changes them. The returned action deletes the job and writes the
			// three saved values back.
			object used = Scalar("select USED from VAN_SCN where SCN_NO=@p0", scn), by = Scalar("select JobNo_Used from VAN_SCN where SCN_NO=@p0", scn),
				manifest = Scalar("select Manifest from VAN_SCN where SCN_NO=@p0", scn);
			return () =>
			{
				db.NewSql().UpdateMASTERJOBFILE_DELETE("DELETE", DbFixture.NewBill(job));
				Scalar("update VAN_SCN set USED=@p1, JobNo_Used=@p2, Manifest=@p3 where SCN_NO=@p0", scn, used, by, manifest);
			};
		}

		/// <summary>Job No, declaration type 23 and an Ocean BL: enough to leave the shipment tab.</summary>
		static void Header(frmOBL f, string job, string bl)
		{
			// Job No first, then declaration type 23, then the Ocean BL, in the order the form
			// lays them out.
			Set(f, "txtJobNo", job);
			Combo(f, "cmbDeclType", "23");
			Set(f, "txtOCBL", bl);
		}

		[Fact]
		public void NewBillIsSavedTabByTabAndEditedFromTheListing()
		{
			// The Ocean BL is BL plus the job number without its first character, so it is new on
			// every run.
			string job = DbFixture.NewJob(), bl = "BL" + job.Substring(1);
			DateTime eta = DateTime.Today.AddDays(3), ata = DateTime.Today.AddDays(4);
			// Keep is called before anything changes, so it records S00001's state as it was
			// before the test.
			Action restore = Keep(job, "S00001");
			try
			{
				using (frmOBLListing l = Listing())
				{
					frmOBL f = Open(l, null);
					Assert.Equal("New", Text(f, "lblMode"));
					Assert.Equal("AG0001", Text(f, "txtSACode"));
					Assert.Equal("AUTH12345", Text(f, "txtSAAgent"));

					// the declaration type lays out the fields; 23 and 22 default a Malaysian port
					Set(f, "txtJobNo", job);
					// Type 28 enables the second carrier and transport fields. Type 22 renames the
					// BL label and defaults the loading port to MYPKG. Type 23 restores the label,
					// disables those fields again and shows PORT KLANG as the discharge port.
					Combo(f, "cmbDeclType", "28");
					Assert.True(Get<Control>(f, "gb2ndCarrier").Enabled && Get<Control>(f, "txtTrans").Enabled);
					Combo(f, "cmbDeclType", "22");
					Assert.Equal("Booking Ref No.", Text(f, "lblOCBL"));
					Assert.Equal("MYPKG", Text(f, "txtLoad"));
					Combo(f, "cmbDeclType", "23");
					Assert.Equal("Ocean BL", Text(f, "lblOCBL"));
					Assert.False(Get<Control>(f, "gb2ndCarrier").Enabled || Get<Control>(f, "txtTrans").Enabled);
					Assert.Equal("PORT KLANG", Text(f, "lblDisch"));

					// Picking S00001 copies vessel, vessel name, voyage, customs station,
					// nationality and port agent from that ship call.
					Pick(f, "btnSCN", "S00001");
					Assert.Equal(new[] { "VSL01", "OCEAN STAR", "V001", "B10", "SG", "PSA01" },
						new[] { "txtVesselID", "lblVID", "txtVoyage", "cmbCS", "cmbNationality", "txtPSACode" }.Select(n => Text(f, n)));
					Pick(f, "btnLoad", "SGSIN");
					Pick(f, "btnOrigin", "SG");
					Combo(f, "cmbPort", "WP");
					Get<DateTimePicker>(f, "ETA").Value = eta;
					Get<DateTimePicker>(f, "ATA").Value = ata;
					Set(f, "txtHeaderCargoDesc", "LAPTOPS");

					// leaving the tab saves the partial job, once its Ocean BL is new
					Set(f, "txtOCBL", "SGKL2401001");
					// A BL that already exists is refused when the tab is left: the box is emptied
					// and no SHIPMENT row is written. The test goes back to tab 1 and keys a new
					// BL before leaving again.
					Tab(f, 2);
					Assert.Equal(new[] { "Ocean BL No already exist !" }, ScreenDriver.Messages);
					Assert.Equal("", Text(f, "txtOCBL"));
					Assert.Equal(0, Count("SHIPMENT", job));
					Tab(f, 1);
					Set(f, "txtOCBL", bl);
					Tab(f, 2);
					Assert.Equal(bl, Scalar("select Ocean_BL from SHIPMENT where Job_No=@p0", job));

					// traders by code, by lookup and by code; leaving the tab saves them with both agents
					Click(f, "btnTradingPartnerTab");
					Set(f, "txtLocal", "LC01");
					Pick(f, "btnOversea", "OS01");
					Set(f, "txtNotify", "NT01");
					Assert.Equal("KLANG TRADING SDN BHD", Text(f, "txtLocalName"));
					Assert.Equal("88 PUDONG AVENUE", Text(f, "txtOverseaAdd1"));
					Assert.Equal("NOTIFY LOGISTICS SDN BHD", Text(f, "txtNotifyName"));
					Tab(f, 3);
					// Five PARTNER rows: the three traders and the two agents.
					Assert.Equal(5, Count("PARTNER", job));

					// a blank mandatory field is listed; Yes keeps the screen open to key it in
					Set(f, "txtHeaderCargoDesc", "");
					Tab(f, 4);
					// Yes answers the question that lists the blank fields, so the form stays open
					// for the field to be keyed in.
					ScreenDriver.Reset("Yes");
					Click(f, "btnFinish");
					Assert.Contains("Cargo Description at Header", ScreenDriver.Messages.Single());
					Assert.False(f.IsDisposed);
					Set(f, "txtHeaderCargoDesc", "LAPTOPS");
					ScreenDriver.Reset();
					// With the description back and no answer queued, Finish saves, closes the
					// form and marks the job complete.
					Click(f, "btnFinish");
					Assert.Equal(new[] { "Update successfully !" }, ScreenDriver.Messages);
					Assert.True(f.IsDisposed);
					Assert.Equal(true, Scalar("select IsComplete from MASTER_JOB where Job_No=@p0", job));

					// back on the listing (Activated), the bill opens in Edit with every tab filled
					Raise(l, "frmOBLListing_Activated", EventArgs.Empty);
					f = Open(l, job);
					Assert.Equal("Edit", Text(f, "lblMode"));
					Assert.Equal("23", Get<UltraCombo>(f, "cmbDeclType").Value);
					Assert.Equal(new[] { "S00001", "VSL01", "V001", "SGSIN", "SINGAPORE", "MYPKG", "SG", "WP", bl, "LAPTOPS" },
						new[] { "txtSCN", "txtVesselID", "txtVoyage", "txtLoad", "lblLoad", "txtDisch", "cmbOrigin", "cmbPort", "txtOCBL", "txtHeaderCargoDesc" }.Select(n => Text(f, n)));
					// Only the date parts are compared, since the pickers may hold a time of day.
					Assert.Equal(eta, Get<DateTimePicker>(f, "ETA").Value.Date);
					Assert.Equal(ata, Get<DateTimePicker>(f, "ATA").Value.Date);
					Assert.Equal(new[] { "AG0001", "PSA01", "LC01", "COMPANY", "OS01", "NT01" },
						new[] { "txtSACode", "txtPSACode", "txtLocal", "cmbOrgType", "txtOversea", "txtNotify" }.Select(n => Text(f, n)));

					// a change saved comes back on reopening
					Pick(f, "btnLoad", "CNSHA");
					Set(f, "txtFreight_Charges", "PREPAID");
					// Save closes the form, so reopening the bill reads the changed loading port
					// and freight charges back from the database.
					Click(f, "btnSave");
					Assert.True(f.IsDisposed);
					f = Open(l, job);
					Assert.Equal("SHANGHAI", Text(f, "lblLoad"));
					Assert.Equal("PREPAID", Text(f, "txtFreight_Charges"));
					f.Dispose();

					// a sent bill is only viewed and closes without asking
					ScreenDriver.Reset();
					// OBL00003 comes from the example data and opens in View, with Save and Finish
					// disabled.
					f = Open(l, "OBL00003");
					Assert.Equal("View", Text(f, "lblMode"));
					Assert.False(Get<Button>(f, "btnSave").Enabled || Get<Button>(f, "btnFinish").Enabled);
					// Closing a viewed bill asks nothing, so with no answer queued the log stays
					// empty.
					f.Close();
					Assert.True(f.IsDisposed);
					Assert.Empty(ScreenDriver.Messages);
				}
			}
			finally
			{
				restore();
			}
		}

		[Fact]
		public void TraderMasterIsUpdatedFromTheBillAndCancellingRemovesThePartialJob()
		{
			// The trader code is Z plus a tail of the job number, so each run uses a code of its
			// own; the finally removes that trader and the job.
			string job = DbFixture.NewJob(), code = "Z" + job.Substring(9);
			try
			{
				using (frmOBLListing l = Listing())
				{
					frmOBL f = Open(l, null);
					Header(f, job, "BL" + job.Substring(1));
					// Leaving the shipment tab already creates the MASTER_JOB row that cancelling
					// later removes.
					Tab(f, 2);
					Assert.Equal(1, Count("MASTER_JOB", job));
					Click(f, "btnTradingPartnerTab");

					// "?" offers the master update, which needs a code and then adds the trader
					Set(f, "txtLocal", "?");
					Assert.True(Get<Control>(f, "gbUpdateLT").Visible);
					Click(f, "btnUpdateMasterLT");
					// Without a code the update is refused. Once name, address, organisation type
					// and code are filled, it saves the trader, hides the update box and puts the
					// code into the local trader field.
					Assert.Equal("Local Trader Code Empty. Please key in Local Trader Code.", ScreenDriver.Messages.Last());
					Set(f, "txtLocalName", "NEW LOCAL CO");
					Set(f, "txtLocalAdd1", "1 NEW ROAD");
					Combo(f, "cmbOrgType", "COM");
					Set(f, "txtLTCode", code);
					ScreenDriver.Reset();
					Click(f, "btnUpdateMasterLT");
					Assert.Equal(new[] { "Save Successful" }, ScreenDriver.Messages);
					// A local trader is stored with category 2, and an overseas one with category
					// 1, as the query below shows.
					Assert.Equal("2", Scalar("select CATEGORY from TRADER where TRADER=@p0", code));
					Assert.False(Get<Control>(f, "gbUpdateLT").Visible);
					Assert.Equal(code, Text(f, "txtLocal"));
					Assert.Equal("NEW LOCAL CO", Text(f, "txtLocalName"));

					// an existing code is updated after asking
					Set(f, "txtOversea", "?");
					Set(f, "txtOverseaName", "NEW OVERSEA CO");
					Set(f, "txtOTCode", code);
					// Yes answers the question about an existing code, so that record is
					// overwritten and the form shows the new name.
					ScreenDriver.Reset("Yes");
					Click(f, "btnUpdateMasterOT");
					Assert.Equal(new[] { "Trader Code already exist. Continue with update existing record?", "Save Successful" }, ScreenDriver.Messages);
					Assert.Equal("NEW OVERSEA CO", Scalar("select NAME from TRADER where TRADER=@p0 and CATEGORY='1'", code));
					Assert.Equal("NEW OVERSEA CO", Text(f, "txtOverseaName"));

					Set(f, "txtNotify", "?");
					ScreenDriver.Reset();
					Click(f, "btnUpdateMasterNP");
					Assert.Equal("Notify Party Trader Code Empty. Please key in Notify Party Trader Code.", ScreenDriver.Messages.Single());

					// closing asks; No keeps the bill, Yes removes the partial job
					ScreenDriver.Reset("No");
					f.Close();
					Assert.False(f.IsDisposed);
					ScreenDriver.Reset("Yes");
					f.Close();
					Assert.StartsWith("You are about to cancel.", ScreenDriver.Messages.Single());
					Assert.True(f.IsDisposed);
					// After Yes, the job has no rows left in any of the three tables, so the
					// partial job was removed in full.
					Assert.Equal(0, Count("MASTER_JOB", job) + Count("SHIPMENT", job) + Count("PARTNER", job));
				}
			}
			finally
			{
				Scalar("delete from TRADER where TRADER=@p0", code);
				db.NewSql().UpdateMASTERJOBFILE_DELETE("DELETE", DbFixture.NewBill(job));
			}
		}

		[Fact]
		public void LookupsAndTypedCodesFillTheFieldsAndRefreshReloadsTheShipCalls()
		{
			// scn and call are built from the job number, so each run adds a ship call that no
			// earlier run left behind; the finally deletes them.
			string job = DbFixture.NewJob(), scn = "S9" + job.Substring(10), call = "X" + job.Substring(1);
			try
			{
				using (frmOBLListing l = Listing())
				using (frmOBL f = Open(l, null))
				{
					// Each pick fills a code and its description. The vessel pick also sets both
					// flag and nationality to LR.
					Pick(f, "btnDisch", "MYPEN");
					Pick(f, "btnDest", "NLRTM");
					Pick(f, "btnCustStation", "P10");
					Pick(f, "btnVesselID", "VSL03");
					Pick(f, "btnOrigin", "JP");
					Assert.Equal(new[] { "MYPEN", "PENANG", "NLRTM", "ROTTERDAM", "P10", "PULAU PINANG", "HARBOUR SPIRIT", "LR", "LR", "JP" },
						new[] { "txtDisch", "lblDisch", "txtDest", "lblDest", "cmbCS", "lblCustomsStation", "lblVID", "cmbShipFlag", "cmbNationality", "cmbOrigin" }.Select(n => Text(f, n)));

					// typed codes fill their descriptions, or warn
					Set(f, "txtVesselID", "NOSHIP");
					// The Validating handler is raised directly, because setting the text does not
					// move focus.
					Raise(f, "txtVesselID_Validating", new CancelEventArgs());
					Assert.Equal("Invalid vessel id", ScreenDriver.Messages.Single());
					Assert.Equal("", Text(f, "txtVesselID"));
					Set(f, "txtVesselID", "VSL02");
					Raise(f, "txtVesselID_Validating", new CancelEventArgs());
					Assert.Equal("SEA PEARL", Text(f, "lblVID"));
					Set(f, "txtLoad", "CNSHA");
					Raise(f, "txtLoad_Validating", new CancelEventArgs());
					Assert.Equal("SHANGHAI", Text(f, "lblLoad"));
					// A known SCN typed in fills vessel, voyage and station with no further event.
					// An unknown one is refused only when the Leave handler runs.
					Set(f, "txtSCN", "S00003");
					Assert.Equal(new[] { "VSL03", "0315W", "P10" }, new[] { "txtVesselID", "txtVoyage", "cmbCS" }.Select(n => Text(f, n)));
					Set(f, "txtSCN", scn);
					Raise(f, "txtSCN_Leave", EventArgs.Empty);
					Assert.Equal("SCN No. does not exist !", ScreenDriver.Messages.Last());

					// a ship call added meanwhile is listed after Refresh
					Scalar("insert into VAN_SCN (SYSTEM_ID, JOB_NO, SCN_NO, USED, VesselID, VesselName, Voyage_No) values ('EME', @p0, @p1, 0, 'VSL02', 'SEA PEARL', @p2)", call, scn, "V77");
					Scalar("insert into VAN_SHIPMENT (Job_No, Voyage_No, Customs_Station, Customs_StationDesc) values (@p0, @p1, 'B11', 'WESTPORT')", call, "V77");
					int listed = -1;
					// The lookup handler counts the new SCN's rows and cancels. A count of 0 shows
					// that the list does not reload each time the lookup opens.
					ScreenDriver.OnDialog<frmLookup>(lu => { listed = lu.dgvList.Rows.Cast<DataGridViewRow>().Count(r => scn.Equals(r.Cells[0].Value)); lu.btnCancel.PerformClick(); });
					Click(f, "btnSCN");
					Assert.Equal(0, listed);
					// After Refresh the same SCN can be picked, and it copies vessel VSL02, voyage
					// V77 and station B11 from the inserted rows.
					Click(f, "btnRefreshSCN");
					Pick(f, "btnSCN", scn);
					Assert.Equal(new[] { scn, "VSL02", "V77", "B11" }, new[] { "txtSCN", "txtVesselID", "txtVoyage", "cmbCS" }.Select(n => Text(f, n)));

					// trader lookups on the trading-partner tab
					Header(f, job, "BL" + job.Substring(1));
					Tab(f, 2);
					Pick(f, "btnPSA", "PSA01");
					Click(f, "btnTradingPartnerTab");
					Pick(f, "btnLocal", "LC01");
					Pick(f, "btnOversea", "OS01");
					Pick(f, "btnNotify", "NT01");
					Assert.False(Get<Control>(f, "btnSA").Visible); // the shipping agent is the company profile's
					Assert.Equal(new[] { "KLANG PORT AGENT", "LOT 12 JALAN PELABUHAN", "123456-A", "COMPANY", "SHANGHAI", "234567-B" },
						new[] { "txtPSAName", "txtLocalAdd1", "txtlocalROC", "cmbOrgType", "txtOverseaAdd2", "txtNotifyROC" }.Select(n => Text(f, n)));
				}
			}
			finally
			{
				Scalar("delete from VAN_SHIPMENT where Job_No=@p0", call);
				Scalar("delete from VAN_SCN where JOB_NO=@p0", call);
				db.NewSql().UpdateMASTERJOBFILE_DELETE("DELETE", DbFixture.NewBill(job));
			}
		}
	}
}
