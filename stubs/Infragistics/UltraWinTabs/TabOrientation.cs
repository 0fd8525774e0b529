// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinTabs).
// Only the enum value that the program uses.
namespace Infragistics.Win.UltraWinTabs
{
	public enum TabOrientation { LeftTop }
}
