using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ObberaControlLibrary
{
	/// <summary>
	/// Text box for a number between MinInclusive and MaxInclusive. A number in range becomes the
	/// Value; a number out of range is not taken and the box turns red, with a tool tip naming the
	/// limit it broke.
	/// </summary>
	public class ObberaNumericEditor : TextBox
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(ObberaNumericEditor),
			new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

		public static readonly DependencyProperty MinInclusiveProperty = DependencyProperty.Register("MinInclusive", typeof(double), typeof(ObberaNumericEditor),
			new FrameworkPropertyMetadata(double.NegativeInfinity));

		public static readonly DependencyProperty MaxInclusiveProperty = DependencyProperty.Register("MaxInclusive", typeof(double), typeof(ObberaNumericEditor),
			new FrameworkPropertyMetadata(double.PositiveInfinity));

		private static ObberaNumericEditorInternationalization _texts = new ObberaNumericEditorInternationalization();

		private bool _typing;

		public ObberaNumericEditor()
		{
			Text = Value.ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>Sets the limit texts of every numeric editor.</summary>
		public static void Internationalization(ObberaNumericEditorInternationalization texts)
		{
			_texts = texts;
		}

		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public double MinInclusive
		{
			get { return (double)GetValue(MinInclusiveProperty); }
			set { SetValue(MinInclusiveProperty, value); }
		}

		public double MaxInclusive
		{
			get { return (double)GetValue(MaxInclusiveProperty); }
			set { SetValue(MaxInclusiveProperty, value); }
		}

		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ObberaNumericEditor editor = (ObberaNumericEditor)d;
			if (!editor._typing)
			{
				editor.Text = ((double)e.NewValue).ToString(CultureInfo.CurrentCulture);
			}
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			double number;
			string error = null;
			if (!double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
			{
				error = "";
			}
			else if (number < MinInclusive)
			{
				error = _texts.MinInclusiveText + " " + MinInclusive.ToString(CultureInfo.CurrentCulture);
			}
			else if (number > MaxInclusive)
			{
				error = _texts.MaxInclusiveText + " " + MaxInclusive.ToString(CultureInfo.CurrentCulture);
			}

			if (error == null)
			{
				ClearValue(BorderBrushProperty);
				ClearValue(ToolTipProperty);
				_typing = true;
				Value = number;
				_typing = false;
			}
			else
			{
				BorderBrush = Brushes.Red;
				ToolTip = error.Length > 0 ? error : null;
			}
		}
	}
}
