using System.Windows;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Large shortcut button of the home page, with its text on the left (style in Themes/Generic.xaml).
	/// </summary>
	public class ObberaMainPageButton : ObberaButton
	{
		static ObberaMainPageButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ObberaMainPageButton), new FrameworkPropertyMetadata(typeof(ObberaMainPageButton)));
		}
	}
}
