// Stands in for the Infragistics data presenter's selection.
using System.Collections;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>The selected rows of a grid.</summary>
	public class SelectedItemHolder
	{
		internal SelectedItemHolder(IList selectedRows)
		{
			Records = new SelectedRecordCollection(selectedRows);
		}

		public SelectedRecordCollection Records { get; private set; }

		/// <summary>Cells selected on their own: none, as the stand-in selects whole rows only.</summary>
		public IEnumerable Cells
		{
			get { return new Cell[0]; }
		}
	}

	/// <summary>Live view of the selected records, in the order they were selected.</summary>
	public class SelectedRecordCollection : IEnumerable
	{
		private readonly IList _rows;

		internal SelectedRecordCollection(IList rows)
		{
			_rows = rows;
		}

		public int Count
		{
			get { return _rows.Count; }
		}

		public Record this[int index]
		{
			get { return (Record)_rows[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return _rows.GetEnumerator();
		}
	}
}
