/*
 * Gives every page frame its look through default metadata, so no style is needed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Frame around the whole content of a page.
	/// </summary>
	public class ObberaBorderPage : Border
	{
		static ObberaBorderPage()
		{
			BorderBrushProperty.OverrideMetadata(typeof(ObberaBorderPage), new FrameworkPropertyMetadata(Brushes.DarkGray));
			BorderThicknessProperty.OverrideMetadata(typeof(ObberaBorderPage), new FrameworkPropertyMetadata(new Thickness(1)));
			PaddingProperty.OverrideMetadata(typeof(ObberaBorderPage), new FrameworkPropertyMetadata(new Thickness(4)));
			// The brush is read once, when the type initialises; a later change of system colours
			// does not reach existing defaults.
			BackgroundProperty.OverrideMetadata(typeof(ObberaBorderPage), new FrameworkPropertyMetadata(SystemColors.WindowBrush));
		}
	}
}
