using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Rounded frame around one group of settings. Its Background is set by the pages to mark the
	/// group the mouse is over.
	/// </summary>
	public class ObberaBorder : Border
	{
		static ObberaBorder()
		{
			BorderBrushProperty.OverrideMetadata(typeof(ObberaBorder), new FrameworkPropertyMetadata(Brushes.Gray));
			BorderThicknessProperty.OverrideMetadata(typeof(ObberaBorder), new FrameworkPropertyMetadata(new Thickness(1)));
			CornerRadiusProperty.OverrideMetadata(typeof(ObberaBorder), new FrameworkPropertyMetadata(new CornerRadius(3)));
			PaddingProperty.OverrideMetadata(typeof(ObberaBorder), new FrameworkPropertyMetadata(new Thickness(5)));
			MarginProperty.OverrideMetadata(typeof(ObberaBorder), new FrameworkPropertyMetadata(new Thickness(3)));
		}
	}
}
