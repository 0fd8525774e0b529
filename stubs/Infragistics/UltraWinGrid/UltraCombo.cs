// Stand-in for the Infragistics WinForms controls (UltraCombo), built on System.Windows.Forms:
// a TextBox with a drop-down grid of the bound DataTable's rows. Only the members the program uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A combo over the rows of a DataTable. Text, Value and ActiveRow always agree: setting Text
	/// to a row's display text (or value) selects that row and Value becomes its ValueMember cell;
	/// setting Value selects the row with that value and shows its DisplayMember text. Text that
	/// matches no row leaves ActiveRow null. ActiveRow is set before TextChanged is raised.
	/// </summary>
	public class UltraCombo : Control, ISupportInitialize
	{
		private const int ButtonWidth = 17;
		private readonly UltraGridLayout layout = new UltraGridLayout();
		private readonly TextBox box = new TextBox();
		private GridView list;
		private ToolStripDropDown drop;
		private ToolStripControlHost host;
		private object dataSource;
		private string displayMember = "";
		private string valueMember = "";
		private UltraGridRow activeRow;
		private object value;
		private Appearance appearance;
		private UltraComboStyle? dropDownStyle;
		private bool settingText;
		private bool rowsMoved;
		private bool listStale = true;

		public event InitializeLayoutEventHandler InitializeLayout;
		public event EventHandler AfterCloseUp;

		public UltraCombo()
		{
			layout.RowsChanged = RowsChanged;
			layout.Changed = delegate { listStale = true; };
			box.TextChanged += Box_TextChanged;
			box.KeyDown += Box_KeyDown;
			box.KeyPress += Box_KeyPress;
			Controls.Add(box);
			Size = new Size(100, 21);
		}

		public UltraGridRow ActiveRow
		{
			get
			{
				Recheck();
				return activeRow;
			}
		}

		public Appearance Appearance
		{
			get
			{
				if (appearance == null)
					Appearance = new Appearance();
				return appearance;
			}
			set
			{
				appearance = Appearance.Move(appearance, value, box);
			}
		}

		public CharacterCasing CharacterCasing
		{
			get { return box.CharacterCasing; }
			set { box.CharacterCasing = value; }
		}

		/// <summary>Binding raises InitializeLayout; the text is then matched against the new rows.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				layout.Bind(value);
				layout.Initialize(this, InitializeLayout);
				Match();
			}
		}

		public UltraGridLayout DisplayLayout
		{
			get { return layout; }
		}

		public string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value ?? ""; Match(); }
		}

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		/// <summary>DropDownList lets the user type only the start of a row's display text.</summary>
		public UltraComboStyle DropDownStyle
		{
			set { dropDownStyle = value; }
		}

		public int MaxLength
		{
			get { return box.MaxLength; }
			set { box.MaxLength = value; }
		}

		public bool ReadOnly
		{
			get { return box.ReadOnly; }
			set { box.ReadOnly = value; Invalidate(); }
		}

		public override string Text
		{
			get { return box.Text; }
			set
			{
				string text = value ?? "";
				UltraGridRow row = RowForText(text);
				if (row != null && !string.Equals(DisplayText(row), text, StringComparison.OrdinalIgnoreCase))
					text = DisplayText(row);
				SetState(text, row, row == null ? null : RowValue(row));
			}
		}

		public object Value
		{
			get
			{
				Recheck();
				return value;
			}
			set
			{
				UltraGridRow row = value == null ? null : Find(ValueKey, Convert.ToString(value));
				if (row != null)
					SetState(DisplayText(row), row, RowValue(row));
				else
					SetState(Convert.ToString(value), null, value);
			}
		}

		public string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value ?? ""; Match(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private string DisplayKey
		{
			get
			{
				if (displayMember != "")
					return displayMember;
				if (valueMember != "")
					return valueMember;
				return layout.Band.Columns.Count > 0 ? layout.Band.Columns[0].Key : null;
			}
		}

		private string ValueKey
		{
			get { return valueMember != "" ? valueMember : DisplayKey; }
		}

		private string DisplayText(UltraGridRow row)
		{
			return Convert.ToString(row.Cells[DisplayKey].Value);
		}

		private object RowValue(UltraGridRow row)
		{
			return row.Cells[ValueKey].Value;
		}

		private UltraGridRow Find(string key, string text)
		{
			if (key == null || text == "" || !layout.Band.Columns.Exists(key))
				return null;
			UltraGridRow match = null;
			foreach (UltraGridRow row in layout.RowList)
			{
				string cell = Convert.ToString(row.Cells[key].Value);
				if (cell == text)
					return row;
				if (match == null && string.Equals(cell, text, StringComparison.OrdinalIgnoreCase))
					match = row;
			}
			return match;
		}

		/// <summary>The row whose display text, or else whose value, is the text.</summary>
		private UltraGridRow RowForText(string text)
		{
			return Find(DisplayKey, text) ?? Find(ValueKey, text);
		}

		/// <summary>Sets row, value and text together; TextChanged follows only a change of text.</summary>
		private void SetState(string text, UltraGridRow row, object rowValue)
		{
			activeRow = row;
			value = rowValue;
			rowsMoved = false;
			if (box.Text == text)
				return;
			settingText = true;
			try
			{
				box.Text = text;
			}
			finally
			{
				settingText = false;
			}
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>After binding or a change of members, finds the row for the current value or text.</summary>
		private void Match()
		{
			rowsMoved = false;
			UltraGridRow row = value != null ? Find(ValueKey, Convert.ToString(value)) : RowForText(box.Text);
			activeRow = row;
			if (row != null)
				value = RowValue(row);
		}

		private void RowsChanged(ListChangedType type)
		{
			if (type != ListChangedType.ItemChanged)
				rowsMoved = true;
			if (list != null && drop.Visible)
				list.Reload();
		}

		/// <summary>After rows came or went, finds the row for the value or text again.</summary>
		private void Recheck()
		{
			if (!rowsMoved)
				return;
			rowsMoved = false;
			Match();
		}

		private void Box_TextChanged(object sender, EventArgs e)
		{
			if (settingText)
				return;
			activeRow = RowForText(box.Text);
			value = activeRow == null ? null : RowValue(activeRow);
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>Typing completes to the first row whose display text starts with what was typed.</summary>
		private void Box_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsControl(e.KeyChar) || box.ReadOnly || box.SelectionStart + box.SelectionLength != box.Text.Length)
				return;
			string typed = box.Text.Substring(0, box.SelectionStart) + e.KeyChar;
			if (box.CharacterCasing == CharacterCasing.Upper)
				typed = typed.ToUpper();
			string key = DisplayKey;
			if (key != null && layout.Band.Columns.Exists(key))
			{
				foreach (UltraGridRow row in layout.RowList)
				{
					string text = DisplayText(row);
					if (text.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
					{
						e.Handled = true;
						SetState(text, row, RowValue(row));
						if (box.Text == text)
							box.Select(typed.Length, text.Length - typed.Length);
						return;
					}
				}
			}
			if (dropDownStyle.HasValue)
				e.Handled = true;
		}

		private void Box_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
				DropDown();
			OnKeyDown(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			box.Focus();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			box.SetBounds(0, 0, Math.Max(Width - ButtonWidth, 0), Height);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle button = new Rectangle(Width - ButtonWidth, 0, ButtonWidth, Height);
			ControlPaint.DrawComboButton(e.Graphics, button, Enabled && !box.ReadOnly ? ButtonState.Normal : ButtonState.Inactive);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.X >= Width - ButtonWidth)
				DropDown();
		}

		/// <summary>Shows the rows under the combo; picking one sets the text, closing raises AfterCloseUp.</summary>
		private void DropDown()
		{
			if (box.ReadOnly || !Enabled)
				return;
			if (list == null)
			{
				list = new GridView(layout, true);
				list.CellMouseClick += delegate(object sender, DataGridViewCellMouseEventArgs e)
				{
					if (e.RowIndex >= 0 && e.RowIndex < layout.RowList.Count)
						Pick(layout.RowList[e.RowIndex]);
				};
				list.KeyDown += List_KeyDown;
				host = new ToolStripControlHost(list);
				host.AutoSize = false;
				host.Margin = Padding.Empty;
				host.Padding = Padding.Empty;
				drop = new ToolStripDropDown();
				drop.Padding = Padding.Empty;
				drop.Items.Add(host);
				drop.Closed += delegate
				{
					if (AfterCloseUp != null)
						AfterCloseUp(this, EventArgs.Empty);
				};
			}
			if (listStale)
				list.Build();
			else
				list.Reload();
			listStale = false;
			int width = list.RowHeadersVisible ? list.RowHeadersWidth : 0;
			foreach (UltraGridColumn column in list.Shown)
				width += Math.Max(column.Width, 5);
			Size size = new Size(Math.Max(Width, width + SystemInformation.VerticalScrollBarWidth + 4),
				list.ColumnHeadersHeight + Math.Max(1, Math.Min(layout.RowList.Count, 8)) * list.RowTemplate.Height + 4);
			list.Size = size;
			host.Size = size;
			drop.Show(this, new Point(0, Height));
			list.Location = Point.Empty;
			list.ShowCurrent(activeRow);
			list.Focus();
		}

		private void List_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && list.CurrentCell != null && list.CurrentCell.RowIndex < layout.RowList.Count)
				Pick(layout.RowList[list.CurrentCell.RowIndex]);
			else if (e.KeyCode == Keys.Escape)
				drop.Close();
		}

		private void Pick(UltraGridRow row)
		{
			SetState(DisplayText(row), row, RowValue(row));
			drop.Close();
			box.Focus();
			box.SelectAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && drop != null)
				drop.Dispose();
			base.Dispose(disposing);
		}
	}
}
