using System;
using System.Windows;
using System.Windows.Controls;

namespace ObberaControlLibrary
{
	/// <summary>
	/// A fixed number of radio buttons of which exactly one is checked. CheckedIndex is the
	/// position of the checked one (0 at first); every change raises CheckedIndexChanged with the
	/// old and the new index.
	/// </summary>
	public abstract class ObberaRadioButtonGroup : StackPanel
	{
		public static readonly DependencyProperty CheckedIndexProperty = DependencyProperty.Register("CheckedIndex", typeof(int), typeof(ObberaRadioButtonGroup),
			new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCheckedIndexChanged));

		public static readonly RoutedEvent CheckedIndexChangedEvent = EventManager.RegisterRoutedEvent("CheckedIndexChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<int>), typeof(ObberaRadioButtonGroup));

		private readonly RadioButton[] _buttons;
		private string[] _labels = new string[0];

		protected ObberaRadioButtonGroup(int count)
		{
			_buttons = new RadioButton[count];
			for (int i = 0; i < count; i++)
			{
				_buttons[i] = new RadioButton { Margin = new Thickness(2) };
				_buttons[i].Checked += RadioButton_Checked;
				Children.Add(_buttons[i]);
			}
			_buttons[0].IsChecked = true;
		}

		public event RoutedPropertyChangedEventHandler<int> CheckedIndexChanged
		{
			add { AddHandler(CheckedIndexChangedEvent, value); }
			remove { RemoveHandler(CheckedIndexChangedEvent, value); }
		}

		/// <summary>Texts of the radio buttons, first to last; a button without a text stays empty.</summary>
		public string[] RadioButtonLabels
		{
			get { return _labels; }
			set
			{
				_labels = value ?? new string[0];
				for (int i = 0; i < _buttons.Length; i++)
				{
					_buttons[i].Content = i < _labels.Length ? _labels[i] : null;
				}
			}
		}

		public int CheckedIndex
		{
			get { return (int)GetValue(CheckedIndexProperty); }
			set { SetValue(CheckedIndexProperty, value); }
		}

		protected RadioButton RadioButtonAt(int index)
		{
			return _buttons[index];
		}

		private void RadioButton_Checked(object sender, RoutedEventArgs e)
		{
			CheckedIndex = Array.IndexOf(_buttons, sender);
		}

		private static void OnCheckedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ObberaRadioButtonGroup group = (ObberaRadioButtonGroup)d;
			int index = (int)e.NewValue;
			if (index >= 0 && index < group._buttons.Length)
			{
				group._buttons[index].IsChecked = true;
			}
			group.RaiseEvent(new RoutedPropertyChangedEventArgs<int>((int)e.OldValue, index, CheckedIndexChangedEvent));
		}
	}
}
