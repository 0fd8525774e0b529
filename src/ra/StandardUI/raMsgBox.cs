/*
 * Shows a modal message box with the given text and title, one OK button and the error icon.
 */
using System;
using System.Windows.Forms;

namespace ra.StandardUI
{
	/// <summary>
	/// Standard message boxes.
	/// </summary>
	public class raMsgBox
	{
		public static void GeneralError(string sMessage, string sTitle)
		{
			MessageBox.Show(sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
