// Stands in for the ComponentOne WPF chart's data series.
using System.ComponentModel;
using System.Windows.Media;

namespace C1.WPF.C1Chart
{
	/// <summary>
	/// One line of the chart: its Values, the legend Label, the line's brush, thickness and dashes.
	/// </summary>
	public class DataSeries : INotifyPropertyChanged
	{
		private string _label;
		private DoubleCollection _values;
		private Brush _connectionStroke;
		private double _connectionStrokeThickness = 1;
		private DoubleCollection _connectionStrokeDashes;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Label
		{
			get { return _label; }
			set { _label = value; OnPropertyChanged("Label"); }
		}

		public DoubleCollection Values
		{
			get { return _values; }
			set { _values = value; OnPropertyChanged("Values"); }
		}

		public Brush ConnectionStroke
		{
			get { return _connectionStroke; }
			set { _connectionStroke = value; OnPropertyChanged("ConnectionStroke"); }
		}

		public double ConnectionStrokeThickness
		{
			get { return _connectionStrokeThickness; }
			set { _connectionStrokeThickness = value; OnPropertyChanged("ConnectionStrokeThickness"); }
		}

		public DoubleCollection ConnectionStrokeDashes
		{
			get { return _connectionStrokeDashes; }
			set { _connectionStrokeDashes = value; OnPropertyChanged("ConnectionStrokeDashes"); }
		}

		protected void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}

	/// <summary>A series whose points have their own x values (for a time axis: OLE automation dates).</summary>
	public class XYDataSeries : DataSeries
	{
		private DoubleCollection _xValues;

		public DoubleCollection XValues
		{
			get { return _xValues; }
			set { _xValues = value; OnPropertyChanged("XValues"); }
		}
	}
}
