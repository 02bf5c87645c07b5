namespace SydaTia
{
	public enum StartConditionValue
	{
		/// <summary>
		/// Key is 0, so an unset StartConditionValue reads as Key.
		/// </summary>
		Key = 0,
		PC = 1,
		DateTime = 2,
		Formula = 3
	}
}
