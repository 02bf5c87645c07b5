using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Bar at the top of the main window: the category buttons on the left, the text about the
	/// connected device and its picture on the right.
	/// </summary>
	public class ObberaTaskbar : Border
	{
		public static readonly DependencyProperty ConnectionInfoProperty =
			DependencyProperty.Register("ConnectionInfo", typeof(string), typeof(ObberaTaskbar), new FrameworkPropertyMetadata(""));

		private readonly StackPanel _buttons = new StackPanel { Orientation = Orientation.Horizontal };

		public ObberaTaskbar()
		{
			DeviceImage = new Image { Height = 40, Margin = new Thickness(5, 0, 5, 0), Visibility = Visibility.Hidden };
			TextBlock info = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5, 0, 5, 0) };
			info.SetBinding(TextBlock.TextProperty, new Binding("ConnectionInfo") { Source = this });

			DockPanel panel = new DockPanel { LastChildFill = false };
			DockPanel.SetDock(_buttons, Dock.Left);
			DockPanel.SetDock(DeviceImage, Dock.Right);
			DockPanel.SetDock(info, Dock.Right);
			panel.Children.Add(_buttons);
			panel.Children.Add(DeviceImage);
			panel.Children.Add(info);
			Child = panel;
			Padding = new Thickness(2);
		}

		/// <summary>Picture of the connected device; hidden while none is connected.</summary>
		public Image DeviceImage { get; private set; }

		public string ConnectionInfo
		{
			get { return (string)GetValue(ConnectionInfoProperty); }
			set { SetValue(ConnectionInfoProperty, value); }
		}

		/// <summary>Adds a button to the right of the buttons added before.</summary>
		public void AddButton(Button button)
		{
			_buttons.Children.Add(button);
		}
	}
}
