// Stand-in for the Infragistics WinForms controls (text, numeric, date and list editors), built on
// System.Windows.Forms. Only the types, members and enum values that the program uses.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Double }

	/// <summary>A TextBox; Value is its text and ValueChanged follows TextChanged.</summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		private Appearance appearance;

		public event EventHandler ValueChanged;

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
				appearance = Appearance.Move(appearance, value, this);
			}
		}

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		public ScrollBars Scrollbars
		{
			get { return ScrollBars; }
			set { ScrollBars = value; }
		}

		public object Value
		{
			get { return Text; }
			set { Text = Convert.ToString(value); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}

	/// <summary>A TextBox holding a number: Value is an int, or a double when NumericType is Double.</summary>
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		private Appearance appearance;
		private NumericType? numericType;

		public UltraNumericEditor()
		{
			Text = "0";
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
				appearance = Appearance.Move(appearance, value, this);
			}
		}

		public bool FlatMode { get; set; }
		public MaskMode MaskDisplayMode { get; set; }
		public string MaskInput { get; set; }
		public object MaxValue { get; set; }
		public object MinValue { get; set; }

		/// <summary>Unset means Integer (the program sets only Double).</summary>
		public NumericType NumericType
		{
			set { numericType = value; }
		}

		public char PromptChar { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
		public bool SpinWrap { get; set; }

		public object Value
		{
			get
			{
				double number;
				double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
				if (numericType.HasValue)
					return number;
				return Convert.ToInt32(number);
			}
			set
			{
				if (numericType.HasValue)
					Text = Convert.ToDouble(value).ToString(CultureInfo.CurrentCulture);
				else
					Text = Convert.ToInt32(value).ToString(CultureInfo.CurrentCulture);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Only digits, a minus sign and (for Double) the decimal separator can be typed.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-'
				&& !(numericType.HasValue && separator.IndexOf(e.KeyChar) >= 0))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	/// <summary>A DateTimePicker whose Value is an object: a DateTime, or null when empty.</summary>
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		private Appearance appearance;
		private string formatString;
		private bool empty;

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
				appearance = Appearance.Move(appearance, value, this);
			}
		}

		public System.DateTime DateTime
		{
			get { return base.Value; }
			set { Value = value; }
		}

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		public string FormatString
		{
			get { return formatString; }
			set { formatString = value; ShowFormat(); }
		}

		public string MaskInput { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
		public bool SpinWrap { get; set; }

		public new object Value
		{
			get { return empty ? null : (object)base.Value; }
			set
			{
				empty = !(value is System.DateTime);
				if (!empty)
					base.Value = (System.DateTime)value;
				ShowFormat();
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void ShowFormat()
		{
			if (empty || formatString != null)
			{
				Format = DateTimePickerFormat.Custom;
				CustomFormat = empty ? " " : formatString;
			}
			else
				Format = DateTimePickerFormat.Short;
		}
	}

	/// <summary>A ComboBox of value list items; Text is the item's text and Value its data value.</summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private readonly ValueListItemsCollection items = new ValueListItemsCollection();

		public UltraComboEditor()
		{
			items.Added = AddItem;
		}

		public new ValueListItemsCollection Items
		{
			get { return items; }
		}

		public new DropDownStyle DropDownStyle { get; set; }

		/// <summary>The data value of the item whose text is shown; otherwise the text, or null when empty.</summary>
		public object Value
		{
			get
			{
				foreach (ValueListItem item in items.List)
				{
					if (item.DisplayText == Text)
						return item.DataValue;
				}
				return Text == "" ? null : Text;
			}
			set
			{
				foreach (ValueListItem item in items.List)
				{
					if (Convert.ToString(item.DataValue) == Convert.ToString(value))
					{
						SelectedItem = item;
						// Mono keeps the selection when Text is emptied, so the item's text is shown again here
						Text = item.DisplayText;
						return;
					}
				}
				SelectedIndex = -1;
				Text = Convert.ToString(value);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void AddItem(ValueListItem item)
		{
			base.Items.Add(item);
		}
	}
}
