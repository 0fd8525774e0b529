/*
 * Drives the SCN maintenance screen the way a user would, against real database rows each test
 * creates and removes. The constructor inserts reference rows and two SCN jobs, saves the SCN job
 * counter, then opens the form. Dispose puts the counter back and deletes those rows. Helpers read
 * the form's private controls by field name, click buttons, click or key to grid rows, and answer
 * lookup dialogs; `ScreenDriver.Pump` runs after each action so its handlers and dialogs finish
 * before the asserts. `ScreenDriver.Messages` collects the message boxes the screen shows.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.StandardUI;
using Xunit;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>The SCN maintenance screen (frmMaintainSCN2) as the start opens it, on rows the tests make.</summary>
	public class MaintainScnTests : IClassFixture<DbFixture>, IDisposable
	{
		/// <summary>
		/// Codes for the reference rows the tests insert and delete; `Cty` serves as both
		/// nationality and ship flag, which is why several asserts expect it twice.
		/// </summary>
		const string Vsl = "QZVSL01", Opr = "QZOPR", Stn = "QZ1", Cty = "QZ", Port = "QZTST";
		readonly DbFixture db;
		/// <summary>
		/// Two jobs, so the keyboard test can move from one record to another.
		/// </summary>
		readonly string job = DbFixture.NewJob(), job2 = DbFixture.NewJob();
		/// <summary>
		/// Each SCN number uses its own two-letter prefix, so `Clean` can delete all three by
		/// `SCN_NO`, including the one the New test saves.
		/// </summary>
		readonly string scn, newScn, scn2;
		/// <summary>
		/// Counter value read before the form opens; the New test expects it in the saved job
		/// number, and `Dispose` writes it back.
		/// </summary>
		readonly int running;
		readonly Form form;

		public MaintainScnTests(DbFixture db)
		{
			this.db = db;
			scn = "QZ" + job.Substring(10);
			newScn = "QN" + job.Substring(10);
			scn2 = "QY" + job2.Substring(10);
			// Removes rows left over from a run that stopped before `Dispose`, so the inserts
			// start with no rows using these codes.
			Clean();
			Exec("INSERT INTO VESSEL (VSL_ID, VSL_DESC, VSL_NAT, VSL_FLAG, VSL_GRT, VSL_GRT_CODE, VSL_NRT, VSL_NRT_CODE) VALUES (@p0, 'QZ STAR', @p1, @p1, 12345.5, 'GT', 6789, 'NT')", Vsl, Cty);
			Exec("INSERT INTO PORTOPR (Code, Desc1) VALUES (@p0, 'QZ OPERATOR')", Opr);
			Exec("INSERT INTO CUSTSTATION (Code, Description) VALUES (@p0, 'QZ STATION')", Stn);
			Exec("INSERT INTO COUNTRY (Code, Description) VALUES (@p0, 'QZLAND')", Cty);
			Exec("INSERT INTO PORT (Code, Description, Country) VALUES (@p0, 'QZ PORT', @p1)", Port, Cty);
			Exec("INSERT INTO VAN_SCN (SYSTEM_ID, JOB_NO, SCN_NO, VesselID, VesselName, Voyage_No, Port_Operator, Port_OperatorDesc) VALUES ('EME', @p0, @p1, @p2, 'QZ STAR', 'V1', @p3, 'QZ OPERATOR')", job, scn, Vsl, Opr);
			Exec("INSERT INTO VAN_SCN (SYSTEM_ID, JOB_NO, SCN_NO, VesselID, VesselName, Voyage_No, Port_Operator, Port_OperatorDesc) VALUES ('EME', @p0, @p1, @p2, 'QZ STAR', 'V7', @p3, 'QZ OPERATOR')", job2, scn2, Vsl, Opr);
			// Only the first job gets an SCN row; the keyboard edit test checks what the save
			// writes for `job2`, which starts without one.
			Exec("INSERT INTO SCN (JOB_NO, SCN_NO, Station, ETA, Nationality, ShipFlag, Load_Port, Discharge_Port, Dest_Port, Transhipment_Port) VALUES (@p0, @p1, @p2, '2025-03-04', @p3, @p3, @p4, @p4, @p4, '')", job, scn, Stn, Cty, Port);
			running = Convert.ToInt32(Scalar("SELECT SCN_JobNo FROM RunningNo"));
			// Reset before the form is created, so `Messages` holds only what this form shows.
			ScreenDriver.Reset();
			form = Program.CreateForm("maintainscn", db.Connection);
			form.Show();
			ScreenDriver.Pump();
		}

		public void Dispose()
		{
			// The form is disposed first, before the counter is restored and the rows deleted.
			form.Dispose();
			Exec("UPDATE RunningNo SET SCN_JobNo = @p0", running);
			Clean();
		}

		void Clean()
		{
			// `newScn` is listed because the New test's row is found only by its SCN number; its
			// job number comes from the counter.
			Exec("DELETE FROM VAN_SCN WHERE SCN_NO IN (@p0, @p1, @p2)", scn, newScn, scn2);
			Exec("DELETE FROM SCN WHERE SCN_NO IN (@p0, @p1, @p2)", scn, newScn, scn2);
			Exec("DELETE FROM VESSEL WHERE VSL_ID = @p0", Vsl);
			Exec("DELETE FROM PORTOPR WHERE Code = @p0", Opr);
			Exec("DELETE FROM CUSTSTATION WHERE Code = @p0", Stn);
			Exec("DELETE FROM COUNTRY WHERE Code = @p0", Cty);
			Exec("DELETE FROM PORT WHERE Code = @p0", Port);
		}

		SqlCommand Command(string sql, object[] values)
		{
			if (db.Connection.State != System.Data.ConnectionState.Open) db.Connection.Open();
			SqlCommand cmd = new SqlCommand(sql, db.Connection);
			for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
			return cmd;
		}

		void Exec(string sql, params object[] values)
		{
			using (SqlCommand cmd = Command(sql, values)) cmd.ExecuteNonQuery();
		}

		object Scalar(string sql, params object[] values)
		{
			using (SqlCommand cmd = Command(sql, values)) return cmd.ExecuteScalar();
		}

		T C<T>(string name)
		{
			// Reads a private instance field of the form by reflection, so `name` must match the
			// form's field name exactly and `T` must fit its type.
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		string Text(string name)
		{
			return C<Control>(name).Text;
		}

		void Click(string button)
		{
			// `PerformClick` raises the button's click; the following pump lets any handlers and
			// dialogs finish.
			C<Button>(button).PerformClick();
			ScreenDriver.Pump();
		}

		/// <summary>The user clicks the grid row of the job (mouse down on it, then the click).</summary>
		void ClickRow(string jobNo)
		{
			UltraGrid grid = C<UltraGrid>("ugOBLList");
			// The grid's first child control is cast to a `DataGridView` and handles the mouse;
			// its row index is found by matching `JOB_NO`.
			DataGridView view = (DataGridView)grid.Controls[0];
			int index = grid.Rows.Cast<UltraGridRow>().ToList().FindIndex(r => jobNo.Equals(r.Cells["JOB_NO"].Value));
			// Scrolls the row into view so its display rectangle is not empty, then aims 2 pixels
			// inside the first cell's top-left corner.
			view.FirstDisplayedScrollingRowIndex = index;
			System.Drawing.Rectangle cell = view.GetCellDisplayRectangle(0, index, false);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
			// Mouse down and click are raised through the protected `Control` methods, in the
			// order a real click delivers them.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { e });
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
			ScreenDriver.Pump();
		}

		/// <summary>Opens a lookup with its button and picks the row whose first column is the code.</summary>
		void Pick(string button, string code)
		{
			// The handler is registered before the click because the lookup opens during it; it
			// makes the row whose first cell equals `code` current, then presses OK.
			ScreenDriver.OnDialog<frmLookup>(f =>
			{
				foreach (DataGridViewRow r in f.dgvList.Rows)
					if (code.Equals(r.Cells[0].Value)) f.dgvList.CurrentCell = r.Cells[0];
				f.btnOK.PerformClick();
			});
			Click(button);
		}

		[Fact]
		public void OpensWithTheScnRecordsAndReferenceLists()
		{
			// No messages after load means the screen opened without showing an error.
			Assert.Empty(ScreenDriver.Messages);
			Assert.Equal("SCN Maintenance", form.Text);
			Assert.Equal("SCN Maintenance", Text("lblHeader"));
			Assert.Contains(C<UltraGrid>("ugOBLList").Rows.Cast<UltraGridRow>(), r => job.Equals(r.Cells["JOB_NO"].Value) && scn.Equals(r.Cells["SCN_NO"].Value));
			var dsRef = ((frmMaintainSCN2)form).dsRef;
			Assert.Single(dsRef.Tables["ALLVESSELID"].Select("VSL_ID='" + Vsl + "'"));
			Assert.Single(dsRef.Tables["PORTOPR"].Select("Code='" + Opr + "'"));
			Assert.Single(dsRef.Tables["PORT"].Select("Code='" + Port + "'"));
			Assert.Single(dsRef.Tables["CUSTSTATION"].Select("Code='" + Stn + "'"));
			Assert.Single(dsRef.Tables["COUNTRY"].Select("Code='" + Cty + "'"));
			// `Select(Text)` maps each button name to its caption, in order.
			Assert.Equal(new[] { "New", "Edit", "Delete", "Save", "Cancel", "Exit" }, new[] { "btnNew", "btnEdit", "btnDelete", "btnSave", "btnCancel", "btnExit" }.Select(Text));
			Assert.False(C<Button>("btnSave").Enabled);
		}

		[Fact]
		public void ClickingARecordFillsTheEditorsAndTheVesselDetails()
		{
			ClickRow(job);
			Assert.Equal(new[] { scn, Vsl, "V1", Opr, "QZ STAR", "QZ OPERATOR" },
				new[] { "txtSCNNo", "txtVesselID", "txtVoyNo", "cmbPort", "lblVesselID", "lblPortOperator" }.Select(Text));
			// Nationality, flag, GRT and NRT come from the `VESSEL` row, and their labels from the
			// `COUNTRY` and `VESSEL` rows.
			Assert.Equal(new[] { Cty, "QZLAND", Cty, "QZLAND", "12345.5", "GT", "6789", "NT" },
				new[] { "cmbNationality", "lblNat", "cmbShipFlag", "lblShip", "uGRTTone", "lblGRTTone", "uNRTTone", "lblNRTTone" }.Select(Text));
			Assert.Equal(new[] { Stn, Port, Port, Port, "" }, new[] { "cmbCustStation", "txtLoad", "txtDisch", "txtDest", "txtTrans" }.Select(Text));
			Assert.Equal(new DateTime(2025, 3, 4), C<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>("ETA").Value);
			Assert.Empty(ScreenDriver.Messages);
		}

		[Fact]
		public void NewSavesWithTheNextScnJobNumberAndRefusesAnEmptyScnNo()
		{
			Click("btnNew");
			Click("btnSave");
			// The save with an empty SCN number is refused with both messages, and the counter
			// stays the same, so no job number is used up.
			Assert.Equal(new[] { "SCN No. is not allowed to be emptied !", "Error updating the record!" }, ScreenDriver.Messages);
			Assert.Equal(running, Convert.ToInt32(Scalar("SELECT SCN_JobNo FROM RunningNo")));

			ScreenDriver.Reset();
			C<Control>("txtSCNNo").Text = newScn;
			C<Control>("txtVoyNo").Text = "V9";
			Pick("btnVesselID", Vsl);
			Pick("btnPortOperator", Opr);
			Click("btnSave");
			Assert.Equal(new[] { "Record has been updated successfully!" }, ScreenDriver.Messages);
			// Expected job number is "S", then today's date as yyMMdd, then the counter padded to
			// three digits; for example, counter 7 gives "S" plus the date plus "007".
			Assert.Equal("S" + DateTime.Today.ToString("yyMMdd") + running.ToString("000"), Scalar("SELECT JOB_NO FROM VAN_SCN WHERE SCN_NO = @p0 AND VesselID = @p1 AND Voyage_No = 'V9' AND Port_Operator = @p2", newScn, Vsl, Opr));
			// A successful New save advances the counter by one.
			Assert.Equal(running + 1, Convert.ToInt32(Scalar("SELECT SCN_JobNo FROM RunningNo")));
		}

		/// <summary>The user moves the active row with the keyboard (an arrow key moves the grid's current cell).</summary>
		void KeyToRow(string jobNo)
		{
			UltraGrid grid = C<UltraGrid>("ugOBLList");
			DataGridView view = (DataGridView)grid.Controls[0];
			view.Focus();
			// Sets the current cell directly after focusing the view, so only the active row
			// moves; no mouse events are raised.
			view.CurrentCell = view.Rows[grid.Rows.Cast<UltraGridRow>().ToList().FindIndex(r => jobNo.Equals(r.Cells["JOB_NO"].Value))].Cells[0];
			ScreenDriver.Pump();
		}

		[Fact]
		public void EditSavesTheChosenRecordAndCancelDropsTheChange()
		{
			Click("btnEdit");
			Assert.Equal(new[] { "No Record Selected!" }, ScreenDriver.Messages);
			Assert.False(C<Button>("btnSave").Enabled);

			ScreenDriver.Reset();
			ClickRow(job);
			Click("btnEdit");
			C<Control>("txtVoyNo").Text = "V2";
			Click("btnCancel");
			// Cancel clears the editors, and the database still holds V1.
			Assert.Equal("", Text("txtVoyNo"));
			Assert.Equal("V1", Scalar("SELECT Voyage_No FROM VAN_SCN WHERE JOB_NO = @p0", job));

			ClickRow(job);
			Click("btnEdit");
			C<Control>("txtVoyNo").Text = "V3";
			// The transhipment port was inserted empty, so after this pick the SCN row expects
			// `Port` four times.
			Pick("btnTrans", Port);
			Click("btnSave");
			Assert.Equal(new[] { "Record has been updated successfully!" }, ScreenDriver.Messages);
			Assert.Equal("V3", Scalar("SELECT Voyage_No FROM VAN_SCN WHERE JOB_NO = @p0", job));
			Assert.Equal(string.Join("/", scn, Stn, "2025-03-04", Cty, Cty, Port, Port, Port, Port),
				Scalar("SELECT CONCAT_WS('/', SCN_NO, Station, DATE(ETA), Nationality, ShipFlag, Load_Port, Discharge_Port, Dest_Port, Transhipment_Port) FROM SCN WHERE JOB_NO = @p0", job));
			// Edit again right after the save, which cleared the editors: the record is shown and kept
			Click("btnEdit");
			Assert.Equal("V3", Text("txtVoyNo"));
			Click("btnSave");
			Assert.Equal(scn + "/V3", Scalar("SELECT CONCAT_WS('/', SCN_NO, Voyage_No) FROM VAN_SCN WHERE JOB_NO = @p0", job));

			// the record the keyboard moved to is the one edited, with its own details
			ScreenDriver.Reset();
			ClickRow(job);
			// The click lands on `job` first, so the edit proves the keyboard move to `job2`
			// changed the chosen record.
			KeyToRow(job2);
			Click("btnEdit");
			Click("btnSave");
			Assert.Equal(new[] { "Record has been updated successfully!" }, ScreenDriver.Messages);
			Assert.Equal(scn2 + "/V7", Scalar("SELECT CONCAT_WS('/', SCN_NO, Voyage_No) FROM VAN_SCN WHERE JOB_NO = @p0", job2));
			Assert.Equal(scn + "/V3", Scalar("SELECT CONCAT_WS('/', SCN_NO, Voyage_No) FROM VAN_SCN WHERE JOB_NO = @p0", job));
			// The `job2` SCN row takes nationality and flag from its vessel, with an empty station
			// and load port, so the editors were loaded from `job2` and not from `job`.
			Assert.Equal(string.Join("/", scn2, Cty, Cty, "", ""), Scalar("SELECT CONCAT_WS('/', SCN_NO, Nationality, ShipFlag, Station, Load_Port) FROM SCN WHERE JOB_NO = @p0", job2));
		}

		[Fact]
		public void DeleteAsksRemovesTheChosenRecordAndSaysSo()
		{
			Click("btnDelete");
			Assert.Equal(new[] { "No Record Selected!" }, ScreenDriver.Messages);

			// The delete confirmation gets the Yes answer passed here.
			ScreenDriver.Reset("Yes");
			ClickRow(job);
			Click("btnDelete");
			Assert.Equal(new[] { "Do you want to delete this record?", "Record has been deleted successfully!" }, ScreenDriver.Messages);
			Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM VAN_SCN WHERE JOB_NO = @p0", job)));
			// The deleted job is also gone from the grid, not only from the table.
			Assert.DoesNotContain(C<UltraGrid>("ugOBLList").Rows.Cast<UltraGridRow>(), r => job.Equals(r.Cells["JOB_NO"].Value));
		}

		[Fact]
		public void LookupsFillTheirFieldsAndAnUnknownVesselIsRefused()
		{
			Click("btnNew");
			Pick("btnVesselID", Vsl);
			Pick("btnPortOperator", Opr);
			Pick("btnLookStation", Stn);
			Pick("btnNat", Cty);
			Pick("btnShip", Cty);
			Pick("btnLoad", Port);
			Pick("btnDest", Port);
			Pick("btnDisch", Port);
			Pick("btnTrans", Port);
			Assert.Equal(new[] { Vsl, "QZ STAR", "12345.5", Opr, "QZ OPERATOR", Stn, "QZ STATION", Cty, "QZLAND", Cty, "QZLAND" },
				new[] { "txtVesselID", "lblVesselID", "uGRTTone", "cmbPort", "lblPortOperator", "cmbCustStation", "lblCustStation", "cmbNationality", "lblNat", "cmbShipFlag", "lblShip" }.Select(Text));
			Assert.Equal(new[] { Port, "QZ PORT", Port, "QZ PORT", Port, "QZ PORT", Port, "QZ PORT" },
				new[] { "txtLoad", "lblLoad", "txtDest", "lblDest", "txtDisch", "lblDisch", "txtTrans", "lblTrans" }.Select(Text));
			Assert.Empty(ScreenDriver.Messages);

			// Moving focus away from the vessel box checks the typed code; an unknown code shows
			// "Invalid Vessel ID" and clears the box.
			C<Control>("txtVesselID").Focus();
			C<Control>("txtVesselID").Text = "QZNONE";
			C<Control>("txtVoyNo").Focus();
			ScreenDriver.Pump();
			Assert.Equal(new[] { "Invalid Vessel ID" }, ScreenDriver.Messages);
			Assert.Equal("", Text("txtVesselID"));
		}
	}
}
