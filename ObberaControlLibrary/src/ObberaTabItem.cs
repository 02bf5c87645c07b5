using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Tab with a close button (template part "CloseButton") beside its header. The button shows
	/// when the tab control has closable tab items; a click takes the tab out of its tab control.
	/// </summary>
	[TemplatePart(Name = "CloseButton", Type = typeof(ButtonBase))]
	public class ObberaTabItem : TabItem
	{
		private ButtonBase _closeButton;

		static ObberaTabItem()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ObberaTabItem), new FrameworkPropertyMetadata(typeof(ObberaTabItem)));
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (_closeButton != null)
			{
				_closeButton.Click -= CloseButton_Click;
			}
			_closeButton = GetTemplateChild("CloseButton") as ButtonBase;
			if (_closeButton != null)
			{
				_closeButton.Click += CloseButton_Click;
			}
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this);
			if (owner != null && owner.Items.Contains(this))
			{
				owner.Items.Remove(this);
			}
		}
	}
}
