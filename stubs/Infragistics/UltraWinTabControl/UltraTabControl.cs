// Stand-in for the Infragistics WinForms controls (tab control, tabs and pages), built on
// System.Windows.Forms. Only the types, members and enum values that the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Excel, VisualStudio, OneNote }

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		private readonly UltraTab previousSelectedTab;

		public SelectedTabChangedEventArgs(UltraTab previousSelectedTab)
		{
			this.previousSelectedTab = previousSelectedTab;
		}

		/// <summary>The tab selected before; null for the first selection.</summary>
		public UltraTab PreviousSelectedTab
		{
			get { return previousSelectedTab; }
		}
	}

	public class UltraTabPageControl : Panel
	{
	}

	public class UltraTabSharedControlsPage : Panel
	{
	}

	public class UltraTab
	{
		private string text;
		private bool visible = true;
		private bool enabled = true;
		internal UltraTabControl Owner;

		public UltraTabPageControl TabPage { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; Refresh(); }
		}

		public int Index
		{
			get { return Owner == null ? -1 : Owner.Tabs.List.IndexOf(this); }
		}

		/// <summary>Setting true shows this tab's page and raises SelectedTabChanged.</summary>
		public bool Selected
		{
			get { return Owner != null && Owner.SelectedTab == this; }
			set
			{
				if (value && Owner != null)
					Owner.Select(this);
			}
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (!visible && Selected)
					Owner.SelectFirstVisible();
				Refresh();
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Refresh(); }
		}

		private void Refresh()
		{
			if (Owner != null)
				Owner.Invalidate();
		}
	}

	public class UltraTabsCollection
	{
		private readonly UltraTabControl owner;
		internal readonly List<UltraTab> List = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControl owner)
		{
			this.owner = owner;
		}

		public UltraTab this[int index]
		{
			get { return List[index]; }
		}

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
			{
				tab.Owner = owner;
				List.Add(tab);
				if (tab.TabPage != null && tab.TabPage.Parent != owner)
					owner.Controls.Add(tab.TabPage);
			}
			if (owner.SelectedTab == null)
				owner.SelectFirstVisible();
			owner.PerformLayout();
			owner.Invalidate();
		}
	}

	/// <summary>
	/// Tab headers along the top (or down the left for LeftTop, text running upwards); the selected
	/// tab's page fills the rest and the other pages are hidden.
	/// </summary>
	public class UltraTabControl : Control, ISupportInitialize
	{
		private const int HeaderHeight = 21;
		private readonly UltraTabsCollection tabs;
		private UltraTab selected;
		private UltraTabSharedControlsPage sharedControlsPage;
		private TabOrientation? tabOrientation;
		private Font boldFont;

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabControl()
		{
			tabs = new UltraTabsCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public UltraTabsCollection Tabs
		{
			get { return tabs; }
		}

		/// <summary>Controls on this page show under every tab.</summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return sharedControlsPage; }
			set { sharedControlsPage = value; PerformLayout(); }
		}

		/// <summary>
		/// Style is stored but never read in this stub, so every style paints the same plain
		/// headers; the Infragistics control draws each style in its own way.
		/// </summary>
		public UltraTabControlStyle Style { get; set; }

		/// <summary>Unset means tabs along the top (the program sets only LeftTop).</summary>
		public TabOrientation TabOrientation
		{
			// This property has only a setter in this stub, while the Infragistics control also
			// lets TabOrientation be read back.
			set { tabOrientation = value; PerformLayout(); Invalidate(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal UltraTab SelectedTab
		{
			get { return selected; }
		}

		internal void Select(UltraTab tab)
		{
			if (tab == selected)
				return;
			UltraTab previous = selected;
			selected = tab;
			ShowPages();
			Invalidate();
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, new SelectedTabChangedEventArgs(previous));
		}

		internal void SelectFirstVisible()
		{
			foreach (UltraTab tab in tabs.List)
			{
				if (tab.Visible)
				{
					Select(tab);
					return;
				}
			}
		}

		private void ShowPages()
		{
			foreach (UltraTab tab in tabs.List)
			{
				if (tab.TabPage != null && tab != selected)
					tab.TabPage.Visible = false;
			}
			if (selected != null && selected.TabPage != null)
			{
				selected.TabPage.Visible = true;
				selected.TabPage.BringToFront();
			}
		}

		private bool LeftTabs
		{
			// In this stub, any orientation that has been set puts the headers down the left, even
			// a top one; the Infragistics control places the tabs where the value says.
			get { return tabOrientation.HasValue; }
		}

		/// <summary>Header rectangles of the visible tabs, in tab order; LeftTop headers are stacked
		/// in a strip HeaderHeight wide, as long as their text.</summary>
		private Dictionary<UltraTab, Rectangle> Headers()
		{
			Dictionary<UltraTab, Rectangle> headers = new Dictionary<UltraTab, Rectangle>();
			int at = 0;
			foreach (UltraTab tab in tabs.List)
			{
				if (!tab.Visible)
					continue;
				int length = TextRenderer.MeasureText(tab.Text ?? "", Font).Width + 12;
				headers[tab] = LeftTabs ? new Rectangle(0, at, HeaderHeight, length) : new Rectangle(at, 0, length, HeaderHeight);
				at += length;
			}
			return headers;
		}

		private Rectangle PageBounds()
		{
			if (LeftTabs)
				return new Rectangle(HeaderHeight + 1, 1, Math.Max(Width - HeaderHeight - 2, 0), Math.Max(Height - 2, 0));
			return new Rectangle(1, HeaderHeight + 1, Math.Max(Width - 2, 0), Math.Max(Height - HeaderHeight - 2, 0));
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Rectangle bounds = PageBounds();
			foreach (UltraTab tab in tabs.List)
			{
				if (tab.TabPage != null)
					tab.TabPage.Bounds = bounds;
			}
			if (sharedControlsPage != null && sharedControlsPage.Parent == this)
			{
				sharedControlsPage.Bounds = bounds;
				sharedControlsPage.SendToBack();
			}
			ShowPages();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle page = PageBounds();
			if (boldFont == null || boldFont.FontFamily.Name != Font.FontFamily.Name || boldFont.Size != Font.Size)
				boldFont = new Font(Font, FontStyle.Bold);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, page.X - 1, page.Y - 1, page.Width + 1, page.Height + 1);
			foreach (KeyValuePair<UltraTab, Rectangle> header in Headers())
			{
				Rectangle r = header.Value;
				bool isSelected = header.Key == selected;
				e.Graphics.FillRectangle(isSelected ? SystemBrushes.Window : SystemBrushes.Control, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
				GraphicsState state = e.Graphics.Save();
				if (LeftTabs)
				{
					// text running upwards: turn the header on its side and draw into it
					e.Graphics.TranslateTransform(r.X, r.Bottom);
					e.Graphics.RotateTransform(-90);
					r = new Rectangle(0, 0, r.Height, r.Width);
				}
				TextRenderer.DrawText(e.Graphics, header.Key.Text ?? "", isSelected ? boldFont : Font, r,
					header.Key.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				e.Graphics.Restore(state);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			foreach (KeyValuePair<UltraTab, Rectangle> header in Headers())
			{
				if (header.Value.Contains(e.Location) && header.Key.Enabled)
					Select(header.Key);
			}
		}
	}
}
