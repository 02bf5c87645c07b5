// Stands in for the ComponentOne WPF chart's axis scroll bar, which the report looks for to hide it.
using System.Windows.Controls.Primitives;

namespace C1.WPF.C1Chart
{
	public class AxisScrollBar : ScrollBar
	{
	}
}
