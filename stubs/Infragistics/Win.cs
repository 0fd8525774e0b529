// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win), built on
// System.Windows.Forms. Only the types, members and enum values that the program uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { True, False }
	public enum UIElementBorderStyle { None, Dotted }
	public enum HAlign { Center, Right }
	public enum DropDownStyle { DropDown }
	public enum ButtonDisplayStyle { Always }
	public enum EmbeddableElementDisplayStyle { Office2003 }

	/// <summary>Colours and alignment shared by a control; a change repaints the controls that use it.</summary>
	public class Appearance
	{
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private HAlign? textHAlign;
		private readonly List<Control> users = new List<Control>();
		internal event EventHandler Changed;

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; OnChanged(); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; OnChanged(); }
		}

		public Color BackColorDisabled { get; set; }
		public Color ForeColorDisabled { get; set; }

		public HAlign TextHAlign
		{
			get { return textHAlign ?? HAlign.Center; }
			set { textHAlign = value; OnChanged(); }
		}

		internal HAlign? TextHAlignSet
		{
			get { return textHAlign; }
		}

		/// <summary>The control leaves the old appearance and takes the colours of the new one, now and on each
		/// later change; the new one is returned for the control to keep.</summary>
		internal static Appearance Move(Appearance old, Appearance value, Control control)
		{
			if (old != null)
				old.users.Remove(control);
			value.users.Add(control);
			value.Paint(control);
			return value;
		}

		internal Appearance Clone()
		{
			Appearance copy = new Appearance();
			copy.backColor = backColor;
			copy.foreColor = foreColor;
			copy.textHAlign = textHAlign;
			copy.BackColorDisabled = BackColorDisabled;
			copy.ForeColorDisabled = ForeColorDisabled;
			return copy;
		}

		private void Paint(Control control)
		{
			if (!backColor.IsEmpty)
				control.BackColor = backColor;
			if (!foreColor.IsEmpty)
				control.ForeColor = foreColor;
		}

		private void OnChanged()
		{
			foreach (Control control in users)
				Paint(control);
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>A point of a grid; GetContext gives the row under the point, or null.</summary>
	public class UIElement
	{
		private readonly Func<Point, object> hitTest;
		private readonly object context;

		internal UIElement(Func<Point, object> hitTest, object context)
		{
			this.hitTest = hitTest;
			this.context = context;
		}

		public UIElement ElementFromPoint(Point point)
		{
			return new UIElement(hitTest, hitTest == null ? null : hitTest(point));
		}

		public object GetContext(Type type)
		{
			if (context != null && type.IsInstanceOfType(context))
				return context;
			return null;
		}
	}

	public class ValueListItem
	{
		public ValueListItem()
		{
		}

		internal ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public object DataValue { get; set; }
		public string DisplayText { get; set; }

		public override string ToString()
		{
			return DisplayText;
		}
	}

	public class ValueListItemsCollection
	{
		internal readonly List<ValueListItem> List = new List<ValueListItem>();
		internal Action<ValueListItem> Added;

		public void Add(ValueListItem item)
		{
			List.Add(item);
			if (Added != null)
				Added(item);
		}

		public void Add(object dataValue, string displayText)
		{
			Add(new ValueListItem(dataValue, displayText));
		}
	}

	/// <summary>Codes and their texts; a grid column with a value list shows the text of each code.</summary>
	public class ValueList
	{
		private readonly ValueListItemsCollection items = new ValueListItemsCollection();

		public ValueListItemsCollection ValueListItems
		{
			get { return items; }
		}

		internal string TextOf(object value)
		{
			string s = Convert.ToString(value);
			foreach (ValueListItem item in items.List)
			{
				if (Equals(item.DataValue, value) || Convert.ToString(item.DataValue) == s)
					return item.DisplayText;
			}
			return s;
		}
	}

	public class ValueListsCollection
	{
		public void Clear()
		{
		}
	}
}
