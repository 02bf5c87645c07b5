// Stands in for the ComponentOne WPF chart's line options.
using System.Windows;

namespace C1.WPF.C1Chart
{
	/// <summary>
	/// OptimizationRadius: a point of a line closer than this many pixels to the point drawn before
	/// it is left out, which keeps lines of many points quick to draw.
	/// </summary>
	public static class LineAreaOptions
	{
		public static readonly DependencyProperty OptimizationRadiusProperty = DependencyProperty.RegisterAttached("OptimizationRadius", typeof(double), typeof(LineAreaOptions),
			new FrameworkPropertyMetadata(2.0, FrameworkPropertyMetadataOptions.AffectsRender));

		public static double GetOptimizationRadius(DependencyObject element)
		{
			return (double)element.GetValue(OptimizationRadiusProperty);
		}

		public static void SetOptimizationRadius(DependencyObject element, double value)
		{
			element.SetValue(OptimizationRadiusProperty, value);
		}
	}
}
