using System.Collections;
using System.Collections.Generic;

namespace Obbera.Page.Graph
{
	/// <summary>
	/// Key figures of one channel of a measurement: legend, extremes, mean and limits.
	/// </summary>
	public class TGraphItem
	{
		public string Legend { get; set; }
		public double LowerLimit { get; set; }
		public double UpperLimit { get; set; }
		public double Min { get; set; }
		public double Max { get; set; }
		public double MeanValue { get; set; }

		/// <summary>
		/// Limits given as NaN are no limits.
		/// </summary>
		public bool LimitsAreValid
		{
			get { return !double.IsNaN(LowerLimit) && !double.IsNaN(UpperLimit); }
		}
	}

	/// <summary>
	/// The key figures of the channels of a measurement, by channel index.
	/// </summary>
	public class TGraphItems : IEnumerable<TGraphItem>
	{
		private List<TGraphItem> _items = new List<TGraphItem>();

		public TGraphItems(object owner)
		{
		}

		public int Count
		{
			get { return _items.Count; }
		}

		public TGraphItem this[int index]
		{
			get { return _items[index]; }
		}

		/// <summary>
		/// bounds holds the time span of the values with their minimum and maximum; only the
		/// figures are kept.
		/// </summary>
		public void Add(ArrayList bounds, string legend, double lowerLimit, double upperLimit, double max, double min, double mean)
		{
			_items.Add(new TGraphItem { Legend = legend, LowerLimit = lowerLimit, UpperLimit = upperLimit, Max = max, Min = min, MeanValue = mean });
		}

		public void Clear()
		{
			_items.Clear();
		}

		public IEnumerator<TGraphItem> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
