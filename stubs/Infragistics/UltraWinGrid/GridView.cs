// Stand-in for the Infragistics WinForms controls: the DataGridView that shows a grid layout
// (used by UltraGrid and by UltraCombo's drop-down), built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Shows the layout's visible columns and its rows in virtual mode.</summary>
	internal class GridView : DataGridView
	{
		private readonly UltraGridLayout layout;
		private readonly bool pickList;
		internal readonly List<UltraGridColumn> Shown = new List<UltraGridColumn>();

		internal GridView(UltraGridLayout layout, bool pickList)
		{
			this.layout = layout;
			this.pickList = pickList;
			VirtualMode = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
			RowHeadersWidth = 22;
			RowTemplate.Height = 19;
		}

		/// <summary>Builds the columns from the layout and sets the row count.</summary>
		internal void Build()
		{
			Shown.Clear();
			Shown.AddRange(layout.ShownColumns());
			RowCount = 0;
			Columns.Clear();
			foreach (UltraGridColumn column in Shown)
			{
				DataGridViewColumn dc;
				if (column.DataType == typeof(bool) && column.ValueList == null)
					dc = new DataGridViewCheckBoxColumn();
				else
					dc = new DataGridViewTextBoxColumn();
				// a tick box is toggled by the owner on a click, never by the view itself
				bool tick = dc is DataGridViewCheckBoxColumn;
				dc.HeaderText = column.Header.Caption;
				dc.Width = Math.Max(column.Width, 5);
				dc.FillWeight = Math.Max(column.Width, 5);
				dc.SortMode = DataGridViewColumnSortMode.NotSortable;
				dc.ReadOnly = pickList || tick || !column.Editable;
				HAlign? align = column.CellAppearance.TextHAlignSet;
				if (align.HasValue)
					dc.DefaultCellStyle.Alignment = align.Value == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
				Columns.Add(dc);
			}
			AutoSizeColumnsMode = layout.AutoFitColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			RowHeadersVisible = layout.Override.RowSelectors != DefaultableBoolean.False;
			Color back = layout.Override.RowAppearance.BackColor;
			DefaultCellStyle.BackColor = back.IsEmpty ? SystemColors.Window : back;
			Color alternate = layout.Override.RowAlternateAppearance.BackColor;
			AlternatingRowsDefaultCellStyle.BackColor = alternate.IsEmpty ? DefaultCellStyle.BackColor : alternate;
			Color background = layout.Appearance.BackColor;
			BackgroundColor = background.IsEmpty ? SystemColors.Window : background;
			Reload();
		}

		internal void Reload()
		{
			if (Columns.Count > 0)
				RowCount = layout.RowList.Count;
			Invalidate();
		}

		protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
		{
			List<UltraGridRow> rows = layout.RowList;
			if (e.RowIndex >= rows.Count || e.ColumnIndex >= Shown.Count)
				return;
			UltraGridCell cell = new UltraGridCell(rows[e.RowIndex], Shown[e.ColumnIndex]);
			if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
				e.Value = cell.Value is bool ? cell.Value : false;
			else
				e.Value = cell.Text;
			base.OnCellValueNeeded(e);
		}

		protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
		{
			List<UltraGridRow> rows = layout.RowList;
			if (e.RowIndex < rows.Count && e.ColumnIndex < Shown.Count)
				new UltraGridCell(rows[e.RowIndex], Shown[e.ColumnIndex]).Value = e.Value;
			base.OnCellValuePushed(e);
		}

		/// <summary>Enter is left to the owner's KeyDown handlers instead of moving down a row.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter)
				return false;
			return base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				return true;
			return base.ProcessDataGridViewKey(e);
		}

		/// <summary>The row under a point of the view, or null over headers and empty space.</summary>
		internal UltraGridRow RowAt(Point point)
		{
			HitTestInfo hit = HitTest(point.X, point.Y);
			List<UltraGridRow> rows = layout.RowList;
			if (hit.RowIndex >= 0 && hit.RowIndex < rows.Count
				&& (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
				return rows[hit.RowIndex];
			return null;
		}

		/// <summary>Marks a row as the current one without raising the owner's events.</summary>
		internal void ShowCurrent(UltraGridRow row)
		{
			int index = row == null ? -1 : layout.RowList.IndexOf(row);
			if (index < 0 || index >= RowCount || ColumnCount == 0)
			{
				CurrentCell = null;
				ClearSelection();
				return;
			}
			if (CurrentCell == null || CurrentCell.RowIndex != index)
				CurrentCell = Rows[index].Cells[0];
		}
	}
}
