/*
 * Start conditions coded 0 to 3, each value reachable under several alias names.
 */
namespace SydaTia
{
	public enum StartConditionValue
	{
		Key = 0,
		OnKeyPress = Key,
		Button = Key,
		scManual = Key,
		PC = 1,
		Immediately = PC,
		scTime = PC,
		DateTime = 2,
		AfterDateTime = DateTime,
		MeasurementAtFixedDateTime = DateTime,
		scFixedTime = DateTime,
		scDuration = Formula,
		Formula = 3
	}
}
