// Stands in for the Infragistics data presenter's field layouts.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>The fields of one kind of data item and their shared settings.</summary>
	public class FieldLayout
	{
		internal FieldLayout(XamDataGrid grid, PropertyDescriptorCollection properties)
		{
			Fields = new FieldCollection(grid);
			FieldSettings = new FieldSettings();
			Settings = new FieldLayoutSettings();
			foreach (PropertyDescriptor property in properties)
			{
				Fields.Add(new Field(property));
			}
		}

		public FieldCollection Fields { get; private set; }

		public FieldSettings FieldSettings { get; private set; }

		public FieldLayoutSettings Settings { get; private set; }
	}

	/// <summary>The grid's field layouts; the grid shows the first.</summary>
	public class FieldLayoutCollection : ObservableCollection<FieldLayout>
	{
	}
}
