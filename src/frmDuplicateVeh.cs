/*
 * btnOK_Click reloads the item's VEHICLE rows and refuses the request if the current count plus
 * the copies asked for is over 45. Otherwise it inserts each copy under the next running number
 * after the highest one. The caller must set sOldJobNo, sItemNo and sRunningNo before showing the
 * form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolvoRio.eManifest.OceanBL
{
	/// <summary>
	/// Copies vehicle sRunningNo of cargo item sItemNo of job sOldJobNo as many times as the user
	/// asks. The copies take the next running numbers of the item; an item holds at most 45 cars.
	/// </summary>
	public class frmDuplicateVeh : Form
	{
		public OBLSql sql = new OBLSql();
		public string sOldJobNo = "";
		public int sItemNo;
		public int sRunningNo;

		public NumericUpDown numCopies;
		public Button btnOK;
		public Button btnCancel;
		private Label lblVehicle;
		private Label lblCopies;

		public frmDuplicateVeh()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblVehicle = new Label();
			this.lblCopies = new Label();
			this.numCopies = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numCopies)).BeginInit();
			this.SuspendLayout();
			//
			// lblVehicle
			//
			this.lblVehicle.Location = new Point(12, 12);
			this.lblVehicle.Name = "lblVehicle";
			this.lblVehicle.Size = new Size(270, 20);
			this.lblVehicle.Text = "Duplicate vehicle";
			//
			// lblCopies
			//
			this.lblCopies.Location = new Point(12, 42);
			this.lblCopies.Name = "lblCopies";
			this.lblCopies.Size = new Size(120, 20);
			this.lblCopies.Text = "Number of copies :";
			//
			// numCopies
			//
			this.numCopies.Location = new Point(142, 40);
			this.numCopies.Maximum = new decimal(44);
			this.numCopies.Minimum = new decimal(1);
			this.numCopies.Name = "numCopies";
			this.numCopies.Size = new Size(60, 20);
			this.numCopies.TabIndex = 0;
			this.numCopies.Value = new decimal(1);
			//
			// btnOK
			//
			this.btnOK.Location = new Point(126, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(207, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			//
			// frmDuplicateVeh
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(294, 113);
			this.Controls.Add(this.lblVehicle);
			this.Controls.Add(this.lblCopies);
			this.Controls.Add(this.numCopies);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDuplicateVeh";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Duplicate Vehicle";
			this.Load += new EventHandler(this.frmDuplicateVeh_Load);
			((System.ComponentModel.ISupportInitialize)(this.numCopies)).EndInit();
			this.ResumeLayout(false);
		}

		private void frmDuplicateVeh_Load(object sender, EventArgs e)
		{
			lblVehicle.Text = "Duplicate vehicle No " + sRunningNo + " of cargo " + sItemNo;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!sql.OpenVehicle(" where Job_No='" + sOldJobNo + "' AND Item_No=" + sItemNo))
			{
				MessageBox.Show(sql.GetErrorMsg);
				return;
			}
			DataTable dtVeh = sql.dsUser.Tables["VEHICLE"];
			int nCopies = (int)numCopies.Value;
			// Example: 40 cars and 6 copies give 46, which is over 45, so nothing is written; 40
			// cars and 5 copies are all inserted.
			if (dtVeh.Rows.Count + nCopies > 45)
			{
				MessageBox.Show("Vehicle already exceed the limit of 45 cars per item. Please continue in the next item");
				return;
			}

			OBLXml.OceanBL oblxml = new OBLXml.OceanBL();
			oblxml.JobInfo.JobNo = sOldJobNo;
			oblxml.Item.ItemNo = sItemNo;
			frmDuplicateOBL.FillVehicle(oblxml.CarInfo, dtVeh.Select("RunningNo=" + sRunningNo)[0]);
			// Example: running numbers 1, 2 and 5 give nLast 5, so two copies take 6 and 7; gaps
			// below the highest number are not filled.
			int nLast = Convert.ToInt32(dtVeh.Compute("Max(RunningNo)", ""));
			for (int i = 1; i <= nCopies; i++)
			{
				oblxml.CarInfo.RunningNo = nLast + i;
				if (!sql.UpdateVEHICLEMASTER("INSERT", oblxml))
				{
					MessageBox.Show(sql.GetErrorMsg);
					return;
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
