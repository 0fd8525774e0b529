/*
 * Exercises the cargo side of the bill form. Each test makes a bill through OBLSql with NewBill,
 * optionally adding an item and containers. It opens the bill from the listing with Open and works
 * the containers, cargo, vehicle and NIL screens. The job and listing fields link each test to
 * Dispose, which xUnit calls after every test to close the listing and delete that job. Click
 * queues answers for message boxes and reactivates the form after one, Press sends mouse presses
 * to a grid's inner view, and Count checks each save and delete in the job's tables.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace SolvoRio.eManifest.OceanBL.Tests
{
	/// <summary>frmOBL's containers, cargo items, links, vehicles and NIL cargo, on a bill opened from the listing.</summary>
	public class CargoTests : IClassFixture<DbFixture>, IDisposable
	{
		readonly DbFixture db;
		/// <summary>
		/// The listing opened last: Open disposes it before opening another, and Dispose closes it
		/// when the test ends.
		/// </summary>
		frmOBLListing listing;
		/// <summary>
		/// Set by NewBill, or by the NIL test itself; Dispose deletes this job.
		/// </summary>
		string job;

		public CargoTests(DbFixture db)
		{
			this.db = db;
		}

		/// <summary>The test's bill: declaration type 23, saved as frmOBL's Save saves it.</summary>
		void NewBill(Action<OBLSql, OBLXml.OceanBL> more = null)
		{
			// A fresh job for each test, saved before more runs, so the rows more adds can refer
			// to it.
			job = DbFixture.NewJob();
			OBLSql sql = db.NewSql();
			OBLXml.OceanBL bill = DbFixture.NewBill(job);
			Assert.True(sql.UpdateMASTERJOBFILE("INSERT", bill, "1", "2"), sql.GetErrorMsg);
			if (more != null)
				more(sql, bill);
		}

		/// <summary>A cargo item of the given class and the given containers, made through OBLSql.</summary>
		static void Add(OBLSql sql, OBLXml.OceanBL bill, string cls, params string[] containers)
		{
			// Item 1 with 2 packages of PK and weight 3000. Each container is inserted with the
			// same bill object, with only ContainerNo changed between inserts.
			bill.Item.ItemNo = 1;
			bill.Item.Cargo.CargoClass.Code = cls;
			bill.Item.Cargo.Packing.Quantity = 2;
			bill.Item.Cargo.Packing.UOM.Code = "PK";
			bill.Item.Cargo.Weight.Quantity = 3000;
			Assert.True(sql.UpdateITEM_DTLSMASTER("INSERT", bill), sql.GetErrorMsg);
			foreach (string c in containers)
			{
				bill.Cont.ContainerNo = c;
				Assert.True(sql.UpdateEQPMMASTER("INSERT", bill), sql.GetErrorMsg);
			}
		}

		/// <summary>Closes the screens and removes the test's bill.</summary>
		public void Dispose()
		{
			if (listing != null)
				listing.Dispose();
			OBLSql sql = db.NewSql();
			// The delete is asserted, so a failed cleanup shows up as a test failure.
			Assert.True(sql.UpdateMASTERJOBFILE_DELETE("DELETE", DbFixture.NewBill(job)), sql.GetErrorMsg);
		}

		/// <summary>Opens the bill from the listing's Edit on its row, or, given the start's NIL arguments, as "OceanBL.exe nil ..." opens it.</summary>
		frmOBL Open(params string[] nil)
		{
			ScreenDriver.Reset();
			if (listing != null)
				listing.Dispose();
			// NIL arguments start the listing as nil, and it opens the bill itself; without them
			// the bill is opened through Edit on its grid row.
			listing = (frmOBLListing)Program.CreateForm(nil.Length > 0 ? "nil" : "", db.Connection, nil);
			listing.Show();
			ScreenDriver.Pump();
			if (nil.Length == 0)
			{
				UltraGrid list = Get<UltraGrid>(listing, "ugOBLList");
				// Single fails if the job is missing from the grid or listed twice.
				list.ActiveRow = list.Rows.Cast<UltraGridRow>().Single(r => r.Cells["Job_No"].Value.ToString() == job);
				Get<Button>(listing, "btnEdit").PerformClick();
			}
			ScreenDriver.Pump();
			// Exactly one bill form must be open, and opening it must raise no message.
			frmOBL bl = Application.OpenForms.OfType<frmOBL>().Single();
			Assert.Empty(ScreenDriver.Messages);
			return bl;
		}

		static T Get<T>(Form f, string name)
		{
			return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(f);
		}

		/// <summary>Presses a button; after a message box the form is activated again, as on Windows.</summary>
		static void Click(Form f, string button, params string[] answers)
		{
			// Answers are queued before the press, so a message box the press raises receives them
			// in order.
			ScreenDriver.Reset(answers);
			Get<Button>(f, button).PerformClick();
			ScreenDriver.Pump();
			// The form is reactivated only when a message box was shown, since on Windows that box
			// takes activation away from the form.
			if (ScreenDriver.Messages.Count > 0)
				Activate(f);
		}

		/// <summary>Xvfb has no window manager, so a form is never activated by itself.</summary>
		static void Activate(Form f)
		{
			// Calls the protected OnActivated, so the form's Activated handlers run as they would
			// on real activation.
			typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
			ScreenDriver.Pump();
		}

		static void Tab(Form f, string tabs, int index)
		{
			Get<UltraTabControl>(f, tabs).Tabs[index].Selected = true;
			ScreenDriver.Pump();
		}

		/// <summary>A mouse press on a grid row (clicks 2: a double click).</summary>
		static void Press(UltraGrid grid, int row, int clicks, int column = 0)
		{
			// The grid's first child is used as a DataGridView, and the press lands 3 pixels
			// inside the cell's top left corner so it hits that cell.
			DataGridView view = (DataGridView)grid.Controls[0];
			Rectangle cell = view.GetCellDisplayRectangle(column, row, false);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, cell.X + 3, cell.Y + 3, 0) });
			ScreenDriver.Pump();
		}

		static string[] Column(UltraGrid grid, string column)
		{
			// The column's values as text, in row order.
			return grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
		}

		void Exec(string sql, params object[] values)
		{
			using (SqlCommand cmd = new SqlCommand(sql, db.Connection))
			{
				// Values bind to @p0, @p1 and so on in argument order.
				for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>How many rows of the job's table meet the condition.</summary>
		int Count(string table, string condition = "1=1")
		{
			int n = -1;
			OBLSql sql = db.NewSql();
			// n stays -1 if the query fails, but the assertion stops the test first with the error
			// text.
			Assert.True(sql.ExcuteScalarInt("select count(*) from " + table + " where Job_No='" + job + "' and " + condition, ref n), sql.GetErrorMsg);
			return n;
		}

		/// <summary>Keys values into the named boxes (numbers and list items by value).</summary>
		static void Fill(Form f, params object[] nameAndValue)
		{
			// The arguments come in name, value pairs. Numeric and combo editors take the value as
			// it is; every other control takes it as text, so a non-string value for such a
			// control fails the cast.
			for (int i = 0; i < nameAndValue.Length; i += 2)
			{
				Control c = Get<Control>(f, (string)nameAndValue[i]);
				if (c is UltraNumericEditor)
					((UltraNumericEditor)c).Value = nameAndValue[i + 1];
				else if (c is UltraComboEditor)
					((UltraComboEditor)c).Value = nameAndValue[i + 1];
				else
					c.Text = (string)nameAndValue[i + 1];
			}
		}

		static string Text(Form f, string name)
		{
			return Get<Control>(f, name).Text;
		}

		static double Number(Form f, string name)
		{
			return Convert.ToDouble(Get<UltraNumericEditor>(f, name).Value);
		}

		/// <summary>Fills the container fields and presses Save.</summary>
		static void SaveContainer(frmOBL bl, string no, string seal)
		{
			// Size, type, status, movement and seal party are fixed, so only the container number
			// and seal vary between calls.
			Fill(bl, "txtEqNo", no, "cmbConSize", "20", "cmbConType", "22G1", "cmbContStatus", "5", "cmbMoveStatus", "FF",
				"cmbSealParty", "CA", "txtSealNo", seal);
			Click(bl, "btnSaveCont");
		}

		/// <summary>Runs the handler the designer wires to a control's event.</summary>
		static void Raise(Form f, string handler, EventArgs e)
		{
			ScreenDriver.Reset();
			f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, e });
			ScreenDriver.Pump();
		}

		[Fact]
		public void ContainersAreAddedEditedAndDeleted()
		{
			NewBill();
			// L5 exists while the form loads its size list and is deleted right after, so the list
			// offers a code the table no longer holds.
			Exec("INSERT INTO CONSIZE (Code, Description) VALUES (@p0, 'HIGH CUBE')", "L5");
			using (frmOBL bl = Open())
			{
				Exec("DELETE FROM CONSIZE WHERE Code = @p0", "L5");
				Tab(bl, "uTabMain", 3);
				UltraGrid grid = Get<UltraGrid>(bl, "ugEquipment");
				Click(bl, "btnNewCont");
				SaveContainer(bl, "ABCU1111111", "SEAL1");
				Assert.Empty(ScreenDriver.Messages);
				SaveContainer(bl, "ABCU2222222", "SEAL2");
				// Both saves succeed without a message, and the containers appear in the grid in
				// the order they were saved.
				Assert.Equal(new[] { "ABCU1111111", "ABCU2222222" }, Column(grid, "Container_No"));
				Assert.Equal(1, Count("EQPMMASTER", "Container_No='ABCU1111111' and seal_number='SEAL1' and Container_Size='20' and container_status='5'"));

				// the same number again
				Fill(bl, "txtEqNo", "ABCU1111111");
				// The Leave handler is raised directly to run the duplicate check on the number.
				Raise(bl, "txtEqNo_Leave", EventArgs.Empty);
				Assert.Equal(new[] { "Container already exist" }, ScreenDriver.Messages);
				// Saving the duplicate is refused as well, so EQPMMASTER still holds two rows.
				SaveContainer(bl, "ABCU1111111", "SEAL9");
				Assert.Equal(new[] { "Container already exist" }, ScreenDriver.Messages);
				Assert.Equal(2, Count("EQPMMASTER"));
				// a size that is no number is refused, not saved with the last container's fields
				Fill(bl, "txtEqNo", "ABCU3333333", "cmbConSize", "L5");
				Click(bl, "btnSaveCont");
				// One message, and no row is written for the new number.
				Assert.Single(ScreenDriver.Messages);
				Assert.Equal(0, Count("EQPMMASTER", "Container_No='ABCU3333333'"));
				Click(bl, "btnCancelCont");

				// edit by double click, and by Enter
				Press(grid, 0, 2);
				Assert.Equal("Edit", Text(bl, "lblModeCont"));
				Assert.Equal("ABCU1111111", Text(bl, "txtEqNo"));
				Assert.Equal("SEAL1", Text(bl, "txtSealNo"));
				SaveContainer(bl, "ABCU1111111", "SEAL3");
				Assert.Empty(ScreenDriver.Messages);
				Assert.Equal("SEAL3", grid.Rows[0].Cells["seal_number"].Value);
				Assert.Equal(1, Count("EQPMMASTER", "seal_number='SEAL3'"));
				Press(grid, 1, 1);
				// A single press selects row 1, and the key handler opens it on Enter.
				Raise(bl, "EqpmKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Equal("Edit", Text(bl, "lblModeCont"));
				Assert.Equal("SEAL2", Text(bl, "txtSealNo"));
				Click(bl, "btnCancelCont");

				// the free containers of the cargo tab follow
				Tab(bl, "uTabMain", 4);
				Assert.Equal(new[] { "ABCU1111111", "ABCU2222222" }, Column(Get<UltraGrid>(bl, "ugEqpm"), "Container_No"));
				Tab(bl, "uTabMain", 3);
				// Deleting row 0 removes it from both grids and from EQPMMASTER.
				Press(grid, 0, 1);
				Click(bl, "btnDelCont");
				Assert.Empty(ScreenDriver.Messages);
				Assert.Equal(new[] { "ABCU2222222" }, Column(grid, "Container_No"));
				Assert.Equal(new[] { "ABCU2222222" }, Column(Get<UltraGrid>(bl, "ugEqpm"), "Container_No"));
				Assert.Equal(0, Count("EQPMMASTER", "Container_No='ABCU1111111'"));
			}
		}

		/// <summary>Fills the cargo item fields (a dangerous good when un is given) and presses Save.</summary>
		static void SaveCargo(frmOBL bl, string cls, int packages, double weight, string hs, string un = null)
		{
			// The description is CARGO plus the package count, so items can be told apart later,
			// as CARGO 20 is below.
			Fill(bl, "uItemQty", packages, "cmbCargoClass", cls, "cmbPackType", "PK", "txtCargoDesc1", "CARGO " + packages,
				"txtMarking", "N/M", "uGrossWght", weight, "uMeasurement", 12.5, "txtHSCode", hs);
			if (un != null)
			{
				// The dangerous-goods fields are on the second cargo tab. They are filled with the
				// box ticked, and the first tab is shown again before Save.
				Tab(bl, "uTabCargo", 1);
				Get<CheckBox>(bl, "chkDG").Checked = true;
				Fill(bl, "cmbUNDG", un, "txtPropShipName", "MOTOR SPIRIT", "cmbIMO", "3", "cmbLPKClass", "2", "uNumFlashPoint", -43);
				Tab(bl, "uTabCargo", 0);
			}
			Click(bl, "btnSaveCargo");
		}

		[Fact]
		public void CargoItemsAreAddedEditedAndDeletedWithTheirDangerousGoods()
		{
			NewBill();
			using (frmOBL bl = Open())
			{
				Tab(bl, "uTabMain", 4);
				UltraGrid grid = Get<UltraGrid>(bl, "ugCargo");
				Click(bl, "btnNewCargo");
				// The running item number starts at 1 and moves to 2 after a save.
				Assert.Equal("1", Text(bl, "lblBilCargo"));
				SaveCargo(bl, "2", 10, 1250.5, "8471300", "1203");
				Assert.Equal(new[] { "Update successfully !" }, ScreenDriver.Messages);
				Assert.Equal("2", Text(bl, "lblBilCargo"));
				SaveCargo(bl, "B", 20, 800, "4001220");
				Assert.Equal(new[] { "Update successfully !" }, ScreenDriver.Messages);
				Click(bl, "btnCancelCargo");
				Assert.Equal(new[] { "1", "2" }, Column(grid, "Item_No"));
				// Item 1 is stored with weight unit KGM, although the test never sets a unit.
				Assert.Equal(1, Count("ITEM_DTLSMASTER", "Item_No=1 and Cargo_Class='2' and Package_No=10 and Package_Type='PK'"
					+ " and Gross_Weight=1250.5 and Gross_Weight_Unit='KGM' and Measurement=12.5 and HarmonisedCode='8471300'"));
				Assert.Equal(1, Count("MASTER_DGS", "Item_No=1 and UNDG_CODE='1203' and IMO_CLASS='3' and LPK_CLASS='2' and FLASH_POINT=-43"));

				// a row shows again what was saved, with its dangerous goods
				Press(grid, 1, 1);
				// Row 1 has no dangerous goods, so selecting it clears the box; going back to row
				// 0 shows them again.
				Assert.False(Get<CheckBox>(bl, "chkDG").Checked);
				Press(grid, 0, 1);
				Assert.Equal(10.0, Number(bl, "uItemQty"));
				Assert.Equal(1250.5, Number(bl, "uGrossWght"));
				Assert.Equal("8471300", Text(bl, "txtHSCode"));
				Assert.True(Get<CheckBox>(bl, "chkDG").Checked);
				Assert.Equal("1203", Get<UltraCombo>(bl, "cmbUNDG").Value);
				Assert.Equal("3", Get<UltraCombo>(bl, "cmbIMO").Value);
				Assert.Equal("2", Get<UltraComboEditor>(bl, "cmbLPKClass").Value);
				Assert.Equal(-43.0, Number(bl, "uNumFlashPoint"));

				// edit by double click
				Press(grid, 0, 2);
				Assert.Equal("Edit", Text(bl, "lblModeCargo"));
				Fill(bl, "uGrossWght", 1300.0, "txtHSCode", "8471301");
				Click(bl, "btnSaveCargo");
				Assert.Equal(new[] { "Update successfully !" }, ScreenDriver.Messages);
				Assert.Equal(1, Count("ITEM_DTLSMASTER", "Item_No=1 and Gross_Weight=1300 and HarmonisedCode='8471301'"));
				// Moving to row 1 and back reloads row 0 from the saved data, showing the edit was
				// kept.
				Press(grid, 1, 1);
				Press(grid, 0, 1);
				Assert.Equal("8471301", Text(bl, "txtHSCode"));

				// cargo class A opens the vehicles, E forces package type CN
				Click(bl, "btnEditCargo");
				Fill(bl, "cmbCargoClass", "A");
				Assert.True(Get<Control>(bl, "grpCarButton").Enabled);
				Fill(bl, "cmbCargoClass", "E");
				Assert.False(Get<Control>(bl, "grpCarButton").Enabled);
				Assert.Equal("CN", Text(bl, "cmbPackType"));
				Click(bl, "btnCancelCargo");
			}
			// deleting item 1 (the active row when the bill opens) makes item 2 the first
			using (frmOBL bl = Open())
			{
				Tab(bl, "uTabMain", 4);
				UltraGrid grid = Get<UltraGrid>(bl, "ugCargo");
				// No row is pressed, so the delete acts on item 1. The remaining item is
				// renumbered 1 and keeps CARGO 20, and item 1's dangerous goods are removed with
				// it.
				Click(bl, "btnDeleteCargo");
				Assert.Equal(new[] { "Delete successfully !" }, ScreenDriver.Messages);
				Assert.Equal(new[] { "1" }, Column(grid, "Item_No"));
				Assert.Equal("CARGO 20", grid.Rows[0].Cells["Cargo_Desc1"].Value);
				Assert.Equal(new[] { 1, 1 }, new[] { Count("ITEM_DTLSMASTER"), Count("ITEM_DTLSMASTER", "Item_No=1 and Cargo_Desc1='CARGO 20'") });
				Assert.Equal(0, Count("MASTER_DGS"));
			}
		}

		[Fact]
		public void ContainersAreLinkedToAnItemOneByOneOrAll()
		{
			// One item of class 2, plus two containers that are not yet linked to it.
			NewBill((sql, b) => Add(sql, b, "2", "ABCU1111111", "ABCU2222222"));
			using (frmOBL bl = Open())
			{
				Tab(bl, "uTabMain", 4);
				Press(Get<UltraGrid>(bl, "ugCargo"), 0, 2);
				Tab(bl, "uTabCargo", 3);
				UltraGrid free = Get<UltraGrid>(bl, "ugEqpm"), linked = Get<UltraGrid>(bl, "ugEqpmItem");
				Assert.Equal(new[] { "ABCU1111111", "ABCU2222222" }, Column(free, "Container_No"));
				Assert.Empty(Column(linked, "Container_no"));

				// Pressing row 1 and saving links ABCU2222222; a double click on the remaining
				// free row links it straight away.
				Press(free, 1, 1);
				Click(bl, "btnSaveContainerised");
				Assert.Equal(new[] { "ABCU1111111" }, Column(free, "Container_No"));
				Assert.Equal(new[] { "ABCU2222222" }, Column(linked, "Container_no"));
				Assert.Equal(1, Count("EQPMITEMMASTER", "Container_no='ABCU2222222'"));
				Press(free, 0, 2);
				Assert.Empty(Column(free, "Container_No"));
				Assert.Equal(2, Count("EQPMITEMMASTER"));

				// Worked counts as linked/free/stored rows: 1/1/1 after unlinking one, 0/2/0 after
				// unlinking all, and 2/0/2 after linking all.
				Press(linked, 0, 1);
				Click(bl, "btnDelContainerised");
				Assert.Equal(new[] { 1, 1, 1 }, new[] { linked.Rows.Count, free.Rows.Count, Count("EQPMITEMMASTER") });
				Click(bl, "btnDelContainerisedALL");
				Assert.Equal(new[] { 0, 2, 0 }, new[] { linked.Rows.Count, free.Rows.Count, Count("EQPMITEMMASTER") });
				Click(bl, "btnSaveContainerisedALL");
				Assert.Equal(new[] { 2, 0, 2 }, new[] { linked.Rows.Count, free.Rows.Count, Count("EQPMITEMMASTER") });
				Assert.Empty(ScreenDriver.Messages);
			}
		}

		/// <summary>Fills the vehicle fields and presses Save.</summary>
		static void SaveCar(frmOBL bl, string chassis, string model)
		{
			// Only chassis and model vary between calls; the engine number is E plus the chassis.
			Fill(bl, "txtMake", "TOYOTA", "txtModel", model, "txtChasisNo", chassis, "txtEngineNo", "E" + chassis, "txtCC", 1598.0,
				"cmbYearManf", "2005", "cmbCountry", "JP");
			Click(bl, "btnSaveCar");
		}

		/// <summary>A click on the tick box of a vehicle row.</summary>
		static void Tick(UltraGrid grid, int row)
		{
			DataGridView view = (DataGridView)grid.Controls[0];
			// Finds the tick column by its header text del and presses inside that cell.
			Press(grid, row, 1, view.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "del").Index);
		}

		[Fact]
		public void VehiclesAreAddedEditedDuplicatedAndDeletedUpTo45()
		{
			// An item of class A, the class that enables the vehicle screen.
			NewBill((sql, b) => Add(sql, b, "A"));
			using (frmOBL bl = Open())
			{
				Tab(bl, "uTabMain", 4);
				Press(Get<UltraGrid>(bl, "ugCargo"), 0, 1);
				Tab(bl, "uTabCargo", 2);
				UltraGrid grid = Get<UltraGrid>(bl, "ugVehicle");
				// no car to duplicate yet
				Click(bl, "btnDup");
				Assert.Empty(ScreenDriver.Messages);
				Click(bl, "btnNewCar");
				Assert.Equal("1", Text(bl, "lblRunningNo"));
				SaveCar(bl, "CH1", "COROLLA");
				Assert.Equal(new[] { "Update successfully !" }, ScreenDriver.Messages);
				Assert.Equal("2", Text(bl, "lblRunningNo"));
				SaveCar(bl, "CH2", "CAMRY");
				// A second car with chassis CH1 is refused with a message and not saved.
				SaveCar(bl, "CH1", "COROLLA");
				Assert.Equal(new[] { "Vehicle already exist" }, ScreenDriver.Messages);
				Click(bl, "btnCancelCar");
				Assert.Equal(new[] { "1", "2" }, Column(grid, "RunningNo"));
				Assert.Equal(1, Count("VEHICLE", "RunningNo=2 and ChasisNo='CH2' and Model='CAMRY' and CC=1598 and YearMact=2005 and Country='JP'"));

				Press(grid, 0, 2);
				Assert.Equal("Edit", Text(bl, "lblModeCar"));
				Assert.Equal("CH1", Text(bl, "txtChasisNo"));
				SaveCar(bl, "CH1", "COROLLA GT");
				Assert.Equal(1, Count("VEHICLE", "RunningNo=1 and Model='COROLLA GT'"));

				// two copies of the second car
				Press(grid, 1, 1);
				// The duplicate dialog is answered with two copies of the selected car. Activate
				// is called by hand afterwards, since Click is not used here.
				ScreenDriver.Reset();
				ScreenDriver.OnDialog<frmDuplicateVeh>(d =>
				{
					d.numCopies.Value = 2;
					d.btnOK.PerformClick();
				});
				Get<Button>(bl, "btnDup").PerformClick();
				Activate(bl);
				Assert.Equal(new[] { "1", "2", "3", "4" }, Column(grid, "RunningNo"));
				Assert.Equal(new[] { "COROLLA GT", "CAMRY", "CAMRY", "CAMRY" }, Column(grid, "Model"));

				// the first and third ticked and deleted: the rest are numbered 1 and 2
				Tick(grid, 0);
				Tick(grid, 2);
				Click(bl, "btnDeleteCar");
				Assert.Equal(new[] { "Deleted successfully !" }, ScreenDriver.Messages);
				Assert.Equal(new[] { "1", "2" }, Column(grid, "RunningNo"));
				Assert.Equal(new[] { "CAMRY", "CAMRY" }, Column(grid, "Model"));
				Assert.Equal(2, Count("VEHICLE"));
				Assert.Equal(1, Count("VEHICLE", "RunningNo=1 and ChasisNo='CH2'"));

				// an item holds 45 vehicles at most
				OBLSql sql = db.NewSql();
				OBLXml.OceanBL bill = DbFixture.NewBill(job);
				bill.Item.ItemNo = 1;
				bill.CarInfo.YearManufacture = "2005";
				// Cars 3 to 45 are inserted directly, and a press on the cargo row then reloads
				// the vehicle grid with all 45.
				for (int n = 3; n <= 45; n++)
				{
					bill.CarInfo.RunningNo = n;
					bill.CarInfo.ChasisNo = "CH" + n;
					Assert.True(sql.UpdateVEHICLEMASTER("INSERT", bill), sql.GetErrorMsg);
				}
				Press(Get<UltraGrid>(bl, "ugCargo"), 0, 1);
				Assert.Equal(45, grid.Rows.Count);
				Click(bl, "btnNewCar");
				// The next running number offered is 46, but saving it is refused and the count
				// stays 45.
				Assert.Equal("46", Text(bl, "lblRunningNo"));
				SaveCar(bl, "CH46", "YARIS");
				Assert.Equal(new[] { "Vehicle already exceed the limit of 45 cars per item. Please continue in the next item" }, ScreenDriver.Messages);
				Assert.Equal(45, Count("VEHICLE"));

				// the first deleted after an edit of the cargo item was cancelled (its label blank):
				// the rest are numbered 1 to 44
				Click(bl, "btnCancelCar");
				Click(bl, "btnEditCargo");
				Click(bl, "btnCancelCargo");
				Tick(grid, 0);
				Click(bl, "btnDeleteCar");
				Assert.Equal(new[] { "Deleted successfully !" }, ScreenDriver.Messages);
				// Worked example: deleting car 1 of 45 leaves 44, and CH45 is renumbered from 45
				// to 44.
				Assert.Equal(new[] { 44, 1 }, new[] { Count("VEHICLE"), Count("VEHICLE", "RunningNo=44 and ChasisNo='CH45'") });
			}
		}

		[Fact]
		public void NilDeclarationIsSavedReopenedAndChanged()
		{
			// Set here rather than by NewBill, because this bill is made on the screen, and
			// Dispose still deletes it.
			job = DbFixture.NewJob();
			// With S00001 as the only argument, a new NIL bill for that ship call opens.
			using (frmOBL bl = Open("S00001"))
			{
				Assert.Equal("New", Text(bl, "lblMode"));
				Assert.Equal("NIL", Text(bl, "txtOCBL"));
				// the shipment fields, ETA among them, come from the ship call and are locked
				Assert.False(Get<Control>(bl, "ETA").Enabled);
				Fill(bl, "txtJobNo", job, "cmbDeclType", "23", "uCBNilCargoClass", "B", "uNumNilPackageQty", 5,
					"uNumNilWeight", 100, "uNumNilMeasurement", 2.5);
				// saved although header fields are blank
				Click(bl, "btnSave", "No");
				Assert.Equal("Update successfully !", ScreenDriver.Messages.Last());
			}
			Assert.Equal(1, Count("MASTER_JOB", "MessageType='NIL'"));
			Assert.Equal(1, Count("SHIPMENT", "SCN_No='S00001' and Ocean_BL='NIL'"));
			// Saving also writes one response row of type 01P.
			Assert.Equal(1, Count("LATEST_RESPONSE", "RES_TYPE='01P'"));
			// Units KGM and MTQ and package type PK are stored, although the test sets none of
			// them.
			Assert.Equal(1, Count("MASTER_NilCargo", "Cargo_Class='B' and Package_Qty=5 and Total_Weight=100"
				+ " and Total_Weight_Unit='KGM' and Total_Measurement=2.5 and Total_Measurement_Unit='MTQ' and Package_Type='PK'"));
			// The job as a second argument reopens the saved NIL bill in Edit.
			using (frmOBL bl = Open("S00001", job))
			{
				Assert.Equal("Edit", Text(bl, "lblMode"));
				Assert.True(Get<Button>(bl, "btnSave").Enabled);
				Assert.Equal("B", Text(bl, "uCBNilCargoClass"));
				Assert.Equal(5.0, Number(bl, "uNumNilPackageQty"));
				Assert.Equal(100.0, Number(bl, "uNumNilWeight"));
				Assert.Equal(2.5, Number(bl, "uNumNilMeasurement"));
				// The weight unit changes to TNE here. The existing row is updated rather than a
				// second one added, as the count of one shows.
				Fill(bl, "uCBNilCargoClass", "2", "uNumNilPackageQty", 7, "uNumNilWeight", 150.5, "uNumNilMeasurement", 3.25, "cmbNilWeightUnit", "TNE");
				Click(bl, "btnSave", "No");
				Assert.Equal("Update successfully !", ScreenDriver.Messages.Last());
			}
			Assert.Equal(1, Count("MASTER_NilCargo", "Cargo_Class='2' and Package_Qty=7"
				+ " and Total_Weight=150.5 and Total_Weight_Unit='TNE' and Total_Measurement=3.25"));
		}
	}
}
