// Stands in for the Infragistics data presenter's field settings.
using System.Windows;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>
	/// Settings of one field (or, as a layout's FieldSettings, of all its fields). The stand-in grid
	/// acts on AllowEdit, AllowResize, CellMinWidth, CellValuePresenterStyle and the Format and
	/// FormatProvider of a XamDateTimeEditor EditorStyle, and keeps the others as set.
	/// </summary>
	public class FieldSettings
	{
		public FieldSettings()
		{
			AllowEdit = true;
			AllowResize = true;
		}

		public bool AllowCellVirtualization { get; set; }

		public Style EditorStyle { get; set; }

		public TextAlignment LabelTextAlignment { get; set; }

		public double CellMinWidth { get; set; }

		public bool AllowResize { get; set; }

		public bool AllowEdit { get; set; }

		public Style CellValuePresenterStyle { get; set; }

		public CellClickAction CellClickAction { get; set; }
	}
}
