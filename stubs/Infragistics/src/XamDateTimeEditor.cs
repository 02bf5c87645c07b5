// Stands in for the Infragistics WPF date/time editor: a text box that shows and reads a DateTime.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.Editors
{
	/// <summary>
	/// Shows Value as text in Format (or, without one, the date for Mask "{date}", the time for
	/// Mask "{time}", else both) using FormatProvider. Text the user typed becomes the Value when
	/// the editor loses focus or Enter is pressed; text that is no date puts the old value back.
	/// </summary>
	public class XamDateTimeEditor : TextBox
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(XamDateTimeEditor),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDisplayChanged));

		public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask", typeof(string), typeof(XamDateTimeEditor),
			new FrameworkPropertyMetadata(null, OnDisplayChanged));

		public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(XamDateTimeEditor),
			new FrameworkPropertyMetadata(null, OnDisplayChanged));

		public static readonly DependencyProperty FormatProviderProperty = DependencyProperty.Register("FormatProvider", typeof(IFormatProvider), typeof(XamDateTimeEditor),
			new FrameworkPropertyMetadata(null, OnDisplayChanged));

		public static readonly DependencyProperty AllowDropDownProperty = DependencyProperty.Register("AllowDropDown", typeof(bool), typeof(XamDateTimeEditor),
			new FrameworkPropertyMetadata(true));

		public object Value
		{
			get { return GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public string Mask
		{
			get { return (string)GetValue(MaskProperty); }
			set { SetValue(MaskProperty, value); }
		}

		public string Format
		{
			get { return (string)GetValue(FormatProperty); }
			set { SetValue(FormatProperty, value); }
		}

		public IFormatProvider FormatProvider
		{
			get { return (IFormatProvider)GetValue(FormatProviderProperty); }
			set { SetValue(FormatProviderProperty, value); }
		}

		private IFormatProvider Provider
		{
			get { return FormatProvider ?? CultureInfo.CurrentCulture; }
		}

		private static void OnDisplayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamDateTimeEditor)d).ShowValue();
		}

		private void ShowValue()
		{
			if (!(Value is DateTime))
			{
				Text = Value == null ? "" : Value.ToString();
				return;
			}
			string format = Format;
			if (string.IsNullOrEmpty(format))
			{
				format = Mask == "{date}" ? "d" : Mask == "{time}" ? "t" : "g";
			}
			Text = ((DateTime)Value).ToString(format, Provider);
		}

		private void Commit()
		{
			DateTime date;
			if (DateTime.TryParse(Text, Provider, DateTimeStyles.None, out date))
			{
				Value = date;
			}
			ShowValue();
		}

		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			Commit();
			base.OnLostKeyboardFocus(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				Commit();
			}
			base.OnKeyDown(e);
		}
	}
}
