namespace SydaTia
{
	public enum StopConditionValue
	{
		/// <summary>
		/// Full is 0, so an unset StopConditionValue reads as Full.
		/// </summary>
		Full = 0,
		NrOfReadings = 1,
		WrapAround = 2,
		DateTime = 3,
		MeasureMode = 4
	}
}
