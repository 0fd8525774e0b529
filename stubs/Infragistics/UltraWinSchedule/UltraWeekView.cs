// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinSchedule),
// built on System.Windows.Forms. The program only places this view; it shows nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	public class UltraWeekView : Control, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
