using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace SolvoRio.StdLib.StdMethod
{
	/// <summary>
	/// Small shared helpers for the screens.
	/// </summary>
	public class clsStd
	{
		/// <summary>
		/// Returns sColumn of the first row of dtSource that matches sFilter, or "" when no row
		/// matches.
		/// </summary>
		public static string DispDesc(DataTable dtSource, string sFilter, string sColumn)
		{
			DataRow[] rows = dtSource.Select(sFilter);
			if (rows.Length > 0)
				return rows[0][sColumn].ToString();
			return "";
		}

		/// <summary>
		/// Adds each part of sSource, split at sSeparator, to arParts.
		/// </summary>
		public static void GetStrPortion(string sSource, string sSeparator, ref ArrayList arParts)
		{
			arParts.AddRange(sSource.Split(new string[] { sSeparator }, StringSplitOptions.None));
		}

		/// <summary>
		/// Shows frmChild as an MDI child of frmParent's MDI parent, or, when frmParent is not an
		/// MDI child, as a window owned by frmParent.
		/// </summary>
		public static void OpenMDILayer2(Form frmParent, ref Form frmChild)
		{
			if (frmParent.MdiParent != null)
			{
				frmChild.MdiParent = frmParent.MdiParent;
				frmChild.Show();
			}
			else
				frmChild.Show(frmParent);
		}
	}
}
