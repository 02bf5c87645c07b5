// Stands in for the Infragistics data presenter's event arguments.
using System.Windows;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DataPresenter;

namespace Infragistics.Windows.DataPresenter.Events
{
	/// <summary>Raised before the grid copies the selected records; Cancel keeps the grid from copying.</summary>
	public class ClipboardCopyingEventArgs : CancelableRoutedEventArgs
	{
		public ClipboardCopyingEventArgs(RoutedEvent routedEvent, object source, int recordCount) : base(routedEvent, source)
		{
			RecordCount = recordCount;
		}

		public int RecordCount { get; private set; }
	}

	/// <summary>Raised when the selection changed; Cancel puts the former selection back.</summary>
	public class SelectedItemsChangingEventArgs : CancelableRoutedEventArgs
	{
		public SelectedItemsChangingEventArgs(RoutedEvent routedEvent, object source, SelectedItemHolder newSelection) : base(routedEvent, source)
		{
			NewSelection = newSelection;
		}

		public SelectedItemHolder NewSelection { get; private set; }
	}

	public class SelectedItemsChangedEventArgs : RoutedEventArgs
	{
		public SelectedItemsChangedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
		{
		}
	}
}
