// Stands in for the ComponentOne WPF colour picker: a combo box of colour swatches.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace C1.WPF
{
	/// <summary>
	/// Drop-down of the named WPF colours. Picking one, or setting SelectedColor, raises
	/// SelectedColorChanged; a colour set from code that is not in the list is added to it.
	/// </summary>
	public class C1ColorPicker : ComboBox
	{
		public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color), typeof(C1ColorPicker),
			new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorChanged));

		private readonly ObservableCollection<SolidColorBrush> _swatches;

		public C1ColorPicker()
		{
			_swatches = new ObservableCollection<SolidColorBrush>(typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static)
				.Select(p => (Color)p.GetValue(null)).Distinct().Select(Swatch));
			FrameworkElementFactory rectangle = new FrameworkElementFactory(typeof(Rectangle));
			rectangle.SetValue(WidthProperty, 30.0);
			rectangle.SetValue(HeightProperty, 12.0);
			rectangle.SetValue(Shape.StrokeProperty, Brushes.Gray);
			rectangle.SetBinding(Shape.FillProperty, new Binding());
			ItemTemplate = new DataTemplate { VisualTree = rectangle };
			ItemsSource = _swatches;
			SelectedItem = SwatchOf(SelectedColor);
		}

		public event EventHandler<PropertyChangedEventArgs<Color>> SelectedColorChanged;

		public Color SelectedColor
		{
			get { return (Color)GetValue(SelectedColorProperty); }
			set { SetValue(SelectedColorProperty, value); }
		}

		private static SolidColorBrush Swatch(Color color)
		{
			SolidColorBrush brush = new SolidColorBrush(color);
			brush.Freeze();
			return brush;
		}

		private SolidColorBrush SwatchOf(Color color)
		{
			SolidColorBrush swatch = _swatches.FirstOrDefault(b => b.Color == color);
			if (swatch == null)
			{
				swatch = Swatch(color);
				_swatches.Add(swatch);
			}
			return swatch;
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			SolidColorBrush swatch = SelectedItem as SolidColorBrush;
			if (swatch != null)
			{
				SelectedColor = swatch.Color;
			}
		}

		private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			C1ColorPicker picker = (C1ColorPicker)d;
			picker.SelectedItem = picker.SwatchOf((Color)e.NewValue);
			if (picker.SelectedColorChanged != null)
			{
				picker.SelectedColorChanged(picker, new PropertyChangedEventArgs<Color>((Color)e.NewValue));
			}
		}
	}
}
