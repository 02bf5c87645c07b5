// Stands in for the Infragistics WPF masked editor: a text box whose value must meet a ValueConstraint.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.Editors
{
	/// <summary>
	/// Shows Value as text. Text the user typed becomes the Value (an int, else a double, else the
	/// text) when the editor loses focus or Enter is pressed, unless ValueConstraint refuses it;
	/// then the old value is put back.
	/// </summary>
	public class XamMaskedEditor : TextBox
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(XamMaskedEditor),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

		public static readonly DependencyProperty ValueConstraintProperty = DependencyProperty.Register("ValueConstraint", typeof(ValueConstraint), typeof(XamMaskedEditor),
			new FrameworkPropertyMetadata(null));

		public object Value
		{
			get { return GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public ValueConstraint ValueConstraint
		{
			get { return (ValueConstraint)GetValue(ValueConstraintProperty); }
			set { SetValue(ValueConstraintProperty, value); }
		}

		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamMaskedEditor)d).ShowValue();
		}

		private void ShowValue()
		{
			Text = Value == null ? "" : string.Format(CultureInfo.CurrentCulture, "{0}", Value);
		}

		private void Commit()
		{
			int whole;
			double number;
			object value = Text;
			if (int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out whole))
			{
				value = whole;
			}
			else if (double.TryParse(Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
			{
				value = number;
			}
			if (ValueConstraint == null || ValueConstraint.Allows(value))
			{
				Value = value;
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
