// Stands in for the Infragistics WPF controls' cancelable event arguments.
using System.Windows;

namespace Infragistics.Windows.Controls.Events
{
	/// <summary>Arguments of an event whose handler can stop the action the event announces.</summary>
	public class CancelableRoutedEventArgs : RoutedEventArgs
	{
		public CancelableRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
		{
		}

		public bool Cancel { get; set; }
	}
}
