/*
 * Drives the Assign SCN screen against a real database and holds the helpers that the Assign Port
 * tests import statically. Bill builds a bill, and With saves the given bills, shows the form,
 * runs the test and in a finally closes the form and deletes them, so each test puts the tables
 * back as it found them. Get, Jobs, Tick, Pick and Type reach controls by name and act as the user
 * would. Each calls ScreenDriver.Pump so queued window messages and handlers run, and
 * ScreenDriver.Messages records every message box. Scalar reads one value for a job, so a test can
 * check what Save wrote.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.StandardUI;
using SolvoRio.raStandardLib.PIPs;
using Xunit;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>The Assign SCN screen as the start opens it ("assignscn"), on bills made here and removed after.</summary>
	public class AssignScnTests : IClassFixture<DbFixture>
	{
		/// <summary>
		/// Shared by all tests in the class: its Connection opens each form, and NewSql gives each
		/// test an OBLSql of its own.
		/// </summary>
		readonly DbFixture db;

		public AssignScnTests(DbFixture db)
		{
			this.db = db;
		}

		/// <summary>A bill whose mandatory entries are all filled; the test then blanks what it needs.</summary>
		internal static OBLXml.OceanBL Bill(string job)
		{
			// All six trading partners get the same filler values, so none of them can be the
			// field that leaves a bill incomplete; a test blanks exactly what it wants missing.
			OBLXml.OceanBL b = DbFixture.NewBill(job);
			b.HeaderCargoDesc = "USED CARS";
			b.ShipmentInfo.BySea.SCNInfo.VesselInfo.Nationality.Code = "SG";
			b.ShipmentInfo.BySea.SCNInfo.VesselInfo.ShipFlag.Code = "SG";
			foreach (TradingPartner p in new[] { b.LocalTradingPartner, b.OverseaTradingPartner, b.NotifyParty, b.SA, b.PSA, b.FreightForwarder })
			{
				p.BusinessDtl.MaillingAddr.Address2 = "TOWN";
				p.BusinessDtl.MaillingAddr.Address3 = "STATE";
				p.BusinessDtl.ROCNo = "ROC1";
				p.BusinessDtl.OrganizationType.Code = "LLC";
				p.BusinessDtl.AuthorisedCode = "AUTH1";
			}
			return b;
		}

		/// <summary>Saves the bills, runs the test on the shown screen, then removes the bills.</summary>
		internal static void With(Form form, OBLSql sql, Action<Form, OBLSql> test, params OBLXml.OceanBL[] bills)
		{
			foreach (OBLXml.OceanBL b in bills)
				Assert.True(sql.UpdateMASTERJOBFILE("INSERT", b, "1", "2"), sql.GetErrorMsg);
			try
			{
				// Reset before Show, so the log is empty and messages raised while the form loads
				// count toward this test.
				ScreenDriver.Reset();
				// Show followed by Pump lets the form's load handlers fill the grid and reference
				// tables before the test reads them.
				form.Show();
				ScreenDriver.Pump();
				test(form, sql);
			}
			finally
			{
				// Runs even when an assertion failed: the form is disposed first, and then every
				// bill passed in is deleted.
				form.Dispose();
				foreach (OBLXml.OceanBL b in bills)
					sql.UpdateMASTERJOBFILE_DELETE("DELETE", b);
			}
		}

		/// <summary>The screen as with the setting API=MOL, which it reads when it is made.</summary>
		static Form Mol(Form form)
		{
			// The private field is written by reflection on the form that was just created. Mol
			// must therefore wrap the form before With shows it, as the tests do.
			typeof(frmAssignSCN).GetField("sAPI", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "MOL");
			return form;
		}

		internal static T Get<T>(Form form, string name) where T : Control
		{
			// Searches nested containers as well. With no match, the [0] index throws; with
			// several matches, the first one found is taken.
			return (T)form.Controls.Find(name, true)[0];
		}

		internal static string[] Jobs(Form form)
		{
			// The Job_No cell of every grid row, as text and in grid order.
			return Get<UltraGrid>(form, "ugOBLList").Rows.Cast<UltraGridRow>().Select(r => r.Cells["Job_No"].Value.ToString()).ToArray();
		}

		internal static void Tick(Form form, params string[] jobs)
		{
			// Sets every row's tick box: true for the listed jobs and false for all others, so
			// ticks left from an earlier step are cleared.
			foreach (UltraGridRow r in Get<UltraGrid>(form, "ugOBLList").Rows)
				r.Cells["chkbox"].Value = jobs.Contains(r.Cells["Job_No"].Value.ToString());
		}

		/// <summary>Clicks the lookup button and picks the row whose first column is code.</summary>
		internal static void Pick(Form form, string button, string code)
		{
			// The handler is registered before the click because the lookup opens modally inside
			// PerformClick. It makes the last matching row current, leaves the current row alone
			// when nothing matches, then confirms.
			ScreenDriver.OnDialog<frmLookup>(dlg =>
			{
				foreach (DataGridViewRow r in dlg.dgvList.Rows)
					if (Convert.ToString(r.Cells[0].Value) == code)
						dlg.dgvList.CurrentCell = r.Cells[0];
				dlg.btnOK.PerformClick();
			});
			Get<Button>(form, button).PerformClick();
			ScreenDriver.Pump();
		}

		/// <summary>Types into a box and leaves it for the next control, as the user tabs on.</summary>
		internal static void Type(Form form, string box, string text, string next)
		{
			// Focus goes to the box first, so that moving it away later fires the box's leave and
			// validation handlers, where the screens check typed codes.
			Get<Control>(form, box).Focus();
			Get<Control>(form, box).Text = text;
			ScreenDriver.Pump();
			// Moving focus to next is what triggers the check. Pump lets it run, and any message
			// box it raises is recorded.
			Get<Control>(form, next).Focus();
			ScreenDriver.Pump();
		}

		[Fact]
		public void ListsBillsMissingAnScnAndFindNarrowsThem()
		{
			// a and b have no SCN, so they should be listed, while done keeps the fixture's SCN
			// and should not. b also gets its own vessel and voyage so the filters can single it
			// out.
			OBLXml.OceanBL a = Bill(DbFixture.NewJob()), b = Bill(DbFixture.NewJob()), done = Bill(DbFixture.NewJob());
			a.ShipmentInfo.BySea.SCNInfo.SCNNo = "";
			b.ShipmentInfo.BySea.SCNInfo.SCNNo = "";
			b.ShipmentInfo.BySea.SCNInfo.VesselInfo.VesselID.Code = "VSL02";
			b.ShipmentInfo.BySea.SCNInfo.VoyageNo = "V002";
			With(Program.CreateForm("assignscn", db.Connection), db.NewSql(), (form, sql) =>
			{
				Assert.Equal("Assign SCN", form.Text);
				Assert.Contains(a.JobNo, Jobs(form));
				Assert.Contains(b.JobNo, Jobs(form));
				Assert.DoesNotContain(done.JobNo, Jobs(form));
				// On opening, the customs station combo shows B10 and its label holds a
				// description.
				Assert.Equal("B10", Get<UltraCombo>(form, "cmbCustomStation").Text);
				Assert.NotEqual("", Get<Label>(form, "lblCustomStation").Text);
				frmAssignSCN scn = (frmAssignSCN)form;
				Assert.True(scn.sql.dsUser.Tables["SCNLIST"].Rows.Count > 0);
				foreach (string t in new[] { "ALLVESSELID", "PORTOPR", "CUSTSTATION", "PORT" })
					Assert.True(scn.dsRef.Tables[t].Rows.Count > 0, t);
				// Under the default API setting the destination box is hidden.
				Assert.False(Get<Control>(form, "txtDest").Visible);

				// a bill whose SCN is NULL misses one too, when the screen opens and on Find
				foreach (OBLXml.OceanBL x in new[] { a, b })
					Scalar(sql, "update SHIPMENT set SCN_No = NULL where Job_No=@job", x.JobNo);
				// A second screen is opened after the update, so its opening query sees the NULL
				// SCNs; the using disposes it, while form stays open for the rest of the test.
				using (Form again = Program.CreateForm("assignscn", db.Connection))
				{
					again.Show();
					ScreenDriver.Pump();
					Assert.Contains(a.JobNo, Jobs(again));
				}

				// An unknown vessel code is refused with a message and cleared, and the pick after
				// it sets a known one.
				Type(form, "txtVesselIDFilter", "NOSUCH", "txtVoyNoFilter");
				Assert.Equal(new[] { "Invalid Vessel ID" }, ScreenDriver.Messages);
				Assert.Equal("", Get<Control>(form, "txtVesselIDFilter").Text);
				Pick(form, "btnVesselIDFilter", "VSL02");
				Assert.Equal("VSL02", Get<Control>(form, "txtVesselIDFilter").Text);
				// Vessel VSL02 with voyage V002 matches only b, so Find drops a.
				Get<Control>(form, "txtVoyNoFilter").Text = "V002";
				Get<Button>(form, "btnFind").PerformClick();
				Assert.Contains(b.JobNo, Jobs(form));
				Assert.DoesNotContain(a.JobNo, Jobs(form));
				// With both filters cleared, Find lists a again, which now has a NULL SCN, so Find
				// covers that case as well.
				Get<Control>(form, "txtVesselIDFilter").Text = Get<Control>(form, "txtVoyNoFilter").Text = "";
				Get<Button>(form, "btnFind").PerformClick();
				Assert.Contains(a.JobNo, Jobs(form));
			}, a, b, done);
		}

		[Fact]
		public void LookupsFillTheirFieldsAndUnknownCodesAreRefused()
		{
			// Mol is applied to the new form before With shows it.
			With(Mol(Program.CreateForm("assignscn", db.Connection)), db.NewSql(), (form, sql) =>
			{
				// Picking S00002 fills voyage, vessel, vessel name, port operator and its label
				// from that ship call, plus the vessel's nationality MY.
				Pick(form, "btnSCN", "S00002");
				Assert.Equal(new[] { "S00002", "V002", "VSL02", "SEA PEARL", "NP", "NORTHPORT" },
					new[] { "txtSCNNo", "txtVoyNo", "txtVesselID", "lblVesselID", "cmbPort", "lblPortOperator" }.Select(n => Get<Control>(form, n).Text));
				Assert.Equal("MY", Get<Control>(form, "txtNationality").Text);
				Pick(form, "btnVesselID", "VSL01");
				Pick(form, "btnPortOperator", "WP");
				Pick(form, "btnCustomStation", "B11");
				Pick(form, "btnDest", "MYPEN");
				Assert.Equal(new[] { "VSL01", "OCEAN STAR", "SG", "WP", "WESTPORTS", "B11", "WESTPORT", "MYPEN", "PENANG" },
					new[] { "txtVesselID", "lblVesselID", "txtShipFlag", "cmbPort", "lblPortOperator", "cmbCustomStation", "lblCustomStation", "txtDest", "lblDest" }.Select(n => Get<Control>(form, n).Text));

				// Three bad entries, each followed by a move to txtVoyNo, give three messages in
				// that order; the SCN box is emptied and the vessel label blanked.
				Type(form, "txtSCNNo", "ZZ9999", "txtVoyNo");
				Type(form, "txtVesselID", "NOSUCH", "txtVoyNo");
				Type(form, "txtDest", "XXXXX", "txtVoyNo");
				Assert.Equal(new[] { "Invalid SCN No.", "Invalid Vessel ID", "Invalid Destinantion Code" }, ScreenDriver.Messages);
				Assert.Equal("", Get<Control>(form, "txtSCNNo").Text);
				Assert.Equal("", Get<Control>(form, "lblVesselID").Text);
				// With User Defined ticked, a typed SCN is not checked against the list: it is
				// kept, and the message count stays at 3.
				Get<CheckBox>(form, "chkUserDefined").Checked = true;
				Type(form, "txtSCNNo", "ZZ9999", "txtVoyNo");
				Assert.Equal("ZZ9999", Get<Control>(form, "txtSCNNo").Text);
				Assert.Equal(3, ScreenDriver.Messages.Count);
			});
		}

		[Fact]
		public void SaveAssignsTheScnToTickedBillsAndMarksCompleteOnes()
		{
			OBLXml.OceanBL a = Bill(DbFixture.NewJob()), b = Bill(DbFixture.NewJob());
			// Both bills lose their SCN, port operator and customs station. b also loses its cargo
			// description, so it stays incomplete after Save.
			foreach (OBLXml.OceanBL x in new[] { a, b })
			{
				x.ShipmentInfo.BySea.SCNInfo.SCNNo = "";
				x.ShipmentInfo.PortOprt.Operator.Code = "";
				x.ShipmentInfo.CustomsStation.Code = "";
			}
			b.HeaderCargoDesc = "";
			With(Mol(Program.CreateForm("assignscn", db.Connection)), db.NewSql(), (form, sql) =>
			{
				Get<CheckBox>(form, "chkSelectAll").Checked = true;
				Assert.All(Get<UltraGrid>(form, "ugOBLList").Rows.Cast<UltraGridRow>(), r => Assert.Equal(true, r.Cells["chkbox"].Value));
				Get<CheckBox>(form, "chkSelectAll").Checked = false;
				Assert.All(Get<UltraGrid>(form, "ugOBLList").Rows.Cast<UltraGridRow>(), r => Assert.Equal(false, r.Cells["chkbox"].Value));
				// Save first with nothing ticked, then with both bills ticked but no SCN chosen;
				// each attempt is refused with its own message, in that order.
				Get<Button>(form, "btnSave").PerformClick();
				Tick(form, a.JobNo, b.JobNo);
				Get<Button>(form, "btnSave").PerformClick();
				Assert.Equal(new[] { "No Record(s) Selected!", "SCN No. cannot be blank. Please enter the SCN No." }, ScreenDriver.Messages);

				ScreenDriver.Messages.Clear();
				// Worked result: S00001 brings voyage V001, vessel VSL01 OCEAN STAR, operator WP
				// and station B10, and the destination pick gives MYPEN. Nationality and flag end
				// as SG, so both rows read S00001/V001/VSL01/OCEAN STAR/WP/B10/SG/SG/MYPEN.
				Pick(form, "btnSCN", "S00001");
				Pick(form, "btnDest", "MYPEN");
				Get<Button>(form, "btnSave").PerformClick();
				Assert.StartsWith("Record(s) Updated Successfully!\n\nSCN No --> S00001", ScreenDriver.Messages[0]);
				Assert.Equal("2 record(s) successfully saved.\n1 record(s) completed the OBL entries.", ScreenDriver.Messages[1]);
				string shipment = "select concat_ws('/', SCN_No, Voy_No, Vessel_ID, Vessel_Name, Port_Operator, Station, Nationality, ShipFlag, Dest_Port) from SHIPMENT where Job_No=@job";
				foreach (OBLXml.OceanBL x in new[] { a, b })
					Assert.Equal("S00001/V001/VSL01/OCEAN STAR/WP/B10/SG/SG/MYPEN", Scalar(sql, shipment, x.JobNo));
				Assert.Equal("True", Scalar(sql, Complete, a.JobNo));
				Assert.Equal("False", Scalar(sql, Complete, b.JobNo));

				// a user-defined SCN with the vessel left blank: the bill keeps its vessel, nationality and flag
				ScreenDriver.Messages.Clear();
				// Tick unticks a, so only b is saved with the typed S00009.
				Tick(form, b.JobNo);
				Get<CheckBox>(form, "chkUserDefined").Checked = true;
				Get<Control>(form, "txtSCNNo").Text = "S00009";
				Get<Button>(form, "btnSave").PerformClick();
				Assert.StartsWith("Record(s) Updated Successfully!", ScreenDriver.Messages[0]);
				Assert.Equal("S00009/VSL01/SG/SG", Scalar(sql, "select concat_ws('/', SCN_No, Vessel_ID, Nationality, ShipFlag) from SHIPMENT where Job_No=@job", b.JobNo));
			}, a, b);
		}

		/// <summary>
		/// MASTER_JOB's completion flag for one job; through Scalar a bit comes back as the text
		/// True or False.
		/// </summary>
		internal const string Complete = "select IsComplete from MASTER_JOB where Job_No=@job";

		internal static string Scalar(OBLSql sql, string statement, string job)
		{
			// Runs on the OBLSql's own connection with the single @job parameter. Convert.ToString
			// turns a missing row or a NULL value into an empty string.
			using (SqlCommand cmd = new SqlCommand(statement, sql.GetConnection))
			{
				cmd.Parameters.AddWithValue("@job", job);
				return Convert.ToString(cmd.ExecuteScalar());
			}
		}
	}
}
