// Stands in for the ComponentOne WPF chart control: it holds the data, view and children set on it and draws every series as a plain line.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using C1.WPF.Extended.Chart;

namespace C1.WPF.C1Chart
{
	/// <summary>
	/// Chart of the series in Data, scaled by the axes of View. Children with DockPanel.Dock set
	/// (e.g. a C1ChartLegend) are docked at that side; the others lie over the whole chart. The
	/// plot area is what the docked children leave, less View.Margin.
	/// </summary>
	[ContentProperty("Children")]
	public class C1Chart : Control
	{
		private readonly UIElementCollection _children;
		private ChartData _data;
		private ChartView _view;
		private Rect _plotArea;

		static C1Chart()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(C1Chart), new FrameworkPropertyMetadata(typeof(C1Chart)));
			BackgroundProperty.OverrideMetadata(typeof(C1Chart), new FrameworkPropertyMetadata(Brushes.White, FrameworkPropertyMetadataOptions.AffectsRender));
			ClipToBoundsProperty.OverrideMetadata(typeof(C1Chart), new FrameworkPropertyMetadata(true));
		}

		public C1Chart()
		{
			_children = new UIElementCollection(this, this);
			Data = new ChartData();
			View = new ChartView();
		}

		public UIElementCollection Children
		{
			get { return _children; }
		}

		public ChartData Data
		{
			get { return _data; }
			set
			{
				if (_data != null)
				{
					_data.Changed -= Part_Changed;
				}
				_data = value;
				_data.Changed += Part_Changed;
				foreach (UIElement child in _children)
				{
					ShowLegend(child);
				}
				InvalidateVisual();
			}
		}

		public ChartView View
		{
			get { return _view; }
			set
			{
				if (_view != null)
				{
					_view.Changed -= Part_Changed;
				}
				_view = value;
				_view.Changed += Part_Changed;
				InvalidateVisual();
			}
		}

		/// <summary>Gives the chart fresh axes and, if clearData, removes all series.</summary>
		public void Reset(bool clearData)
		{
			View = new ChartView();
			if (clearData)
			{
				Data.Children.Clear();
			}
		}

		private void Part_Changed(object sender, EventArgs e)
		{
			InvalidateVisual();
		}

		private void ShowLegend(DependencyObject child)
		{
			C1ChartLegend legend = child as C1ChartLegend;
			if (legend != null)
			{
				legend.ItemsSource = _data.Children;
			}
		}

		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
		{
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
			ShowLegend(visualAdded);
		}

		protected override int VisualChildrenCount
		{
			get { return _children.Count; }
		}

		protected override Visual GetVisualChild(int index)
		{
			return _children[index];
		}

		protected override IEnumerator LogicalChildren
		{
			get { return _children.GetEnumerator(); }
		}

		protected override Size MeasureOverride(Size constraint)
		{
			Size desired = new Size();
			foreach (UIElement child in _children)
			{
				child.Measure(constraint);
				desired.Width = Math.Max(desired.Width, child.DesiredSize.Width);
				desired.Height = Math.Max(desired.Height, child.DesiredSize.Height);
			}
			return desired;
		}

		protected override Size ArrangeOverride(Size arrangeSize)
		{
			Rect rest = new Rect(arrangeSize);
			foreach (UIElement child in _children)
			{
				if (child.ReadLocalValue(DockPanel.DockProperty) == DependencyProperty.UnsetValue)
				{
					child.Arrange(new Rect(arrangeSize));
					continue;
				}
				double width = Math.Min(child.DesiredSize.Width, rest.Width);
				double height = Math.Min(child.DesiredSize.Height, rest.Height);
				switch (DockPanel.GetDock(child))
				{
					case Dock.Left:
						child.Arrange(new Rect(rest.Left, rest.Top, width, rest.Height));
						rest = new Rect(rest.Left + width, rest.Top, rest.Width - width, rest.Height);
						break;
					case Dock.Right:
						child.Arrange(new Rect(rest.Right - width, rest.Top, width, rest.Height));
						rest = new Rect(rest.Left, rest.Top, rest.Width - width, rest.Height);
						break;
					case Dock.Top:
						child.Arrange(new Rect(rest.Left, rest.Top, rest.Width, height));
						rest = new Rect(rest.Left, rest.Top + height, rest.Width, rest.Height - height);
						break;
					default:
						child.Arrange(new Rect(rest.Left, rest.Bottom - height, rest.Width, height));
						rest = new Rect(rest.Left, rest.Top, rest.Width, rest.Height - height);
						break;
				}
			}
			Thickness margin = _view.Margin;
			_plotArea = new Rect(rest.Left + margin.Left, rest.Top + margin.Top,
				Math.Max(0, rest.Width - margin.Left - margin.Right), Math.Max(0, rest.Height - margin.Top - margin.Bottom));
			return arrangeSize;
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			drawingContext.DrawRectangle(Background, null, new Rect(RenderSize));
			PlotRenderer.Draw(drawingContext, _data, _view, _plotArea, LineAreaOptions.GetOptimizationRadius(this), FontFamily, VisualTreeHelper.GetDpi(this).PixelsPerDip);
		}
	}
}
