namespace ObberaControlLibrary
{
	/// <summary>Choice between two options, e.g. °C and °F.</summary>
	public class ObberaDoubleRadioButtonGroup : ObberaRadioButtonGroup
	{
		public ObberaDoubleRadioButtonGroup() : base(2)
		{
		}
	}
}
