using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace ObberaSplash
{
	/// <summary>
	/// Start screen with the program's name, version and company; it closes as soon as the
	/// application is idle, i.e. once the main window is shown.
	/// </summary>
	public class ObberaSplashScreen
	{
		public string ProgramName { get; set; }
		public string CompanyName { get; set; }
		public string StreetAddress { get; set; }
		public string ZipCity { get; set; }
		public string Url { get; set; }
		public string Slogan { get; set; }
		public string ProgramVersion { get; set; }
		public string CopyrightString { get; set; }

		public void ShowSplash()
		{
			var panel = new StackPanel { Margin = new Thickness( 30 ) };
			panel.Children.Add( new TextBlock { Text = ProgramName + " " + ProgramVersion, FontSize = 24, FontWeight = FontWeights.Bold } );
			panel.Children.Add( new TextBlock { Text = Slogan, FontStyle = FontStyles.Italic, Margin = new Thickness( 0, 0, 0, 20 ) } );
			foreach ( string line in new[] { CompanyName, StreetAddress, ZipCity, Url, CopyrightString } )
				panel.Children.Add( new TextBlock { Text = line } );

			var splash = new Window
			{
				Content = panel,
				WindowStyle = WindowStyle.None,
				ResizeMode = ResizeMode.NoResize,
				SizeToContent = SizeToContent.WidthAndHeight,
				WindowStartupLocation = WindowStartupLocation.CenterScreen,
				ShowInTaskbar = false,
				Topmost = true,
				Background = Brushes.White
			};
			splash.Show();
			// The first window becomes the application's main window; the main window is the next one.
			if ( Application.Current != null && Application.Current.MainWindow == splash )
				Application.Current.MainWindow = null;
			splash.Dispatcher.BeginInvoke( DispatcherPriority.ApplicationIdle, new Action( splash.Close ) );
		}
	}
}
