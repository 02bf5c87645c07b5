// Stands in for the ComponentOne WPF chart's axes.
using System.ComponentModel;

namespace C1.WPF.C1Chart
{
	/// <summary>
	/// Scale of the chart in one direction: from Min to Max (NaN: the data's own limit). The
	/// limits are labelled as dates when IsTime. AnnoTemplate is kept as set.
	/// </summary>
	public class Axis : INotifyPropertyChanged
	{
		private bool _isTime;
		private double _min = double.NaN;
		private double _max = double.NaN;
		private object _annoTemplate;

		public event PropertyChangedEventHandler PropertyChanged;

		public bool IsTime
		{
			get { return _isTime; }
			set { _isTime = value; OnPropertyChanged("IsTime"); }
		}

		public double Min
		{
			get { return _min; }
			set { _min = value; OnPropertyChanged("Min"); }
		}

		public double Max
		{
			get { return _max; }
			set { _max = value; OnPropertyChanged("Max"); }
		}

		public object AnnoTemplate
		{
			get { return _annoTemplate; }
			set { _annoTemplate = value; OnPropertyChanged("AnnoTemplate"); }
		}

		private void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
