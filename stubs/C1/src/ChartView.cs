// Stands in for the ComponentOne WPF chart's view: its axes and the margin of the plot area.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;

namespace C1.WPF.C1Chart
{
	/// <summary>
	/// The axes of a chart: AxisX and AxisY, both listed in Axes; Margin is kept free around the
	/// plot area.
	/// </summary>
	public class ChartView
	{
		private Thickness _margin;

		public ChartView()
		{
			Axes = new ObservableCollection<Axis>();
			Axes.CollectionChanged += Axes_CollectionChanged;
			AxisX = new Axis();
			AxisY = new Axis();
			Axes.Add(AxisX);
			Axes.Add(AxisY);
		}

		public Axis AxisX { get; private set; }

		public Axis AxisY { get; private set; }

		public ObservableCollection<Axis> Axes { get; private set; }

		public Thickness Margin
		{
			get { return _margin; }
			set { _margin = value; OnChanged(); }
		}

		internal event EventHandler Changed;

		private void Axes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
			{
				foreach (Axis axis in e.OldItems)
				{
					axis.PropertyChanged -= Axis_PropertyChanged;
				}
			}
			if (e.NewItems != null)
			{
				foreach (Axis axis in e.NewItems)
				{
					axis.PropertyChanged += Axis_PropertyChanged;
				}
			}
			OnChanged();
		}

		private void Axis_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
