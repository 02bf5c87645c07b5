// Stands in for the Infragistics WPF controls' selection kinds.
namespace Infragistics.Windows.Controls
{
	public enum SelectionType
	{
		Extended
	}
}
