// Stand-in for the Infragistics WinForms controls (grid rows and cells), built on
// System.Windows.Forms. Only the types and members that the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
	public class RowsCollection : IEnumerable
	{
		private readonly UltraGridLayout layout;

		internal RowsCollection(UltraGridLayout layout)
		{
			this.layout = layout;
		}

		public int Count
		{
			get { return layout.RowList.Count; }
		}

		public UltraGridRow this[int index]
		{
			get { return layout.RowList[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return layout.RowList.ToArray().GetEnumerator();
		}
	}

	/// <summary>A row of the bound table; unbound columns keep their values here.</summary>
	public class UltraGridRow
	{
		private readonly UltraGridLayout layout;
		internal readonly DataRow DataRow;
		internal readonly Dictionary<UltraGridColumn, object> Unbound = new Dictionary<UltraGridColumn, object>();

		internal UltraGridRow(UltraGridLayout layout, DataRow dataRow)
		{
			this.layout = layout;
			DataRow = dataRow;
		}

		public CellsCollection Cells
		{
			get { return new CellsCollection(this); }
		}

		public void Activate()
		{
			if (layout.Grid != null)
				layout.Grid.Activate(this, false);
		}

		/// <summary>Deletes the bound row; the prompt is never shown here.</summary>
		public void Delete(bool displayPrompt)
		{
			DataRow.Delete();
		}

		internal UltraGridLayout Layout
		{
			get { return layout; }
		}
	}

	public class CellsCollection
	{
		private readonly UltraGridRow row;

		internal CellsCollection(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridCell this[int index]
		{
			get { return new UltraGridCell(row, row.Layout.Band.Columns[index]); }
		}

		public UltraGridCell this[string key]
		{
			get { return new UltraGridCell(row, row.Layout.Band.Columns[key]); }
		}
	}

	public class UltraGridCell
	{
		private readonly UltraGridRow row;
		private readonly UltraGridColumn column;
		/// <summary>The text being edited, while a CellChange event is raised.</summary>
		internal string EditText;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public UltraGridBand Band
		{
			get { return column.Band; }
		}

		/// <summary>The bound value (DBNull when empty); set writes straight to the DataRow.</summary>
		public object Value
		{
			get
			{
				if (column.DataColumn == null)
				{
					object value;
					return row.Unbound.TryGetValue(column, out value) ? value : DBNull.Value;
				}
				return row.DataRow[column.DataColumn];
			}
			set
			{
				if (column.DataColumn == null)
				{
					row.Unbound[column] = value;
					if (row.Layout.RowsChanged != null)
						row.Layout.RowsChanged(ListChangedType.ItemChanged);
					return;
				}
				object v = value ?? DBNull.Value;
				if (v is string && (string)v == "" && column.DataColumn.DataType != typeof(string))
					v = DBNull.Value;
				row.DataRow[column.DataColumn] = v;
			}
		}

		/// <summary>The text shown: the value list's text for a code, or the value in the column's format.</summary>
		public string Text
		{
			get
			{
				if (EditText != null)
					return EditText;
				object value = Value;
				if (column.ValueList != null)
					return column.ValueList.TextOf(value);
				IFormattable formattable = value as IFormattable;
				if (column.Format != null && formattable != null)
					return formattable.ToString(column.Format, null);
				return Convert.ToString(value);
			}
		}

		internal UltraGridRow Row
		{
			get { return row; }
		}

		internal UltraGridColumn Column
		{
			get { return column; }
		}
	}
}
