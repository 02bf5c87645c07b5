// Stands in for the Infragistics data presenter's setting values.
namespace Infragistics.Windows.DataPresenter
{
	public enum AllowClipboardOperations
	{
		None,
		All
	}

	public enum GroupByAreaLocation
	{
		AboveDataArea
	}

	public enum DataRecordSizingMode
	{
		SizableSynchronized
	}

	public enum CellClickAction
	{
		SelectCell
	}
}
