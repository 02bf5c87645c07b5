using System;
using System.Collections.Generic;



namespace Obbera.Page
{
	/// <summary>
	/// Holds alarm rows as parallel arrays: row i is IDArray[i], DateArray[i] and one value from
	/// each array in the list.
	/// </summary>
	public class VMAlarmArrayList
	{
		private int[] _idArray;
		private DateTime[] _dateValueArray;
		private int _numOfColumns;
		private int _numOfRows;
		private List<double[]> _listValueArrays;
		private string[] _columnHeaders;

		public DateTime[] DateArray { get { return _dateValueArray; } }

		public List<double[]> MeasurementValueArrayAsDoubleArrays { get { return _listValueArrays; } }

		public int NumberOfColumns { get { return _numOfColumns; } }

		public int NumberOfRows { get { return _numOfRows; } }

		public int[] IDArray { get { return _idArray; } }

		public string[] columnHeaders { get { return _columnHeaders; } }

		/// <summary>
		/// creates an alarm object with alarm values
		/// </summary>
		/// <param name="pIdArray">Array of IDs</param>
		/// <param name="pDateArray">Array of datetimes</param>
		/// <param name="pListValueArrays">List of double Arrays for the measurement values</param>
		/// <param name="pColumnHeaders">Array of strings with the id of the channels</param>
		public VMAlarmArrayList(int[] pIdArray, DateTime[] pDateArray, List<double[]> pListValueArrays, string[] pColumnHeaders)
		{
			_idArray = pIdArray;
			_dateValueArray = pDateArray;
			_listValueArrays = pListValueArrays;
			_columnHeaders = pColumnHeaders;

			// The row count comes from the ID array alone; the date and value arrays are assumed
			// to be at least as long.
			_numOfRows = _idArray.Length;
			// Two extra columns for ID and date, e.g. three channel arrays give 5 columns. A null
			// list or ID array throws here.
			_numOfColumns = _listValueArrays.Count + 2;
		}
	}
}
