// Stands in for the Infragistics data presenter's records: the rows of the grid.
using System.Collections;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>A row of the grid; Index is its position in the data source.</summary>
	public class Record
	{
		internal Record(IList source, int index)
		{
			Source = source;
			Index = index;
		}

		internal IList Source { get; private set; }

		public int Index { get; private set; }

		public override bool Equals(object obj)
		{
			Record other = obj as Record;
			return other != null && other.Source == Source && other.Index == Index;
		}

		public override int GetHashCode()
		{
			return Index;
		}
	}

	/// <summary>A row that shows one data item, with one cell per field of the grid's field layout.</summary>
	public class DataRecord : Record
	{
		internal DataRecord(XamDataGrid grid, IList source, int index) : base(source, index)
		{
			DataItem = source[index];
			Cells = new CellCollection(grid, this);
		}

		public object DataItem { get; private set; }

		public CellCollection Cells { get; private set; }
	}

	public class CellCollection
	{
		private readonly XamDataGrid _grid;
		private readonly DataRecord _record;

		internal CellCollection(XamDataGrid grid, DataRecord record)
		{
			_grid = grid;
			_record = record;
		}

		public Cell this[int index]
		{
			get { return new Cell(_grid.FieldLayouts[0].Fields[index], _record); }
		}
	}

	/// <summary>The value of one field for one data item, as stored and as the field's converter shows it.</summary>
	public class Cell
	{
		private readonly Field _field;

		internal Cell(Field field, DataRecord record)
		{
			_field = field;
			Record = record;
		}

		public DataRecord Record { get; private set; }

		public object Value
		{
			get { return _field.GetValue(Record.DataItem); }
		}

		public object ConvertedValue
		{
			get { return _field.GetConvertedValue(Record.DataItem); }
		}
	}
}
