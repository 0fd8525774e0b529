// Stand-in for the Infragistics WinForms controls (UltraGrid), built on System.Windows.Forms:
// a DataGridView bound to a DataTable. Only the members that the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A grid bound to a DataTable. A click or an arrow key makes the row active (and selected)
	/// before AfterSelectChange, MouseDown and Click are raised. After binding, the active row is
	/// the same row or the one at the same place, as a currency manager keeps it.
	/// </summary>
	public class UltraGrid : Control, ISupportInitialize
	{
		private readonly UltraGridLayout layout = new UltraGridLayout();
		private readonly GridView view;
		private object dataSource;
		private UltraGridRow activeRow;
		private int activeIndex;
		private readonly List<UltraGridRow> selected = new List<UltraGridRow>();
		private bool syncing;

		public event InitializeLayoutEventHandler InitializeLayout;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event CellEventHandler CellChange;

		public UltraGrid()
		{
			view = new GridView(layout, false);
			view.Dock = DockStyle.Fill;
			layout.Grid = this;
			layout.HitTest = delegate(Point point) { return view.RowAt(point); };
			layout.Changed = Rebuild;
			layout.RowsChanged = RowsChanged;
			view.MouseDown += View_MouseDown;
			view.Click += delegate(object sender, EventArgs e) { OnClick(e); };
			view.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
			view.CurrentCellChanged += View_CurrentCellChanged;
			view.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
			view.CellClick += View_CellClick;
			view.HandleCreated += delegate { view.BeginInvoke((MethodInvoker)ShowActive); };
			Controls.Add(view);
		}

		public UltraGridRow ActiveRow
		{
			get { return activeRow; }
			set { Activate(value, false); }
		}

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (value == dataSource)
					return;
				dataSource = value;
				DataBind();
			}
		}

		public UltraGridLayout DisplayLayout
		{
			get { return layout; }
		}

		public RowsCollection Rows
		{
			get { return new RowsCollection(layout); }
		}

		/// <summary>Binds again to DataSource and raises InitializeLayout.</summary>
		public void DataBind()
		{
			layout.Bind(dataSource);
			List<UltraGridRow> rows = layout.RowList;
			if (activeRow == null || !layout.Contains(activeRow))
				activeRow = rows.Count == 0 ? null : rows[Math.Min(activeIndex, rows.Count - 1)];
			selected.RemoveAll(delegate(UltraGridRow row) { return !layout.Contains(row); });
			layout.Initialize(this, InitializeLayout);
		}

		/// <summary>Deletes the rows the user selected; the prompt is never shown here.</summary>
		public void DeleteSelectedRows(bool displayPrompt)
		{
			foreach (UltraGridRow row in selected.ToArray())
			{
				if (layout.Contains(row))
					row.Delete(false);
			}
			selected.Clear();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Makes a row active; by the user it also becomes the selection and raises AfterSelectChange.</summary>
		internal void Activate(UltraGridRow row, bool byUser)
		{
			activeRow = row;
			if (row != null)
				activeIndex = layout.RowList.IndexOf(row);
			ShowActive();
			if (byUser && row != null && !(selected.Count == 1 && selected[0] == row))
			{
				selected.Clear();
				selected.Add(row);
				if (AfterSelectChange != null)
					AfterSelectChange(this, new AfterSelectChangeEventArgs());
			}
		}

		private void ShowActive()
		{
			if (syncing)
				return;
			syncing = true;
			try
			{
				view.ShowCurrent(activeRow);
			}
			finally
			{
				syncing = false;
			}
		}

		private void Rebuild()
		{
			syncing = true;
			try
			{
				view.Build();
			}
			finally
			{
				syncing = false;
			}
			ShowActive();
		}

		/// <summary>Keeps the view and the active row in step with the table; a deleted active row gives way to the row at its place.</summary>
		private void RowsChanged(ListChangedType type)
		{
			if (type == ListChangedType.ItemChanged)
			{
				view.Invalidate();
				return;
			}
			List<UltraGridRow> rows = layout.RowList;
			bool moved = type != ListChangedType.ItemAdded;
			if (activeRow != null && !layout.Contains(activeRow))
			{
				activeRow = rows.Count == 0 ? null : rows[Math.Min(activeIndex, rows.Count - 1)];
				moved = true;
			}
			selected.RemoveAll(delegate(UltraGridRow row) { return !layout.Contains(row); });
			syncing = true;
			try
			{
				view.Reload();
			}
			finally
			{
				syncing = false;
			}
			if (moved)
				ShowActive();
		}

		private void View_MouseDown(object sender, MouseEventArgs e)
		{
			UltraGridRow row = view.RowAt(e.Location);
			if (row != null)
				Activate(row, true);
			OnMouseDown(e);
		}

		private void View_CurrentCellChanged(object sender, EventArgs e)
		{
			if (syncing || !view.ContainsFocus || view.CurrentCell == null)
				return;
			List<UltraGridRow> rows = layout.RowList;
			if (view.CurrentCell.RowIndex < rows.Count)
				Activate(rows[view.CurrentCell.RowIndex], true);
		}

		/// <summary>Raises CellChange when the user starts changing a text cell.</summary>
		private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (!view.IsCurrentCellDirty)
				return;
			DataGridViewCell current = view.CurrentCell;
			List<UltraGridRow> rows = layout.RowList;
			if (current.RowIndex < rows.Count)
				RaiseCellChange(new UltraGridCell(rows[current.RowIndex], view.Shown[current.ColumnIndex]), Convert.ToString(current.EditedFormattedValue));
		}

		/// <summary>A click on an editable tick box turns it over: CellChange with the new text, then the value is stored.</summary>
		private void View_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			List<UltraGridRow> rows = layout.RowList;
			if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.ColumnIndex < 0
				|| !(view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) || !view.Shown[e.ColumnIndex].Editable)
				return;
			UltraGridCell cell = new UltraGridCell(rows[e.RowIndex], view.Shown[e.ColumnIndex]);
			bool ticked = !true.Equals(cell.Value);
			RaiseCellChange(cell, ticked.ToString());
			cell.Value = ticked;
			view.InvalidateCell(e.ColumnIndex, e.RowIndex);
		}

		private void RaiseCellChange(UltraGridCell cell, string text)
		{
			cell.EditText = text;
			if (CellChange != null)
				CellChange(this, new CellEventArgs(cell));
			cell.EditText = null;
		}
	}
}
