using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ra.StandardUI
{
	/// <summary>
	/// Pick list over a DataTable. FillList sets what is shown; after ShowDialog, bSelect tells
	/// whether a row was chosen (double click, Enter or OK) and sSelected holds that row's values in
	/// the order of the listed columns.
	/// </summary>
	public class frmLookup : Form
	{
		public bool bSelect = false;
		public string[] sSelected = new string[10];

		public DataGridView dgvList;
		public Button btnOK;
		public Button btnCancel;

		private string[] sColumns = new string[0];

		public frmLookup()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dgvList = new DataGridView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
			this.SuspendLayout();
			//
			// dgvList
			//
			this.dgvList.AllowUserToAddRows = false;
			this.dgvList.AllowUserToDeleteRows = false;
			this.dgvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dgvList.Location = new Point(8, 8);
			this.dgvList.MultiSelect = false;
			this.dgvList.Name = "dgvList";
			this.dgvList.ReadOnly = true;
			this.dgvList.RowHeadersVisible = false;
			this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvList.Size = new Size(476, 318);
			this.dgvList.TabIndex = 0;
			this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
			//
			// btnOK
			//
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new Point(328, 334);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(409, 334);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			//
			// frmLookup
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(492, 367);
			this.Controls.Add(this.dgvList);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLookup";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Lookup";
			((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the rows of dtSource that match sFilter, with only the columns named in sColumns.
		/// sHeaders and sWidths give each column's caption and width in the same order; all three
		/// lists are split by sSeparator.
		/// </summary>
		public void FillList(string sTitle, DataTable dtSource, string sFilter, string sColumnList, string sHeaderList, string sWidthList, string sSeparator)
		{
			string[] sSep = new string[] { sSeparator };
			string[] sHeaders = sHeaderList.Split(sSep, StringSplitOptions.None);
			string[] sWidths = sWidthList.Split(sSep, StringSplitOptions.None);

			this.Text = sTitle;
			sColumns = sColumnList.Split(sSep, StringSplitOptions.None);
			sSelected = new string[Math.Max(10, sColumns.Length)];

			dgvList.AutoGenerateColumns = false;
			dgvList.Columns.Clear();
			for (int i = 0; i < sColumns.Length; i++)
			{
				DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
				// The table's own spelling of the name is bound, as the lists may differ in case.
				if (dtSource.Columns.Contains(sColumns[i]))
					col.DataPropertyName = dtSource.Columns[sColumns[i]].ColumnName;
				col.HeaderText = i < sHeaders.Length ? sHeaders[i] : sColumns[i];
				if (i < sWidths.Length && sWidths[i].Trim() != "")
					col.Width = Convert.ToInt32(sWidths[i]);
				dgvList.Columns.Add(col);
			}
			dgvList.DataSource = new DataView(dtSource, sFilter, "", DataViewRowState.CurrentRows);
		}

		private void SelectRow()
		{
			if (dgvList.CurrentRow == null) return;

			DataRowView drv = (DataRowView)dgvList.CurrentRow.DataBoundItem;
			for (int i = 0; i < sSelected.Length; i++)
			{
				if (i < sColumns.Length && drv.DataView.Table.Columns.Contains(sColumns[i]))
					sSelected[i] = drv[sColumns[i]].ToString();
				else
					sSelected[i] = "";
			}
			bSelect = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SelectRow();
		}

		private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0) SelectRow();
		}

		/// <summary>
		/// Enter in the list takes the current row; the grid would otherwise use it to move down.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Enter && dgvList.ContainsFocus)
			{
				SelectRow();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
