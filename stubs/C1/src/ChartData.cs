// Stands in for the ComponentOne WPF chart's data.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Media;

namespace C1.WPF.C1Chart
{
	/// <summary>
	/// The series of a chart. A series added without a ConnectionStroke gets the next colour of a
	/// fixed set, so the lines and the legend agree.
	/// </summary>
	public class ChartData
	{
		private static readonly Brush[] Palette = { Brushes.Blue, Brushes.Red, Brushes.Green, Brushes.DarkOrange, Brushes.Orchid, Brushes.DarkSlateGray, Brushes.DarkKhaki, Brushes.DeepSkyBlue };

		public ChartData()
		{
			Children = new ObservableCollection<DataSeries>();
			Children.CollectionChanged += Children_CollectionChanged;
		}

		public ObservableCollection<DataSeries> Children { get; private set; }

		internal event EventHandler Changed;

		private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (DataSeries series in e.OldItems)
				{
					series.PropertyChanged -= Series_PropertyChanged;
				}
			}
			if (e.NewItems != null)
			{
				foreach (DataSeries series in e.NewItems)
				{
					if (series.ConnectionStroke == null)
					{
						series.ConnectionStroke = Palette[Children.IndexOf(series) % Palette.Length];
					}
					series.PropertyChanged += Series_PropertyChanged;
				}
			}
			OnChanged();
		}

		private void Series_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnChanged();
		}

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}
}
