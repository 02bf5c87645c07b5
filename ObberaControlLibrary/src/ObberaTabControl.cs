/*
 * Supplies an ObberaTabItem as the container for every item. It wires the template's add button to
 * AddNewPagePressed, which bubbles up from this control. HasClosableTabItems only stores a flag
 * for the templates to read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Tab control whose tabs can be closed: with HasClosableTabItems set, every ObberaTabItem
	/// shows a close button, and a "+" button after the last tab raises AddNewPagePressed.
	/// </summary>
	[TemplatePart(Name = "PART_AddNewPageButton", Type = typeof(ButtonBase))]
	public class ObberaTabControl : TabControl
	{
		public static readonly DependencyProperty HasClosableTabItemsProperty =
			DependencyProperty.Register("HasClosableTabItems", typeof(bool), typeof(ObberaTabControl), new FrameworkPropertyMetadata(false));

		public static readonly RoutedEvent AddNewPagePressedEvent =
			EventManager.RegisterRoutedEvent("AddNewPagePressed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ObberaTabControl));

		/// <summary>
		/// Kept so that its Click can be unhooked when the template is applied again.
		/// </summary>
		private ButtonBase _addNewPageButton;

		static ObberaTabControl()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ObberaTabControl), new FrameworkPropertyMetadata(typeof(ObberaTabControl)));
		}

		public event RoutedEventHandler AddNewPagePressed
		{
			add { AddHandler(AddNewPagePressedEvent, value); }
			remove { RemoveHandler(AddNewPagePressedEvent, value); }
		}

		public bool HasClosableTabItems
		{
			get { return (bool)GetValue(HasClosableTabItemsProperty); }
			set { SetValue(HasClosableTabItemsProperty, value); }
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// Unhooks the button of the previous template so that a replaced template stops
			// raising the event.
			if (_addNewPageButton != null)
			{
				_addNewPageButton.Click -= AddNewPageButton_Click;
			}
			// With no button of this name in the template, AddNewPagePressed is never raised.
			_addNewPageButton = GetTemplateChild("PART_AddNewPageButton") as ButtonBase;
			if (_addNewPageButton != null)
			{
				_addNewPageButton.Click += AddNewPageButton_Click;
			}
		}

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new ObberaTabItem();
		}

		private void AddNewPageButton_Click(object sender, RoutedEventArgs e)
		{
			// The control itself is the source, whichever button inside it was clicked.
			RaiseEvent(new RoutedEventArgs(AddNewPagePressedEvent, this));
		}
	}
}
