// Stand-in for the T177ALib device library of the 175/177 loggers: no logger answers on any port.
using System;
using System.Collections;

namespace T177ALib
{
	public enum _TStartCond
	{
		T177_START_TIME,
		T177_START_KEY,
		T177_START_PC,
		tscTime,
		tscFixedTime,
		tscDuration,
		tscManual
	}

	public enum _TStopCond
	{
		T177_STOP_POWERDOWN,
		T177_STOP_MEMFULL,
		T177_STOP_ALARM,
		T177_STOP_TIME,
		tscNoStop,
		tscReadings,
		tscDate,
		tscManual
	}

	public enum _T177Mode
	{
		T177_MODE_RECORDING,
		T177_MODE_FINISHED,
		T177_MODE_RECORDING_ALARM,
		T177_MODE_WAITSTART,
		T177_MODE_WAIT,
		T177_END_FEHLER
	}

	/// <summary>
	/// Opens the logger on a serial port. Returns null when no logger answers, which is always the
	/// case here.
	/// </summary>
	public class T177aDevice
	{
		public IT177aInstrument Open(int comPort)
		{
			return null;
		}
	}

	public interface IT177aInstrument
	{
		string SerialNumber { get; }
		string Type { get; }
		string VerFw { get; }
		int BatRemaining { get; }
		int BatIsChanged { get; }
		int ActMemCount { get; }
		int MemMax { get; }
		_T177Mode Mode { get; }
		int IsScaled { get; }
		DateTime Time { get; set; }
		short NumAltOpTemps { get; }
		string get_AltOpTemp(short index);
		void set_OpTemp(DateTime changeDate, string range);
		string Password { get; }
		short MaxPasswordLen { get; }
		/// <summary>IT177aConf</summary>
		object Configuration { get; }
		/// <summary>IT177aProg</summary>
		object Program { get; }
		/// <summary>IT177aSocketCollection</summary>
		object Sockets { get; }
		/// <summary>Tcddka.Toolbox: the channels with their current values</summary>
		object Toolbox { get; }
		/// <summary>Reads the memory into the protocols of Toolbox</summary>
		void ReadOut();
	}

	public interface IT177aConf
	{
		/// <summary>0 = °F, 1 = °C</summary>
		int TempCorF { get; set; }
		int Display { get; set; }
		int LedAlert { get; set; }
		int LedOn { get; set; }
	}

	public interface IT177aProg
	{
		string Title { get; set; }
		string Comments { get; set; }
		string DeliveryAdress { get; set; }
		short MaxTitleLen { get; }
		short MaxCommentsLen { get; }
		short MaxDeliveryAdressLen { get; }
		int Interval { get; set; }
		int Interval2 { get; set; }
		int NrOfReadings { get; set; }
		DateTime StartTime { get; set; }
		_TStartCond StartCondition { get; set; }
		_TStopCond StopCondition { get; set; }
		void Save();
		void Start();
		void Stop();
	}

	/// <summary>
	/// Sockets are numbered from 1; the enumerator yields IT177aSocket.
	/// </summary>
	public interface IT177aSocketCollection : IEnumerable
	{
		object this[int number] { get; }
	}

	public interface IT177aSocket
	{
		string Name { get; set; }
		short MaxNameLen { get; }
		int Number { get; }
		float LowerLimit { get; set; }
		float UpperLimit { get; set; }
		string CurrentProbe { get; set; }
		int NumAltProbes { get; }
		string get_AltProbe(short index);
		double ScalingOffset { get; set; }
		double ScalingGradient { get; set; }
		int ScaledNumDecimals { get; set; }
		int ScaledUnitId { get; set; }
		/// <summary>83 = 20 mA, 84 = 1 V, 85 = 10 V</summary>
		int TypeCode { get; }
	}
}
