// Stands in for the Infragistics data presenter's cell element, which cell styles name as their target.
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>
	/// Target type of a field's CellValuePresenterStyle. The stand-in grid puts the style's setters
	/// and triggers on its own cells, whose data context is the DataRecord.
	/// </summary>
	public class CellValuePresenter : ContentControl
	{
	}
}
