using System.Windows;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Base of the program's windows: the system control colour behind the content and layout
	/// rounding, so borders and lines stay sharp at any DPI.
	/// </summary>
	public class ObberaWindow : Window
	{
		static ObberaWindow()
		{
			UseLayoutRoundingProperty.OverrideMetadata(typeof(ObberaWindow), new FrameworkPropertyMetadata(true));
		}

		public ObberaWindow()
		{
			SetResourceReference(BackgroundProperty, SystemColors.ControlBrushKey);
		}
	}
}
