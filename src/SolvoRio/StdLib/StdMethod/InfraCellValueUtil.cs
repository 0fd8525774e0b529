using System;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace SolvoRio.StdLib.StdMethod
{
	/// <summary>
	/// Combo and grid set-up shared by the screens, and conversions of cell and editor values
	/// that give a default (empty, 0, today) for null, DBNull or text that does not convert.
	/// </summary>
	public class InfraCellValueUtil
	{
		/// <summary>
		/// Binds the combo to dtSource, showing sDisplayMember and taking sValueMember as its Value.
		/// </summary>
		public static void SetupComboBox(ref UltraCombo cmbCombo, DataTable dtSource, string sDisplayMember, string sValueMember)
		{
			cmbCombo.DisplayMember = sDisplayMember;
			cmbCombo.ValueMember = sValueMember;
			cmbCombo.DataSource = dtSource;
		}

		public static string GetStringVal(object oValue)
		{
			if (oValue == null || oValue == DBNull.Value)
				return "";
			return oValue.ToString();
		}

		public static int GetIntVal(object oValue)
		{
			try
			{
				return Convert.ToInt32(oValue);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public static double GetDoubleVal(object oValue)
		{
			try
			{
				return Convert.ToDouble(oValue);
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public static DateTime GetDateVal(object oValue)
		{
			try
			{
				if (oValue != null && oValue != DBNull.Value)
					return Convert.ToDateTime(oValue);
			}
			catch (Exception)
			{
			}
			return DateTime.Today;
		}

		/// <summary>The date without its time of day.</summary>
		public static DateTime ToDate(DateTime dValue)
		{
			return dValue.Date;
		}

		/// <summary>Look of a combo's drop-down list: no row selectors, rows picked whole, read only.</summary>
		public static UltraGridLayout GetUltraComboLayout()
		{
			UltraGridLayout layout = new UltraGridLayout();
			layout.Override.RowSelectors = DefaultableBoolean.False;
			layout.Override.CellClickAction = CellClickAction.RowSelect;
			layout.Override.AllowUpdate = DefaultableBoolean.False;
			return layout;
		}

		/// <summary>Look of a list grid: rows picked whole, no adding, deleting or editing in the grid.</summary>
		public static UltraGridLayout GetUltraGridLayout()
		{
			UltraGridLayout layout = new UltraGridLayout();
			layout.Override.AllowAddNew = AllowAddNew.No;
			layout.Override.AllowDelete = DefaultableBoolean.False;
			layout.Override.AllowUpdate = DefaultableBoolean.False;
			layout.Override.CellClickAction = CellClickAction.RowSelect;
			return layout;
		}
	}
}
