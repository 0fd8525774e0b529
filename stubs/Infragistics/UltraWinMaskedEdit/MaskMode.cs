// Stand-in for the Infragistics WinForms controls (namespace Infragistics.Win.UltraWinMaskedEdit).
// Only the enum value that the program uses.
namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { Raw }
}
