// Stand-in for the Infragistics WinForms controls (grid layout: band, columns, settings),
// built on System.Windows.Forms. Only the types, members and enum values that the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AllowAddNew { No }
	public enum RowSizing { Free, AutoFixed }
	public enum CellClickAction { RowSelect, EditAndSelectText, Edit, CellSelect }
	public enum Activation { AllowEdit, Disabled, NoEdit }
	public enum AutoFitStyle { ResizeAllColumns }
	public enum HeaderClickAction { SortSingle }
	public enum MergedCellStyle { Always }
	public enum UltraComboStyle { DropDownList }

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class InitializeLayoutEventArgs : EventArgs
	{
		private readonly UltraGridLayout layout;

		public InitializeLayoutEventArgs(UltraGridLayout layout)
		{
			this.layout = layout;
		}

		public UltraGridLayout Layout
		{
			get { return layout; }
		}
	}

	public class AfterSelectChangeEventArgs : EventArgs
	{
	}

	public class CellEventArgs : EventArgs
	{
		private readonly UltraGridCell cell;

		public CellEventArgs(UltraGridCell cell)
		{
			this.cell = cell;
		}

		public UltraGridCell Cell
		{
			get { return cell; }
		}
	}

	/// <summary>
	/// The layout of a grid or of a combo's drop-down: one band whose columns follow the bound
	/// DataTable, the rows of that table, and the display settings.
	/// </summary>
	public class UltraGridLayout
	{
		private readonly BandsCollection bands;
		private readonly UltraGridOverride over;
		private Appearance appearance;
		private readonly ValueListsCollection valueLists = new ValueListsCollection();
		private bool autoFitColumns;
		private int suspended;
		private DataView view;
		private List<UltraGridRow> rows = new List<UltraGridRow>();
		private bool rowsStale;
		private Dictionary<DataRow, UltraGridRow> byDataRow = new Dictionary<DataRow, UltraGridRow>();

		/// <summary>Set by the owning grid; null for combos and free-standing layouts.</summary>
		internal UltraGrid Grid;
		internal Func<Point, object> HitTest;
		/// <summary>Columns or settings changed: the owner rebuilds what it shows.</summary>
		internal Action Changed;
		/// <summary>The bound rows changed: values only (ItemChanged), one row added or deleted, or more.</summary>
		internal Action<ListChangedType> RowsChanged;

		public UltraGridLayout()
		{
			bands = new BandsCollection(new UltraGridBand(this));
			over = new UltraGridOverride(this);
			Appearance = new Appearance();
		}

		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				if (appearance != null)
					appearance.Changed -= AppearanceChanged;
				appearance = value;
				appearance.Changed += AppearanceChanged;
				OnChanged();
			}
		}

		public bool AutoFitColumns
		{
			get { return autoFitColumns; }
			set { autoFitColumns = value; OnChanged(); }
		}

		public AutoFitStyle AutoFitStyle { get; set; }

		public BandsCollection Bands
		{
			get { return bands; }
		}

		public UltraGridOverride Override
		{
			get { return over; }
		}

		public UIElement UIElement
		{
			get { return new UIElement(HitTest, null); }
		}

		public ValueListsCollection ValueLists
		{
			get { return valueLists; }
		}

		/// <summary>Takes over the settings and appearances of another layout; band and columns stay.</summary>
		public void CopyFrom(UltraGridLayout source)
		{
			suspended++;
			over.CopyFrom(source.over);
			Appearance = source.appearance.Clone();
			autoFitColumns = source.autoFitColumns;
			AutoFitStyle = source.AutoFitStyle;
			suspended--;
			OnChanged();
		}

		internal UltraGridBand Band
		{
			get { return bands[0]; }
		}

		internal void AppearanceChanged(object sender, EventArgs e)
		{
			OnChanged();
		}

		internal void OnChanged()
		{
			if (suspended == 0 && Changed != null)
				Changed();
		}

		/// <summary>Raises InitializeLayout with the view rebuilt once afterwards.</summary>
		internal void Initialize(object sender, InitializeLayoutEventHandler handler)
		{
			suspended++;
			try
			{
				if (handler != null)
					handler(sender, new InitializeLayoutEventArgs(this));
			}
			finally
			{
				suspended--;
			}
			OnChanged();
		}

		/// <summary>Binds to a DataTable: columns follow its columns, rows follow its default view.</summary>
		internal void Bind(object dataSource)
		{
			// Only a DataTable binds in this stub, and any other source gives no columns or rows;
			// the Infragistics grid also binds DataSets, DataViews and other lists.
			DataTable table = dataSource as DataTable;
			if (view != null)
				view.ListChanged -= ListChanged;
			view = table == null ? null : table.DefaultView;
			if (view != null)
				view.ListChanged += ListChanged;
			Band.Columns.Merge(table);
			rowsStale = true;
		}

		internal List<UltraGridRow> RowList
		{
			get
			{
				EnsureRows();
				return rows;
			}
		}

		/// <summary>Rebuilds the rows from the view after a reset, keeping the row objects of rows that stayed.</summary>
		private void EnsureRows()
		{
			if (!rowsStale)
				return;
			Dictionary<DataRow, UltraGridRow> map = new Dictionary<DataRow, UltraGridRow>();
			List<UltraGridRow> list = new List<UltraGridRow>();
			for (int i = 0; view != null && i < view.Count; i++)
			{
				DataRow dr = view[i].Row;
				UltraGridRow row;
				if (!byDataRow.TryGetValue(dr, out row))
					row = new UltraGridRow(this, dr);
				map[dr] = row;
				list.Add(row);
			}
			byDataRow = map;
			rows = list;
			rowsStale = false;
		}

		/// <summary>Whether the row is still one of the bound rows.</summary>
		internal bool Contains(UltraGridRow row)
		{
			UltraGridRow known;
			EnsureRows();
			return byDataRow.TryGetValue(row.DataRow, out known) && known == row;
		}

		/// <summary>Follows the table: a single added or deleted row is applied in place, anything else rebuilds.</summary>
		private void ListChanged(object sender, ListChangedEventArgs e)
		{
			ListChangedType type = e.ListChangedType;
			if (!rowsStale && type != ListChangedType.ItemChanged)
			{
				if (type == ListChangedType.ItemAdded && rows.Count + 1 == view.Count && e.NewIndex <= rows.Count)
				{
					UltraGridRow row = new UltraGridRow(this, view[e.NewIndex].Row);
					rows.Insert(e.NewIndex, row);
					byDataRow[row.DataRow] = row;
				}
				else if (type == ListChangedType.ItemDeleted && rows.Count - 1 == view.Count && e.NewIndex < rows.Count)
				{
					byDataRow.Remove(rows[e.NewIndex].DataRow);
					rows.RemoveAt(e.NewIndex);
				}
				else
					rowsStale = true;
			}
			if (RowsChanged != null)
				RowsChanged(type);
		}

		/// <summary>Visible columns in display order.</summary>
		internal List<UltraGridColumn> ShownColumns()
		{
			List<UltraGridColumn> list = new List<UltraGridColumn>();
			foreach (UltraGridColumn column in Band.Columns.ByPosition())
			{
				if (!column.Hidden)
					list.Add(column);
			}
			return list;
		}
	}

	public class UltraGridOverride
	{
		private readonly UltraGridLayout layout;
		private DefaultableBoolean? allowUpdate;
		private DefaultableBoolean? rowSelectors;
		private CellClickAction? cellClickAction;
		private Appearance rowAlternateAppearance;
		private Appearance rowAppearance;

		internal UltraGridOverride(UltraGridLayout layout)
		{
			this.layout = layout;
			RowAlternateAppearance = new Appearance();
			RowAppearance = new Appearance();
			RowPreviewAppearance = new Appearance();
			RowSelectorAppearance = new Appearance();
		}

		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }

		public DefaultableBoolean AllowUpdate
		{
			// An unset AllowUpdate reads as True in this stub; on the Infragistics override an
			// unset DefaultableBoolean reads as Default.
			get { return allowUpdate ?? DefaultableBoolean.True; }
			set { allowUpdate = value; layout.OnChanged(); }
		}

		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public UIElementBorderStyle BorderStyleRowSelector { get; set; }

		public CellClickAction CellClickAction
		{
			get { return cellClickAction ?? CellClickAction.Edit; }
			set { cellClickAction = value; layout.OnChanged(); }
		}

		public HeaderClickAction HeaderClickAction { get; set; }
		public MergedCellStyle MergedCellStyle { get; set; }

		public Appearance RowAlternateAppearance
		{
			get { return rowAlternateAppearance; }
			set { rowAlternateAppearance = Hook(rowAlternateAppearance, value); }
		}

		public Appearance RowAppearance
		{
			get { return rowAppearance; }
			set { rowAppearance = Hook(rowAppearance, value); }
		}

		public Appearance RowPreviewAppearance { get; set; }
		public Appearance RowSelectorAppearance { get; set; }

		public DefaultableBoolean RowSelectors
		{
			// An unset RowSelectors reads as True in this stub; the Infragistics override gives
			// Default until it is set.
			get { return rowSelectors ?? DefaultableBoolean.True; }
			set { rowSelectors = value; layout.OnChanged(); }
		}

		public RowSizing RowSizing { get; set; }

		private Appearance Hook(Appearance old, Appearance value)
		{
			if (old != null)
				old.Changed -= layout.AppearanceChanged;
			value.Changed += layout.AppearanceChanged;
			layout.OnChanged();
			return value;
		}

		internal void CopyFrom(UltraGridOverride source)
		{
			AllowAddNew = source.AllowAddNew;
			AllowDelete = source.AllowDelete;
			allowUpdate = source.allowUpdate;
			BorderStyleCell = source.BorderStyleCell;
			BorderStyleRow = source.BorderStyleRow;
			BorderStyleRowSelector = source.BorderStyleRowSelector;
			cellClickAction = source.cellClickAction;
			HeaderClickAction = source.HeaderClickAction;
			MergedCellStyle = source.MergedCellStyle;
			RowAlternateAppearance = source.rowAlternateAppearance.Clone();
			RowAppearance = source.rowAppearance.Clone();
			RowPreviewAppearance = source.RowPreviewAppearance.Clone();
			RowSelectorAppearance = source.RowSelectorAppearance.Clone();
			rowSelectors = source.rowSelectors;
			RowSizing = source.RowSizing;
		}
	}

	public class BandsCollection
	{
		private readonly UltraGridBand band;

		internal BandsCollection(UltraGridBand band)
		{
			this.band = band;
		}

		public UltraGridBand this[int index]
		{
			get
			{
				// This stub holds exactly one band, and every index but 0 throws; the Infragistics
				// grid keeps one band for each level of hierarchical data.
				if (index != 0)
					throw new ArgumentOutOfRangeException("index");
				return band;
			}
		}
	}

	public class UltraGridBand
	{
		private readonly UltraGridLayout layout;
		private readonly ColumnsCollection columns;

		internal UltraGridBand(UltraGridLayout layout)
		{
			this.layout = layout;
			columns = new ColumnsCollection(this);
		}

		public ColumnsCollection Columns
		{
			get { return columns; }
		}

		public int Index
		{
			// Always 0 in this stub, because only one band exists; in the Infragistics grid, child
			// bands have higher indexes.
			get { return 0; }
		}

		internal UltraGridLayout Layout
		{
			get { return layout; }
		}
	}

	/// <summary>The band's columns; keys ignore case. Index order is kept apart from display order.</summary>
	public class ColumnsCollection
	{
		private readonly UltraGridBand band;
		private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

		internal ColumnsCollection(UltraGridBand band)
		{
			this.band = band;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public UltraGridColumn this[int index]
		{
			get { return list[index]; }
		}

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = Find(key);
				if (column == null)
					throw new ArgumentException("Key not found: " + key, "key");
				return column;
			}
		}

		public bool Exists(string key)
		{
			return Find(key) != null;
		}

		/// <summary>Adds an unbound column at the index; it is shown first.</summary>
		public UltraGridColumn Insert(int index, string key)
		{
			UltraGridColumn column = new UltraGridColumn(band, key, null);
			list.Insert(index, column);
			column.Header.VisiblePosition = 0;
			band.Layout.OnChanged();
			return column;
		}

		internal UltraGridColumn Find(string key)
		{
			foreach (UltraGridColumn column in list)
			{
				if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
					return column;
			}
			return null;
		}

		internal int IndexOf(UltraGridColumn column)
		{
			return list.IndexOf(column);
		}

		internal List<UltraGridColumn> ByPosition()
		{
			List<UltraGridColumn> order = new List<UltraGridColumn>(list);
			order.Sort(delegate(UltraGridColumn a, UltraGridColumn b)
			{
				int c = a.Header.Position.CompareTo(b.Header.Position);
				return c != 0 ? c : list.IndexOf(a).CompareTo(list.IndexOf(b));
			});
			return order;
		}

		/// <summary>Moves a column to a display position; the others close up behind it.</summary>
		internal void Move(UltraGridColumn column, int position)
		{
			List<UltraGridColumn> order = ByPosition();
			order.Remove(column);
			order.Insert(Math.Max(0, Math.Min(position, order.Count)), column);
			for (int i = 0; i < order.Count; i++)
				order[i].Header.Position = i;
		}

		/// <summary>
		/// Follows the columns of a newly bound table: unbound columns and columns whose key is
		/// still there keep their settings, new table columns are added at the end.
		/// </summary>
		internal void Merge(DataTable table)
		{
			for (int i = list.Count - 1; i >= 0; i--)
			{
				UltraGridColumn column = list[i];
				if (column.DataColumn == null)
					continue;
				column.DataColumn = table == null ? null : Lookup(table, column.Key);
				if (column.DataColumn == null)
					list.RemoveAt(i);
			}
			if (table != null)
			{
				foreach (DataColumn dc in table.Columns)
				{
					if (Find(dc.ColumnName) == null)
					{
						UltraGridColumn column = new UltraGridColumn(band, dc.ColumnName, dc);
						column.Header.Position = list.Count;
						list.Add(column);
					}
				}
			}
			List<UltraGridColumn> order = ByPosition();
			for (int i = 0; i < order.Count; i++)
				order[i].Header.Position = i;
		}

		private static DataColumn Lookup(DataTable table, string key)
		{
			foreach (DataColumn dc in table.Columns)
			{
				if (string.Equals(dc.ColumnName, key, StringComparison.OrdinalIgnoreCase))
					return dc;
			}
			return null;
		}
	}

	public class UltraGridColumn
	{
		private readonly UltraGridBand band;
		private readonly ColumnHeader header;
		private readonly Appearance cellAppearance = new Appearance();
		private Activation cellActivation;
		private CellClickAction? cellClickAction;
		private Type dataType;
		private string format;
		private bool hidden;
		private ValueList valueList;
		private int width = 100;

		internal readonly string Key;
		/// <summary>The bound table column; null for a column inserted by key.</summary>
		internal DataColumn DataColumn;

		internal UltraGridColumn(UltraGridBand band, string key, DataColumn dataColumn)
		{
			this.band = band;
			Key = key;
			DataColumn = dataColumn;
			header = new ColumnHeader(this);
			cellAppearance.Changed += band.Layout.AppearanceChanged;
		}

		public Activation CellActivation
		{
			get { return cellActivation; }
			set { cellActivation = value; Changed(); }
		}

		public Appearance CellAppearance
		{
			get { return cellAppearance; }
		}

		public CellClickAction CellClickAction
		{
			get { return cellClickAction ?? band.Layout.Override.CellClickAction; }
			set { cellClickAction = value; Changed(); }
		}

		public Type DataType
		{
			get { return DataColumn != null ? DataColumn.DataType : (dataType ?? typeof(string)); }
			set { dataType = value; Changed(); }
		}

		public string Format
		{
			get { return format; }
			set { format = value; Changed(); }
		}

		public ColumnHeader Header
		{
			get { return header; }
		}

		public bool Hidden
		{
			get { return hidden; }
			set { hidden = value; Changed(); }
		}

		public UltraGridLayout Layout
		{
			get { return band.Layout; }
		}

		public ValueList ValueList
		{
			get { return valueList; }
			set { valueList = value; Changed(); }
		}

		public int Width
		{
			get { return width; }
			set { width = value; Changed(); }
		}

		internal UltraGridBand Band
		{
			get { return band; }
		}

		/// <summary>A user may change the cell: column and layout allow it and a click edits.</summary>
		internal bool Editable
		{
			get
			{
				CellClickAction action = CellClickAction;
				return cellActivation == Activation.AllowEdit
					&& band.Layout.Override.AllowUpdate != DefaultableBoolean.False
					&& (action == CellClickAction.Edit || action == CellClickAction.EditAndSelectText);
			}
		}

		internal void Changed()
		{
			band.Layout.OnChanged();
		}
	}

	public class ColumnHeader
	{
		private readonly UltraGridColumn column;
		private string caption;

		internal int Position;

		internal ColumnHeader(UltraGridColumn column)
		{
			this.column = column;
		}

		public string Caption
		{
			get { return caption ?? column.Key; }
			set { caption = value; column.Changed(); }
		}

		public int VisiblePosition
		{
			get { return Position; }
			set
			{
				column.Band.Columns.Move(column, value);
				column.Changed();
			}
		}
	}
}
