// Stands in for the Infragistics data presenter's layout settings.
using Infragistics.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>
	/// Settings of a grid or of one field layout. The stand-in grid acts on AutoGenerateFields,
	/// AllowClipboardOperations, CopyFieldLabelsToClipboard and HighlightAlternateRecords and keeps
	/// the others as set.
	/// </summary>
	public class FieldLayoutSettings
	{
		public FieldLayoutSettings()
		{
			AutoGenerateFields = true;
		}

		public bool AutoGenerateFields { get; set; }

		public AllowClipboardOperations AllowClipboardOperations { get; set; }

		public bool CopyFieldLabelsToClipboard { get; set; }

		public bool AllowDelete { get; set; }

		public SelectionType SelectionTypeRecord { get; set; }

		public DataRecordSizingMode DataRecordSizingMode { get; set; }

		public bool HighlightAlternateRecords { get; set; }
	}
}
