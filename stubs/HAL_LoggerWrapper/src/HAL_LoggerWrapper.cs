// Stand-in for the HAL_LoggerWrapper device library (580 loggers): no logger answers on any port.
using System;

namespace HAL_LoggerWrapper
{
	/// <summary>
	/// Values of ILogger580.Mode.
	/// </summary>
	public enum Logger580Mode
	{
		Wait,
		Record,
		End
	}

	/// <summary>
	/// Values of ILogger580.StartCondition.
	/// </summary>
	public enum Logger580StartCondition
	{
		Button,
		Immediately,
		DateTime
	}

	/// <summary>
	/// Values of ILogger580.StopCondition.
	/// </summary>
	public enum Logger580StopCondition
	{
		Manual,
		MemoryFull,
		NumberOfReadings
	}

	/// <summary>
	/// Opens the 580 on a serial port. Returns null when no logger answers, which is always the
	/// case here.
	/// </summary>
	public class Logger580Wrapper
	{
		public ILogger580 Open(int comPort)
		{
			return null;
		}
	}

	/// <summary>
	/// The 580 is read only: its program is read, not written. Channels are indexed from 0.
	/// </summary>
	public interface ILogger580
	{
		string SerialNumber { get; }
		string Type { get; }
		string VerFw { get; }
		int Mode { get; }
		int BatRemaining { get; }
		int ActMemCount { get; }
		int MemMax { get; }
		/// <summary>Unit ordinal: 1 = °C, 2 = °F</summary>
		short TempUnit { get; }
		string Title { get; }
		int Interval { get; }
		int NrOfReadings { get; }
		DateTime StartTime { get; }
		int StartCondition { get; }
		int StopCondition { get; }
		short NumChannels { get; }
		string GetChannelName(short channel);
		float GetLowerLimit(short channel);
		float GetUpperLimit(short channel);
		double GetMinRange(short channel);
		double GetMaxRange(short channel);
		int NumProtocols { get; }
		/// <summary>Tcddka.Toolbox: the channels with their current values</summary>
		object Toolbox { get; }
		/// <summary>Reads every stored protocol into the protocols of Toolbox</summary>
		void ReadOut();
		void ClearMem();
		void Close();
	}
}
