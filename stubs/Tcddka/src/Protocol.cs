// Stands in for the Tcddka measurement-data library.
using System;
using System.Collections.Generic;

namespace Tcddka
{
	/// <summary>
	/// One measurement protocol: channels (columns) and rows of a time stamp plus one value and one
	/// non-numeric flag per channel. Values are kept row-major (row * NumCols + column).
	/// </summary>
	public class Protocol
	{
		private class Column
		{
			public string LongName;
			public short UnitId;
			public int NumDecimals;
			public bool LimitsAreValid;
			public double LowerLimit;
			public double UpperLimit;
		}

		private readonly List<Column> columns = new List<Column>();
		private readonly List<DateTime> dates = new List<DateTime>();
		protected readonly List<double> values = new List<double>();
		protected readonly List<bool> nonNumeric = new List<bool>();
		private int selectFrom = -1;
		private int selectTo = -1;

		public Protocol()
		{
			Title = "";
			Ident = "";
			Comments = "";
			DeliveryAdress = "";
			ErrorInfo = "";
		}

		public string Title { get; set; }
		public string Ident { get; set; }
		public string Comments { get; set; }
		public string DeliveryAdress { get; set; }
		public string ErrorInfo { get; set; }
		public bool IsUtc { get; set; }

		public short NumCols { get { return (short)columns.Count; } }
		public int NumRows { get { return dates.Count; } }

		/// <summary>Adds a channel and returns its column index.</summary>
		public short AddColumn(string longName, short unitId, int numDecimals, bool limitsAreValid, double lowerLimit, double upperLimit)
		{
			columns.Add(new Column { LongName = longName, UnitId = unitId, NumDecimals = numDecimals, LimitsAreValid = limitsAreValid, LowerLimit = lowerLimit, UpperLimit = upperLimit });
			return (short)(columns.Count - 1);
		}

		/// <summary>Adds a row: its time stamp and, per column, the value and the non-numeric flag.</summary>
		public void AddRow(DateTime date, double[] rowValues, bool[] rowIsNonNumeric)
		{
			for (int c = 0; c < columns.Count; c++)
			{
				values.Add(rowValues[c]);
				nonNumeric.Add(rowIsNonNumeric[c]);
			}
			dates.Add(date);
		}

		public string get_LongName(short column) { return columns[column].LongName; }
		public short get_UnitId(short column) { return columns[column].UnitId; }
		public int get_NumDecimals(short column) { return columns[column].NumDecimals; }
		public bool get_LimitsAreValid(short column) { return columns[column].LimitsAreValid; }
		public double get_LowerLimit(short column) { return columns[column].LowerLimit; }
		public double get_UpperLimit(short column) { return columns[column].UpperLimit; }

		public DateTime get_Date(int row) { return dates[row]; }

		public DateTime[] DateArray() { return dates.ToArray(); }
		public double[] ValArray() { return values.ToArray(); }
		public bool[] IsNonNumericArray() { return nonNumeric.ToArray(); }

		/// <summary>Marks the rows from..to (inclusive) for Copy; false if the range is not within the rows.</summary>
		public bool Select(int from, int to)
		{
			if (from < 0 || from > to || to >= NumRows)
				return false;
			selectFrom = from;
			selectTo = to;
			return true;
		}

		/// <summary>A new Protocol with the same channels and texts and the selected rows (all rows if none is selected).</summary>
		public object Copy()
		{
			int from = selectFrom < 0 ? 0 : selectFrom;
			int to = selectFrom < 0 ? NumRows - 1 : selectTo;
			Protocol copy = new Protocol { Title = Title, Ident = Ident, Comments = Comments, DeliveryAdress = DeliveryAdress, ErrorInfo = ErrorInfo, IsUtc = IsUtc };
			copy.columns.AddRange(columns);
			int n = columns.Count;
			for (int r = from; r <= to; r++)
			{
				copy.dates.Add(dates[r]);
				copy.values.AddRange(values.GetRange(r * n, n));
				copy.nonNumeric.AddRange(nonNumeric.GetRange(r * n, n));
			}
			return copy;
		}
	}
}
