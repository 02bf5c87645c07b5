// Stand-in for the T17BALib device library of the 174-2010 and 174-2024 loggers: no logger answers.
using System;

namespace T17BALib
{
	/// <summary>
	/// Values of IT17baInstrument.Mode.
	/// </summary>
	public enum _T17baMode
	{
		Wait,
		Start,
		Preset,
		Record,
		End,
		StartToAccu
	}

	/// <summary>
	/// Values of IT17baInstrument.StartCondition.
	/// </summary>
	public enum _T17baStartCond
	{
		Button,
		Immediately,
		DateTime
	}

	/// <summary>
	/// Values of IT17baInstrument.StopCondition.
	/// </summary>
	public enum _T17baStopCond
	{
		Manual,
		MemoryFull,
		NumberOfReadings
	}

	/// <summary>
	/// Opens the 174-2010 by its USB serial number or the 174-2024 on its (virtual) serial port.
	/// Returns null when no logger answers, which is always the case here.
	/// </summary>
	public class T17baDevice
	{
		public IT17baInstrument Open(int serialNumber)
		{
			return null;
		}

		public IT17baInstrument OpenComPort(int comPort)
		{
			return null;
		}
	}

	/// <summary>
	/// Channels are indexed from 0. Program changes reach the logger with Save.
	/// </summary>
	public interface IT17baInstrument
	{
		string SerialNumber { get; }
		string Type { get; }
		string VerFw { get; }
		int Mode { get; }
		/// <summary>Days</summary>
		int BatRemaining { get; }
		int ActMemCount { get; }
		int MemMax { get; }
		/// <summary>Unit ordinal: 1 = °C, 2 = °F</summary>
		short TempUnit { get; set; }
		string Title { get; set; }
		string Comments { get; set; }
		int Interval { get; set; }
		int NrOfReadings { get; set; }
		DateTime StartTime { get; set; }
		int StartCondition { get; set; }
		int StopCondition { get; set; }
		short NumChannels { get; }
		string get_ChannelName(short channel);
		float get_LowerLimit(short channel);
		void set_LowerLimit(short channel, float limit);
		float get_UpperLimit(short channel);
		void set_UpperLimit(short channel, float limit);
		double get_MinRange(short channel);
		double get_MaxRange(short channel);
		string Password { get; }
		/// <summary>Tcddka.Toolbox: the channels with their current values</summary>
		object Toolbox { get; }
		/// <summary>Reads the memory into the protocols of Toolbox</summary>
		void ReadOut();
		void Save();
		void Start();
		void Stop();
	}
}
