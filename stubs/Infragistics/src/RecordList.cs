// Stands in for the Infragistics data presenter's record management: the grid's rows over a data source.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Windows.DataPresenter;

namespace Infragistics.Windows.Helpers
{
	/// <summary>
	/// Read-only list of the DataRecords of a data source, made when asked for, so a source of
	/// many rows costs nothing until the rows are shown.
	/// </summary>
	internal class RecordList : IList
	{
		private readonly XamDataGrid _grid;
		private readonly IList _source;

		internal RecordList(XamDataGrid grid, IEnumerable source)
		{
			_grid = grid;
			_source = source as IList ?? new List<object>(System.Linq.Enumerable.Cast<object>(source));
		}

		public object this[int index]
		{
			get { return new DataRecord(_grid, _source, index); }
			set { throw new NotSupportedException(); }
		}

		public int Count
		{
			get { return _source.Count; }
		}

		public bool IsFixedSize
		{
			get { return true; }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public int IndexOf(object value)
		{
			Record record = value as Record;
			return record != null && record.Source == _source && record.Index < _source.Count ? record.Index : -1;
		}

		public bool Contains(object value)
		{
			return IndexOf(value) >= 0;
		}

		public void CopyTo(Array array, int index)
		{
			for (int i = 0; i < Count; i++)
			{
				array.SetValue(this[i], index + i);
			}
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
			{
				yield return this[i];
			}
		}

		public int Add(object value)
		{
			throw new NotSupportedException();
		}

		public void Clear()
		{
			throw new NotSupportedException();
		}

		public void Insert(int index, object value)
		{
			throw new NotSupportedException();
		}

		public void Remove(object value)
		{
			throw new NotSupportedException();
		}

		public void RemoveAt(int index)
		{
			throw new NotSupportedException();
		}
	}
}
