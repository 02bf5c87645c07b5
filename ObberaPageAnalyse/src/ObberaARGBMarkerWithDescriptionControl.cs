using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using SydaTia;

namespace Obbera.Page
{
	/// <summary>
	/// Item of a marker choice: a piece of the channel's line in its colour with the marker on it,
	/// then the marker's name. The line is as wide as the GraphicWidth of the combo box and takes
	/// the C1ChartColor of the combo box's view model.
	/// </summary>
	public class ObberaARGBMarkerWithDescriptionControl : StackPanel
	{
		private Canvas _graphic = new Canvas { Height = 12 };
		private TextBlock _description = new TextBlock { Margin = new Thickness(4, 0, 0, 0) };

		public ObberaARGBMarkerWithDescriptionControl()
		{
			Orientation = Orientation.Horizontal;
			Children.Add(_graphic);
			Children.Add(_description);
			Loaded += (o, e) => Draw();
			DataContextChanged += (o, e) => Draw();
		}

		private void Draw()
		{
			_description.Text = DataContext == null ? "" : DataContext.ToString();
			ComboBox box = FindComboBox();
			if (box == null)
			{
				return;
			}
			_graphic.SetBinding(WidthProperty, new Binding("GraphicWidth") { Source = box });
			var settings = box.DataContext as VMGraphSettings;
			var brush = new SolidColorBrush(settings == null ? Colors.Black : settings.C1ChartColor);
			_graphic.Children.Clear();
			var line = new Line { X1 = 0, Y1 = 6, Y2 = 6, Stroke = brush, StrokeThickness = 1 };
			line.SetBinding(Line.X2Property, new Binding("ActualWidth") { Source = _graphic });
			_graphic.Children.Add(line);
			if (DataContext is MarkerType && (MarkerType)DataContext != MarkerType.None)
			{
				var marker = new Path { Data = Geometry.Parse(MarkerGeometry((MarkerType)DataContext)), Fill = brush, Stroke = brush, StrokeThickness = 1 };
				marker.SetBinding(Canvas.LeftProperty, new Binding("ActualWidth") { Source = _graphic, Converter = new HalfConverter() });
				_graphic.Children.Add(marker);
			}
		}

		/// <summary>
		/// The shape of a marker, 12 units high, centred on x = 0.
		/// </summary>
		private static string MarkerGeometry(MarkerType marker)
		{
			switch (marker)
			{
				case MarkerType.Dot:
					return "M -4,6 A 4,4 0 1 1 4,6 A 4,4 0 1 1 -4,6 Z";
				case MarkerType.Square:
					return "M -4,2 L 4,2 L 4,10 L -4,10 Z";
				case MarkerType.Cross:
					return "M -5,6 L 5,6 M 0,1 L 0,11";
				case MarkerType.Diamond:
					return "M 0,1 L 5,6 L 0,11 L -5,6 Z";
				case MarkerType.Star:
					return "M -5,6 L 5,6 M -3,2 L 3,10 M 3,2 L -3,10";
				case MarkerType.Triangle:
					return "M 0,1 L 5,10 L -5,10 Z";
				default:
					return "M -2,1 L 2,1 L 5,6 L 2,11 L -2,11 L -5,6 Z";
			}
		}

		/// <summary>
		/// The combo box this control is shown in, in its selection box or its drop-down.
		/// </summary>
		private ComboBox FindComboBox()
		{
			DependencyObject element = this;
			while (element != null && !(element is ComboBox))
			{
				if (element is ComboBoxItem)
				{
					return ItemsControl.ItemsControlFromItemContainer(element) as ComboBox;
				}
				element = VisualTreeHelper.GetParent(element);
			}
			return element as ComboBox;
		}

		private class HalfConverter : IValueConverter
		{
			public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				return (double)value / 2;
			}

			public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				throw new System.NotSupportedException();
			}
		}
	}
}
