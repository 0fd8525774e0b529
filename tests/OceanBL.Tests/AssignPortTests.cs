/*
 * Drives the Assign Port screen against a real database. Each test makes bills with
 * AssignScnTests.Bill and hands them to AssignScnTests.With, which saves them, shows the form,
 * runs the test body and removes the bills afterwards. The body then works the screen by control
 * name, choosing lookup rows with Pick and typing codes with Type. It checks the grid, the
 * messages ScreenDriver recorded and, through Scalar, what Save stored in SHIPMENT, PARTNER and
 * MASTER_JOB. The xUnit class fixture shares one DbFixture among the three tests.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SolvoRio.raStandardLib.PIPs;
using Xunit;
using static SolvoRio.eManifest.OceanBL.Tests.AssignScnTests;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>The Assign Port screen as the start opens it ("assignport"), on bills made here and removed after.</summary>
	public class AssignPortTests : IClassFixture<DbFixture>
	{
		/// <summary>
		/// Shared by all tests in the class: its Connection opens the form, and NewSql gives each
		/// test its own OBLSql.
		/// </summary>
		readonly DbFixture db;

		public AssignPortTests(DbFixture db)
		{
			this.db = db;
		}

		[Fact]
		public void ListsBillsWithAPortAgentAndFindNarrowsThemBySCN()
		{
			// Three fresh jobs that differ only in the SCN and send status set below, so the
			// listing and the filter are all that can tell them apart.
			OBLXml.OceanBL a = Bill(DbFixture.NewJob()), b = Bill(DbFixture.NewJob()), other = Bill(DbFixture.NewJob());
			b.ShipmentInfo.BySea.SCNInfo.SCNNo = "S00002";
			b.JobInfo.Send_Status = "S";
			// other gets status A and must stay off the list, while a and b (status S) are listed.
			other.JobInfo.Send_Status = "A";
			With(Program.CreateForm("assignport", db.Connection), db.NewSql(), (form, sql) =>
			{
				Assert.Equal("Assign Port", form.Text);
				Assert.Contains(a.JobNo, Jobs(form));
				Assert.Contains(b.JobNo, Jobs(form));
				Assert.DoesNotContain(other.JobNo, Jobs(form));
				frmAssignPort port = (frmAssignPort)form;
				// The form's reference tables must already be loaded when it opens, so its lookups
				// have rows to offer.
				foreach (string t in new[] { "COUNTRY", "PORT", "TRADER" })
					Assert.True(port.dsRef.Tables[t].Rows.Count > 0, t);
				Assert.True(port.sql.dsUser.Tables["SCNLIST"].Rows.Count > 0);

				// Picking S00002 fills the filter box, and Find then keeps only bills with that
				// SCN: b stays and a drops out.
				Pick(form, "btnSCNNoFilter", "S00002");
				Assert.Equal("S00002", Get<Control>(form, "txtSCNNoFilter").Text);
				Get<Button>(form, "btnFind").PerformClick();
				Assert.Contains(b.JobNo, Jobs(form));
				Assert.DoesNotContain(a.JobNo, Jobs(form));
				Assert.Empty(ScreenDriver.Messages);
			}, a, b, other);
		}

		[Fact]
		public void LookupsFillTheirFieldsAndUnknownCodesAreRefused()
		{
			With(Program.CreateForm("assignport", db.Connection), db.NewSql(), (form, sql) =>
			{
				// Each pick fills a code box and the description label next to it, which is why
				// the expected values below come in code, description pairs.
				Pick(form, "btnOrigin", "MY");
				Pick(form, "btnLoading", "SGSIN");
				Pick(form, "btnDestination", "MYPEN");
				Pick(form, "btnUnloading", "MYPKG");
				Pick(form, "btnPSACode", "PSA01");
				Assert.Equal(new[] { "MY", "MALAYSIA", "SGSIN", "SINGAPORE", "MYPEN", "PENANG", "MYPKG", "PORT KLANG", "PSA01", "KLANG PORT AGENT" },
					new[] { "cmbOrigin", "lblOrigin", "txtLoading", "lblLoading", "txtDestination", "lblDestination", "txtUnloading", "lblUnloading", "txtPSACode", "lblPSACode" }
					.Select(n => Get<Control>(form, n).Text));

				// Each bad code is typed and focus moved to btnSave, which fires the box's check.
				// Each check shows one message and empties its box, so four messages arrive in box
				// order.
				string[] boxes = { "txtLoading", "txtDestination", "txtUnloading", "txtPSACode" };
				foreach (string box in boxes)
					Type(form, box, "XXXXX", "btnSave");
				Assert.Equal(new[] { "Invalid Loading Port.", "Invalid Destination Port.", "Invalid Unloading Port.", "Invalid PSA/SA Code." }, ScreenDriver.Messages);
				Assert.All(boxes, box => Assert.Equal("", Get<Control>(form, box).Text));
				// A refused PSA code also blanks the label that the earlier pick had filled.
				Assert.Equal("", Get<Control>(form, "lblPSACode").Text);
			});
		}

		[Fact]
		public void SaveWritesThePortsAndPortAgentToTickedBillsAndMarksCompleteOnes()
		{
			// a lacks the port agent's authorised code and b the header cargo description, and b
			// is given its own destination SGSIN. After Save, a is complete because the picked
			// agent brings AUTH01, and b stays incomplete because this screen never sets a cargo
			// description.
			OBLXml.OceanBL a = Bill(DbFixture.NewJob()), b = Bill(DbFixture.NewJob());
			a.PSA.BusinessDtl.AuthorisedCode = "";
			b.HeaderCargoDesc = "";
			b.ShipmentInfo.DestinationPort = new CodeDescription { Code = "SGSIN", Description = "SINGAPORE" };
			With(Program.CreateForm("assignport", db.Connection), db.NewSql(), (form, sql) =>
			{
				// Select All ticks every row and clearing it unticks them all, so the Save that
				// follows has nothing ticked and is refused with one message.
				Get<CheckBox>(form, "chkSelectAll").Checked = true;
				Assert.All(Get<UltraGrid>(form, "ugOBLList").Rows.Cast<UltraGridRow>(), r => Assert.Equal(true, r.Cells["chkbox"].Value));
				Get<CheckBox>(form, "chkSelectAll").Checked = false;
				Assert.All(Get<UltraGrid>(form, "ugOBLList").Rows.Cast<UltraGridRow>(), r => Assert.Equal(false, r.Cells["chkbox"].Value));
				Get<Button>(form, "btnSave").PerformClick();
				Assert.Equal(new[] { "No Record(s) Selected!" }, ScreenDriver.Messages);

				// Cleared so that Messages[0] and Messages[1] below refer to this save only.
				ScreenDriver.Messages.Clear();
				Tick(form, a.JobNo, b.JobNo);
				Pick(form, "btnOrigin", "MY");
				Pick(form, "btnLoading", "SGSIN");
				Pick(form, "btnUnloading", "MYPEN");
				Pick(form, "btnPSACode", "PSA01");
				Get<Button>(form, "btnSave").PerformClick();
				Assert.StartsWith("Record(s) Updated Successfully!\n\nOrigin --> MY\nLoading Port --> SGSIN", ScreenDriver.Messages[0]);
				// Both ticked bills are counted as saved, but only a is counted as newly complete.
				Assert.Equal("2 record(s) successfully saved.\n1 record(s) completed the OBL entries.", ScreenDriver.Messages[1]);
				// the destination left blank keeps each bill's own
				string shipment = "select concat_ws('/', Origin, OriginDesc, Load_Port, Dest_Port, Discharge_Port, Discharge_PortDesc) from SHIPMENT where Job_No=@job";
				// Worked trace for a: MY/MALAYSIA and SGSIN come from the origin and loading
				// picks, MYPKG is a's own destination, and MYPEN/PENANG comes from the unloading
				// pick. b differs only in keeping its own SGSIN destination.
				Assert.Equal("MY/MALAYSIA/SGSIN/MYPKG/MYPEN/PENANG", Scalar(sql, shipment, a.JobNo));
				Assert.Equal("MY/MALAYSIA/SGSIN/SGSIN/MYPEN/PENANG", Scalar(sql, shipment, b.JobNo));
				string partner = "select concat_ws('/', Code, Name, Auth_no) from PARTNER where Type='6' and Job_No=@job";
				Assert.Equal("PSA01/KLANG PORT AGENT/AUTH01", Scalar(sql, partner, a.JobNo));
				Assert.Equal("True", Scalar(sql, Complete, a.JobNo));
				Assert.Equal("False", Scalar(sql, Complete, b.JobNo));
			}, a, b);
		}
	}
}
