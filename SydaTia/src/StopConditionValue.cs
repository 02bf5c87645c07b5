/*
 * Gives the stop conditions nine values, 0 to 8, with many aliases sharing them, so each alias
 * converts to and from the same integer as the name it points at.
 */
namespace SydaTia
{
	public enum StopConditionValue
	{
		/// <summary>
		/// Full is 0, so an unset StopConditionValue reads as Full.
		/// </summary>
		Full = 0,
		FullMemory = Full,
		FixedMemory = Full,
		OnMemoryFull = Full,
		WhenMemoryIsFull = Full,
		scvAllMemoryReached = Full,
		st174Full = Full,
		st175Full = Full,
		scNoStop = Full,
		NrOfReadings = 1,
		AfterPeriod = NrOfReadings,
		FixedPeriod = NrOfReadings,
		WhenNumberOfValuesIsReached = NrOfReadings,
		scvNumberOfLogsReached = NrOfReadings,
		scReadings = NrOfReadings,
		WrapAround = 2,
		Manual = WrapAround,
		manual = WrapAround,
		scManual = WrapAround,
		Indefinitely = WrapAround,
		ContinuousMeasuring = WrapAround,
		scvCyclic = WrapAround,
		DateTime = 3,
		AfterDate = DateTime,
		Time = DateTime,
		AfterDateTime = DateTime,
		MeasurementUntilFixedDateTime = DateTime,
		scDate = DateTime,
		AfterPowerDown = 5,
		OnAlarm = 6,
		stButton = 7,
		stBatteryLow = 8,
		/// <summary>
		/// MeasureMode is declared last but fills value 4, between DateTime (3) and AfterPowerDown
		/// (5).
		/// </summary>
		MeasureMode = 4
	}
}
