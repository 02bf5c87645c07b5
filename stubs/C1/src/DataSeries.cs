// Stands in for the ComponentOne WPF chart's data series.
using System.ComponentModel;
using System.Windows.Media;

namespace C1.WPF.C1Chart
{
	/// <summary>The shape drawn at each point of a series.</summary>
	public enum Marker
	{
		None,
		Box,
		Dot,
		Triangle,
		Diamond,
		Star8,
		Cross,
		Hexagon
	}

	/// <summary>
	/// One line of the chart: its Values, the legend Label, the line's brush, thickness and dashes,
	/// and the marker at its points (the stand-in draws every marker as a plain dot).
	/// </summary>
	public class DataSeries : INotifyPropertyChanged
	{
		private string _label;
		private DoubleCollection _values;
		private Brush _connectionStroke;
		private double _connectionStrokeThickness = 1;
		private DoubleCollection _connectionStrokeDashes;
		private Marker _symbolMarker;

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

		public Marker SymbolMarker
		{
			get { return _symbolMarker; }
			set { _symbolMarker = value; OnPropertyChanged("SymbolMarker"); }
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
