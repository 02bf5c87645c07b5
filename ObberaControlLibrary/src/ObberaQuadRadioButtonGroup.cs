using System.Windows.Controls;

namespace ObberaControlLibrary
{
	/// <summary>Choice between four options; the fourth can be hidden where it does not apply.</summary>
	public class ObberaQuadRadioButtonGroup : ObberaRadioButtonGroup
	{
		public ObberaQuadRadioButtonGroup() : base(4)
		{
		}

		public RadioButton FourthRadioButton
		{
			get { return RadioButtonAt(3); }
		}
	}
}
