// Stands in for the ComponentOne WPF chart's rendering: plain lines, a frame and the axis limits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using C1.WPF.C1Chart;

namespace C1.WPF.Extended.Chart
{
	/// <summary>
	/// Draws the frame of the plot area, each series as a polyline (broken at NaN values) with a
	/// dot at its points if it has a marker, and the lower and upper limit of the x axis and of
	/// the y axis.
	/// </summary>
	internal static class PlotRenderer
	{
		private static readonly Pen FramePen = new Pen(Brushes.Gray, 1);

		internal static void Draw(DrawingContext dc, ChartData data, ChartView view, Rect area, double radius, FontFamily font, double pixelsPerDip)
		{
			if (area.Width <= 0 || area.Height <= 0)
			{
				return;
			}
			dc.DrawRectangle(null, FramePen, area);
			double xMin, xMax;
			Range(view.AxisX, data.Children.Select(s => XOf(s)), out xMin, out xMax);
			double yMin, yMax;
			Range(view.AxisY, data.Children.Select(s => (IEnumerable<double>)s.Values), out yMin, out yMax);
			foreach (DataSeries series in data.Children.Where(s => s.Values != null))
			{
				DrawSeries(dc, series, area, radius, xMin, xMax, yMin, yMax);
			}
			Label(dc, view.AxisX, xMin, new Point(area.Left, area.Bottom - 14), false, font, pixelsPerDip);
			Label(dc, view.AxisX, xMax, new Point(area.Right, area.Bottom - 14), true, font, pixelsPerDip);
			Label(dc, view.AxisY, yMax, new Point(area.Left, area.Top), false, font, pixelsPerDip);
			Label(dc, view.AxisY, yMin, new Point(area.Left, area.Bottom - 28), false, font, pixelsPerDip);
		}

		private static IEnumerable<double> XOf(DataSeries series)
		{
			XYDataSeries xy = series as XYDataSeries;
			if (xy != null && xy.XValues != null)
			{
				return xy.XValues;
			}
			return series.Values == null ? Enumerable.Empty<double>() : Enumerable.Range(0, series.Values.Count).Select(i => (double)i);
		}

		/// <summary>The axis' Min and Max, or where NaN the smallest and largest number in the value lists.</summary>
		private static void Range(Axis axis, IEnumerable<IEnumerable<double>> lists, out double min, out double max)
		{
			min = double.PositiveInfinity;
			max = double.NegativeInfinity;
			foreach (IEnumerable<double> list in lists.Where(l => l != null))
			{
				foreach (double value in list)
				{
					if (!double.IsNaN(value) && !double.IsInfinity(value))
					{
						min = Math.Min(min, value);
						max = Math.Max(max, value);
					}
				}
			}
			if (min > max)
			{
				min = 0;
				max = 1;
			}
			min = double.IsNaN(axis.Min) ? min : axis.Min;
			max = double.IsNaN(axis.Max) ? max : axis.Max;
			if (max <= min)
			{
				max = min + 1;
			}
		}

		private static void DrawSeries(DrawingContext dc, DataSeries series, Rect area, double radius, double xMin, double xMax, double yMin, double yMax)
		{
			XYDataSeries xy = series as XYDataSeries;
			DoubleCollection xs = xy != null ? xy.XValues : null;
			DoubleCollection ys = series.Values;
			StreamGeometry geometry = new StreamGeometry();
			List<Point> points = new List<Point>();
			using (StreamGeometryContext context = geometry.Open())
			{
				bool inFigure = false;
				Point last = new Point();
				for (int i = 0; i < ys.Count && (xs == null || i < xs.Count); i++)
				{
					double x = xs == null ? i : xs[i];
					if (double.IsNaN(ys[i]) || double.IsNaN(x))
					{
						inFigure = false;
						continue;
					}
					Point point = new Point(area.Left + (x - xMin) / (xMax - xMin) * area.Width, area.Bottom - (ys[i] - yMin) / (yMax - yMin) * area.Height);
					if (!inFigure)
					{
						context.BeginFigure(point, false, false);
						inFigure = true;
						last = point;
						points.Add(point);
					}
					else if ((point - last).Length >= radius)
					{
						context.LineTo(point, true, false);
						last = point;
						points.Add(point);
					}
				}
			}
			geometry.Freeze();
			Pen pen = new Pen(series.ConnectionStroke ?? Brushes.Black, series.ConnectionStrokeThickness);
			if (series.ConnectionStrokeDashes != null)
			{
				pen.DashStyle = new DashStyle(series.ConnectionStrokeDashes, 0);
			}
			dc.PushClip(new RectangleGeometry(area));
			dc.DrawGeometry(null, pen, geometry);
			if (series.SymbolMarker != Marker.None)
			{
				points.ForEach(point => dc.DrawEllipse(pen.Brush, null, point, 2.5, 2.5));
			}
			dc.Pop();
		}

		private static void Label(DrawingContext dc, Axis axis, double value, Point at, bool alignRight, FontFamily font, double pixelsPerDip)
		{
			string text = axis.IsTime
				? DateTime.FromOADate(value).ToString("g", CultureInfo.CurrentCulture)
				: value.ToString("G4", CultureInfo.CurrentCulture);
			FormattedText formatted = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(font.Source), 10, Brushes.Black, pixelsPerDip);
			dc.DrawText(formatted, new Point(alignRight ? at.X - formatted.Width : at.X + 2, at.Y));
		}
	}
}
