/*
 * Keeps one XYDataSeries per channel and redraws them in the chart on every refresh, restyled from
 * the tab's VMMesurement. InitC1Chart must run first to hook the tab's and chart's events;
 * ReleaseChartRessources unhooks them and drops the series and dates. _dates is filled by
 * FillSeries and stays the shared time base for axis limits, zoom clamping and segment paging.
 * _segment picks either all rows (-1) or one block of SegmentLength rows. RefreshChart reuses the
 * stored series, while ShowSegment rebuilds them first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using C1.WPF.C1Chart;
using SydaTia;
using TeldaNor;
using DashStyle = System.Drawing.Drawing2D.DashStyle;

namespace Obbera.Page.Graph
{
	/// <summary>
	/// Draws the measurement of a tab in its chart: a line per active channel in the style and with
	/// the marker of its graph settings, with its limits if shown, the y axis scaled by Autoscale
	/// and the time axis by the tab's x-scale settings. The mouse wheel zooms the axes checked in
	/// the context menu, a crosshair follows the mouse on the chosen channel, and in high
	/// resolution mode every value of one segment of the measurement is drawn at a time.
	/// </summary>
	public class C1ChartManager
	{
		/// <summary>
		/// Rows per segment. For example, 25000 rows give segments 0 to 2, and the last one holds
		/// rows 20000 to 24999.
		/// </summary>
		private const int SegmentLength = 10000;

		private ObberaTabMeasurement _tab;
		private C1Chart _chart;
		private XYDataSeries[] _series;
		private Line _crosshairX;
		private Line _crosshairY;
		private TextBlock _segmentText = new TextBlock();
		/// <summary>
		/// The times of all rows as OLE automation dates.
		/// </summary>
		private double[] _dates;
		/// <summary>
		/// The segment shown in high resolution mode; -1 for the whole measurement.
		/// </summary>
		private int _segment = -1;
		/// <summary>
		/// Toggled by a double-click. While set, mouse moves leave the crosshair where it is;
		/// DelCrosshair resets it.
		/// </summary>
		private bool _fixedCrosshair;

		public C1ChartManager(ObberaTabMeasurement tab, C1Chart chart, XYDataSeries[] series, Line crosshairX, Line crosshairY)
		{
			_tab = tab;
			_chart = chart;
			_series = series;
			_crosshairX = crosshairX;
			_crosshairY = crosshairY;
		}

		/// <summary>
		/// Offers the switch to high resolution mode.
		/// </summary>
		public bool ShowHighResMode
		{
			set { _tab.canvasC1chartHighPrec3.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}

		public void InitC1Chart()
		{
			_chart.View.AxisX.IsTime = true;
			_tab.chkAxisX1_1.Header = Localize.GetText("XAxis");
			_tab.chkAxisY1_1.Header = Localize.GetText("YAxis");
			_tab.Reset_Zoom.Header = Localize.GetText("ResetZoom");
			_tab.panelChartSegmentPreview.Children.Add(_segmentText);
			// _segment is still -1 here, so this only collapses the segment controls and does not
			// read _dates, which is still null.
			ShowSegmentControls();
			DelCrosshair();

			_tab.Reset_Zoom.Click += ResetZoom_Click;
			_tab.chkEnableHighResMode.Checked += HighResMode_Changed;
			_tab.chkEnableHighResMode.Unchecked += HighResMode_Changed;
			_tab.ButtonMoveToLeftSegment.Click += MoveSegment_Click;
			_tab.ButtonMoveToRightSegment.Click += MoveSegment_Click;
			_chart.MouseWheel += Chart_MouseWheel;
			_chart.MouseMove += Chart_MouseMove;
			_chart.MouseDoubleClick += Chart_MouseDoubleClick;
			// Subscribed after the tab's own Loaded handler, which builds the graph settings.
			_tab.Loaded += Tab_Loaded;
		}

		/// <summary>
		/// Redraws all channels; channel tells which one changed (-1: all).
		/// </summary>
		public void RefreshChart(int channel)
		{
			var vm = _tab.DataContext as VMMesurement;
			IMeasurement measurement = _tab.Measurement;
			// With no view model, measurement, rows or graph items the chart is left as it was.
			if (vm == null || measurement == null || measurement.NumberOfRows == 0 || _tab.DataSeriesCharacteristics == null)
			{
				return;
			}
			_tab.ShowC1ChartWaitingSymbol();
			try
			{
				// Series are built only when _dates is null; later refreshes restyle the same
				// objects.
				if (_dates == null)
				{
					FillSeries(measurement);
				}
				_chart.Data.Children.Clear();
				// Starts inverted, so min <= max afterwards only if at least one drawn channel
				// gave a range.
				double min = double.MaxValue;
				double max = double.MinValue;
				// Stops at the smallest of the channel, series and graph item counts.
				for (int i = 0; i < measurement.NumberOfChannels && i < _series.Length && i < _tab.DataSeriesCharacteristics.Count; i++)
				{
					VMGraphSettings settings = vm.GraphSettings.Values.FirstOrDefault(g => g.Index == i);
					TGraphItem item = _tab.DataSeriesCharacteristics[i];
					XYDataSeries series = _series[i];
					// A channel without graph settings is drawn with the item's legend and default
					// style; a deactivated one is skipped and adds nothing to the y range.
					if (settings != null && !settings.ChannelIsActivated)
					{
						continue;
					}
					series.Label = item.Legend;
					if (settings != null)
					{
						series.Label = settings.Legend;
						series.ConnectionStroke = new SolidColorBrush(settings.C1ChartColor);
						series.ConnectionStrokeThickness = settings.SelectedLineWidth;
						series.ConnectionStrokeDashes = Dashes(settings.SelectedLineArt);
						series.SymbolMarker = Symbol(settings.MarkerType);
					}
					_chart.Data.Children.Add(series);
					bool automatic = settings == null || settings.Automatic;
					// The item's own min and max while automatic; otherwise the user's range.
					Extend(ref min, ref max, automatic ? item.Min : settings.MinValue, automatic ? item.Max : settings.MaxValue);
					if (settings != null && settings.ShowLimits && item.LimitsAreValid)
					{
						AddLimit(series, item.LowerLimit, Localize.GetText("LowerThreshold"));
						AddLimit(series, item.UpperLimit, Localize.GetText("UpperThreshold"));
						// Limits widen the y range so the limit lines stay inside the plot.
						Extend(ref min, ref max, item.LowerLimit, item.UpperLimit);
					}
				}
				if (min <= max)
				{
					// The third argument is 10 raised to channel 0's precision, for example 100
					// for precision 2, and it is used for every channel.
					var scale = new Autoscale(min, max, Math.Pow(10, measurement.GetChannel(0).Precision));
					_chart.View.AxisY.Min = scale.Min;
					_chart.View.AxisY.Max = scale.Max;
				}
				// Run on every refresh, so the time axis follows the segment or the x-scale
				// settings.
				C1ChartReScaleXAxis();
			}
			finally
			{
				_tab.HideC1ChartWaitingSymbol();
			}
		}

		/// <summary>
		/// Shows the time range of the x-scale settings, the whole measurement while they are
		/// automatic, or the segment in high resolution mode.
		/// </summary>
		public void C1ChartReScaleXAxis()
		{
			var vm = _tab.DataContext as VMMesurement;
			if (_dates == null || vm == null)
			{
				return;
			}
			Axis axis = _chart.View.AxisX;
			VMXScaleSettings xScale = vm.VMSettingsXScale;
			if (_segment >= 0)
			{
				// For segment 1 of 25000 rows, Min is at row 10000 and Max at row 19999; the last
				// segment is clamped to the last row.
				axis.Min = _dates[_segment * SegmentLength];
				axis.Max = _dates[Math.Min((_segment + 1) * SegmentLength, _dates.Length) - 1];
			}
			else if (xScale == null || xScale.Automatic)
			{
				axis.Min = _dates[0];
				axis.Max = _dates[_dates.Length - 1];
			}
			else
			{
				// The user's range is used as given and is not clamped to the measurement.
				axis.Min = xScale.MinValueDate.ToOADate();
				axis.Max = xScale.MaxValueDate.ToOADate();
			}
		}

		/// <summary>
		/// Back to the whole measurement on both axes.
		/// </summary>
		public void ResetZoom()
		{
			var vm = _tab.DataContext as VMMesurement;
			IMeasurement measurement = _tab.Measurement;
			if (vm != null && vm.VMSettingsXScale != null && measurement != null && measurement.NumberOfRows > 0)
			{
				// Automatic together with the full date range lets RefreshChart, through
				// C1ChartReScaleXAxis, show the whole time axis; RefreshChart also rescales y.
				vm.VMSettingsXScale.Automatic = true;
				vm.VMSettingsXScale.MinValueDate = measurement.DateArray[0];
				vm.VMSettingsXScale.MaxValueDate = measurement.DateArray[measurement.NumberOfRows - 1];
			}
			RefreshChart(-1);
		}

		public void DelCrosshair()
		{
			_fixedCrosshair = false;
			_crosshairX.Visibility = Visibility.Collapsed;
			_crosshairY.Visibility = Visibility.Collapsed;
			// The tooltip goes as well, so no stale value stays on the chart.
			_chart.ToolTip = null;
		}

		/// <summary>
		/// Takes the lines out of the chart; it is drawn again when the tab is loaded.
		/// </summary>
		public void SendC1chartToSleep()
		{
			// _series and _dates are kept, so Tab_Loaded, seeing an empty chart, redraws without
			// rebuilding.
			_chart.Data.Children.Clear();
		}

		public void ReleaseChartRessources()
		{
			_tab.Loaded -= Tab_Loaded;
			_tab.Reset_Zoom.Click -= ResetZoom_Click;
			_tab.chkEnableHighResMode.Checked -= HighResMode_Changed;
			_tab.chkEnableHighResMode.Unchecked -= HighResMode_Changed;
			_tab.ButtonMoveToLeftSegment.Click -= MoveSegment_Click;
			_tab.ButtonMoveToRightSegment.Click -= MoveSegment_Click;
			_chart.MouseWheel -= Chart_MouseWheel;
			_chart.MouseMove -= Chart_MouseMove;
			_chart.MouseDoubleClick -= Chart_MouseDoubleClick;
			_chart.Data.Children.Clear();
			// Nulls the entries but keeps the array length; with _dates null, the next refresh
			// rebuilds through FillSeries.
			Array.Clear(_series, 0, _series.Length);
			_dates = null;
		}

		/// <summary>
		/// Makes a line per channel of the rows shown: all rows, or those of the segment.
		/// </summary>
		private void FillSeries(IMeasurement measurement)
		{
			// Every row is converted, even for one segment, so axis limits and segment count rest
			// on the full range.
			_dates = measurement.DateArray.Select(d => d.ToOADate()).ToArray();
			// 0 for the whole measurement; segment 2 starts at row 20000.
			int from = Math.Max(_segment, 0) * SegmentLength;
			int count = _segment < 0 ? _dates.Length : Math.Min(SegmentLength, _dates.Length - from);
			// One x collection is shared by every channel's series.
			var xValues = new DoubleCollection(_dates.Skip(from).Take(count));
			for (int i = 0; i < _series.Length; i++)
			{
				// Entries past the measurement's channels become null; RefreshChart's loop stops
				// before them.
				_series[i] = i < measurement.NumberOfChannels
					? new XYDataSeries { XValues = xValues, Values = new DoubleCollection(measurement.MeasurementValueArrayAsDoubleArrays[i].Skip(from).Take(count)) }
					: null;
			}
		}

		private void AddLimit(XYDataSeries series, double limit, string name)
		{
			// A two-point horizontal line from the series' first to last x, in its colour, dashed
			// 4-2. It is only called for channels that have graph settings.
			_chart.Data.Children.Add(new XYDataSeries
			{
				Label = series.Label + " " + name,
				XValues = new DoubleCollection { series.XValues[0], series.XValues[series.XValues.Count - 1] },
				Values = new DoubleCollection { limit, limit },
				ConnectionStroke = series.ConnectionStroke,
				ConnectionStrokeDashes = new DoubleCollection { 4, 2 }
			});
		}

		private static void Extend(ref double min, ref double max, double low, double high)
		{
			// An inverted pair is ignored; for example, low 5 and high 3 change nothing.
			if (low <= high)
			{
				min = Math.Min(min, low);
				max = Math.Max(max, high);
			}
		}

		private static DoubleCollection Dashes(DashStyle lineArt)
		{
			switch (lineArt)
			{
				case DashStyle.Dash:
					return new DoubleCollection { 4, 2 };
				case DashStyle.Dot:
					return new DoubleCollection { 1, 2 };
				case DashStyle.DashDot:
					return new DoubleCollection { 4, 2, 1, 2 };
				case DashStyle.DashDotDot:
					return new DoubleCollection { 4, 2, 1, 2, 1, 2 };
				default:
					// Solid and any other style give null, so the line is drawn without dashes.
					return null;
			}
		}

		private static Marker Symbol(MarkerType marker)
		{
			switch (marker)
			{
				case MarkerType.Dot:
					return Marker.Dot;
				case MarkerType.Square:
					return Marker.Box;
				case MarkerType.Cross:
					return Marker.Cross;
				case MarkerType.Diamond:
					return Marker.Diamond;
				case MarkerType.Star:
					return Marker.Star8;
				case MarkerType.Triangle:
					return Marker.Triangle;
				case MarkerType.Hexagon:
					return Marker.Hexagon;
				// Marker kinds not listed draw no marker.
				default:
					return Marker.None;
			}
		}

		/// <summary>
		/// The plot area of the chart: what the legend at its right leaves, less the view's margin.
		/// </summary>
		private Rect PlotArea()
		{
			// Width and height never go below 0; a zero width or height makes the mouse wheel do
			// nothing.
			Thickness margin = _chart.View.Margin;
			return new Rect(margin.Left, margin.Top,
				Math.Max(0, _chart.ActualWidth - _tab.legend.DesiredSize.Width - margin.Left - margin.Right),
				Math.Max(0, _chart.ActualHeight - margin.Top - margin.Bottom));
		}

		private static void Zoom(Axis axis, double at, double factor)
		{
			// The pivot is the axis value at fraction 'at' and stays fixed. For example, axis
			// 0..100 with at 0.5 and factor 0.8 gives pivot 50 and a new range of 10..90.
			double pivot = axis.Min + at * (axis.Max - axis.Min);
			axis.Min = pivot - (pivot - axis.Min) * factor;
			axis.Max = pivot + (axis.Max - pivot) * factor;
		}

		private void ShowSegmentControls()
		{
			Visibility visibility = _segment >= 0 ? Visibility.Visible : Visibility.Collapsed;
			_tab.canvasC1chartHighPrec1.Visibility = visibility;
			_tab.canvasC1chartHighPrec2.Visibility = visibility;
			_tab.gridChartSegmentPreview.Visibility = visibility;
			if (_segment >= 0)
			{
				int last = Math.Min((_segment + 1) * SegmentLength, _dates.Length) - 1;
				// For example, segment 0 of 25000 rows shows "1 / 3:" followed by the dates of
				// rows 0 and 9999.
				_segmentText.Text = (_segment + 1) + " / " + ((_dates.Length - 1) / SegmentLength + 1) + ":  "
					+ DateTime.FromOADate(_dates[_segment * SegmentLength]).ToString("G") + " - " + DateTime.FromOADate(_dates[last]).ToString("G");
			}
		}

		private void ShowSegment()
		{
			if (_tab.Measurement == null)
			{
				return;
			}
			// FillSeries runs first, so RefreshChart finds _dates set and draws the new segment's
			// rows.
			FillSeries(_tab.Measurement);
			RefreshChart(-1);
			ShowSegmentControls();
		}

		private void Tab_Loaded(object sender, RoutedEventArgs e)
		{
			// Redraws only an empty chart, for example after SendC1chartToSleep.
			if (_chart.Data.Children.Count < 1)
			{
				RefreshChart(-1);
			}
		}

		private void ResetZoom_Click(object sender, RoutedEventArgs e)
		{
			ResetZoom();
		}

		private void HighResMode_Changed(object sender, RoutedEventArgs e)
		{
			// Turning high resolution on always starts at the first segment.
			_segment = _tab.chkEnableHighResMode.IsChecked == true ? 0 : -1;
			if (_segment < 0)
			{
				_chart.ClearValue(LineAreaOptions.OptimizationRadiusProperty);
			}
			else
			{
				// Radius 0 so that every point of the segment is drawn; clearing the value at 1167
				// restores the chart's default.
				LineAreaOptions.SetOptimizationRadius(_chart, 0);
			}
			ShowSegment();
		}

		private void MoveSegment_Click(object sender, RoutedEventArgs e)
		{
			int step = sender == _tab.ButtonMoveToLeftSegment ? -1 : 1;
			// Clamped to 0 up to the last segment index; for example, 25000 rows give a last index
			// of (24999 / 10000) = 2.
			_segment = Math.Max(0, Math.Min(_segment + step, (_dates.Length - 1) / SegmentLength));
			ShowSegment();
		}

		private void Chart_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			Rect area = PlotArea();
			Point position = e.GetPosition(_chart);
			if (_dates == null || !area.Contains(position) || area.Width <= 0 || area.Height <= 0)
			{
				return;
			}
			// Wheel up zooms in by 0.8 and wheel down out by 1.25, so one step each way restores
			// the span, apart from clamping.
			double factor = e.Delta > 0 ? 0.8 : 1.25;
			if (_tab.chkAxisX1_1.IsChecked)
			{
				Axis axisX = _chart.View.AxisX;
				Zoom(axisX, (position.X - area.Left) / area.Width, factor);
				// Zooming out never goes past the measurement's first or last time.
				axisX.Min = Math.Max(axisX.Min, _dates[0]);
				axisX.Max = Math.Min(axisX.Max, _dates[_dates.Length - 1]);
				var vm = _tab.DataContext as VMMesurement;
				// Outside high resolution the zoom is stored as a manual x-scale range, so the
				// next refresh keeps it.
				if (_segment < 0 && vm != null && vm.VMSettingsXScale != null)
				{
					vm.VMSettingsXScale.Automatic = false;
					vm.VMSettingsXScale.MinValueDate = DateTime.FromOADate(axisX.Min);
					vm.VMSettingsXScale.MaxValueDate = DateTime.FromOADate(axisX.Max);
				}
			}
			if (_tab.chkAxisY1_1.IsChecked)
			{
				// The fraction is measured from the bottom, because screen y grows downward.
				Zoom(_chart.View.AxisY, (area.Bottom - position.Y) / area.Height, factor);
			}
		}

		private void Chart_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			_fixedCrosshair = !_fixedCrosshair;
		}

		/// <summary>
		/// Puts the crosshair on the value of the chosen channel nearest to the mouse.
		/// </summary>
		private void Chart_MouseMove(object sender, MouseEventArgs e)
		{
			var vm = _tab.DataContext as VMMesurement;
			if (_fixedCrosshair || vm == null || vm.VMSettingsXScale == null || !vm.VMSettingsXScale.CrosshairEnabled)
			{
				return;
			}
			Rect area = PlotArea();
			Point position = e.GetPosition(_chart);
			int channel = vm.VMSettingsXScale.SelectedIndexCrosshairChannel;
			XYDataSeries series = channel >= 0 && channel < _series.Length ? _series[channel] : null;
			// Hidden when the chosen channel has no series, the mouse is outside the plot, or the
			// channel is not drawn, for example when deactivated.
			if (series == null || !area.Contains(position) || !_chart.Data.Children.Contains(series))
			{
				DelCrosshair();
				return;
			}
			Axis axisX = _chart.View.AxisX;
			Axis axisY = _chart.View.AxisY;
			// The mouse x is turned into an axis time, and the row with the nearest time is looked
			// up.
			int row = NearestRow(series.XValues, axisX.Min + (position.X - area.Left) / area.Width * (axisX.Max - axisX.Min));
			// A NaN reading gives NaN here and hides the crosshair.
			double y = area.Bottom - (series.Values[row] - axisY.Min) / (axisY.Max - axisY.Min) * area.Height;
			if (double.IsNaN(y))
			{
				DelCrosshair();
				return;
			}
			double x = area.Left + (series.XValues[row] - axisX.Min) / (axisX.Max - axisX.Min) * area.Width;
			SetLine(_crosshairX, area.Left, y, area.Right, y);
			SetLine(_crosshairY, x, area.Top, x, area.Bottom);
			// The tooltip shows the row's time, the series label and the raw value.
			_chart.ToolTip = DateTime.FromOADate(series.XValues[row]).ToString("G") + "   " + series.Label + ": " + series.Values[row];
		}

		private static int NearestRow(DoubleCollection xValues, double x)
		{
			// A binary search for the first row whose x is at or above x; it needs ascending
			// XValues. For example, in 1, 3, 7 with x = 4 it finds 7, and the step below switches
			// to 3 because 4 - 3 < 7 - 4.
			int low = 0;
			int high = xValues.Count - 1;
			while (low < high)
			{
				int middle = (low + high) / 2;
				if (xValues[middle] < x)
					low = middle + 1;
				else
					high = middle;
			}
			// Past the last value, low stays on the last row, because the difference on the right
			// is negative.
			if (low > 0 && x - xValues[low - 1] < xValues[low] - x)
			{
				low--;
			}
			return low;
		}

		private static void SetLine(Line line, double x1, double y1, double x2, double y2)
		{
			line.X1 = x1;
			line.Y1 = y1;
			line.X2 = x2;
			line.Y2 = y2;
			// Each placement shows the line again after DelCrosshair has collapsed it.
			line.Visibility = Visibility.Visible;
		}
	}
}
