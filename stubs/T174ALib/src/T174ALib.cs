// Stand-in for the T174ALib device library of the 174 loggers: no logger answers on any port.
using System;

namespace T174ALib
{
	/// <summary>
	/// Values of IT174aInstrument.Mode.
	/// </summary>
	public enum _TInstrMode
	{
		tMStop,
		tMLogger,
		tMStop2,
		tMRecord,
		tMSleep
	}

	/// <summary>
	/// Values of IT174aInstrument.StartCondition.
	/// </summary>
	public enum _T174StartCond
	{
		Button,
		Immediately,
		DateTime
	}

	/// <summary>
	/// Values of IT174aInstrument.StopCondition.
	/// </summary>
	public enum _T174StopCond
	{
		MemoryFull,
		Button,
		Manual
	}

	/// <summary>
	/// Opens the logger on a serial port. Returns null when no logger answers, which is always the
	/// case here.
	/// </summary>
	public class T174aDevice
	{
		public IT174aInstrument Open(int comPort)
		{
			return null;
		}
	}

	/// <summary>
	/// Channels are indexed from 0. Program changes reach the logger with Save.
	/// </summary>
	public interface IT174aInstrument
	{
		string SerialNumber { get; }
		string Type { get; }
		string VerFw { get; }
		int Mode { get; }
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
		/// <summary>Tcddka.Toolbox: the channels with their current values</summary>
		object Toolbox { get; }
		/// <summary>Reads the memory into the protocols of Toolbox</summary>
		void ReadOut();
		void Save();
		void Start();
		void Stop();
	}
}
