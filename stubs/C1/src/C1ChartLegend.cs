// Stands in for the ComponentOne WPF chart legend: a list of the chart's series.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;

namespace C1.WPF.C1Chart
{
	/// <summary>Placed in a C1Chart's children, lists each series: a short line in its colour and its label.</summary>
	public class C1ChartLegend : ItemsControl
	{
		public C1ChartLegend()
		{
			FrameworkElementFactory line = new FrameworkElementFactory(typeof(Rectangle));
			line.SetValue(WidthProperty, 16.0);
			line.SetValue(HeightProperty, 3.0);
			line.SetValue(MarginProperty, new Thickness(2, 0, 4, 0));
			line.SetBinding(Shape.FillProperty, new Binding("ConnectionStroke"));
			FrameworkElementFactory label = new FrameworkElementFactory(typeof(TextBlock));
			label.SetBinding(TextBlock.TextProperty, new Binding("Label"));
			FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
			row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
			row.AppendChild(line);
			row.AppendChild(label);
			ItemTemplate = new DataTemplate { VisualTree = row };
			Margin = new Thickness(4);
			VerticalAlignment = VerticalAlignment.Center;
		}
	}
}
