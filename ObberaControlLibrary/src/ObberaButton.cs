using System.Windows;
using System.Windows.Controls;

namespace ObberaControlLibrary
{
	/// <summary>
	/// The program's push button: a WPF button with room around it and a minimum width, so rows of
	/// buttons line up (style in Themes/Generic.xaml).
	/// </summary>
	public class ObberaButton : Button
	{
		static ObberaButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ObberaButton), new FrameworkPropertyMetadata(typeof(ObberaButton)));
		}
	}
}
