namespace SydaTia
{
	/// <summary>
	/// a tri-state is used in loggers 172 / 173 and consists of the  states:
	/// display off after 5s, display always on, display permanently off
	/// </summary>
	public enum DisplayActiveTriState
	{
		/// <summary>
		/// Numbering differs from the order in the summary: On is 0, On5Sec is 1, Off is 2.
		/// </summary>
		On = 0,
		On5Sec = 1,
		Auto = On5Sec,
		Off = 2
	}
}
