// Stand-in for the T17CALib device library of the 175-2010/176 loggers: no logger answers.
using System;
using System.Collections;

namespace T17CALib
{
	public enum _T17caDisplaySetting
	{
		Auto,
		Off,
		On
	}

	public enum _T17cMode
	{
		End,
		Analysis,
		Measure,
		Wait,
		Sleep,
		Undefined
	}

	public enum _TStartCond
	{
		DateTime,
		Immediately,
		Formula,
		Button
	}

	public enum _TStopCond
	{
		DateTime,
		RingMemory,
		NumberOfReadings,
		MemoryFull
	}

	/// <summary>
	/// Opens the USB logger with the given serial number (0: the first one found). Returns null
	/// when no logger answers, which is always the case here.
	/// </summary>
	public class T17caDevice
	{
		public It17caimp Open(int serialNumber)
		{
			return null;
		}
	}

	public interface It17caimp
	{
		string SerialNumber { get; }
		string Type { get; }
		string VerFw { get; }
		int ActMemCount { get; }
		int MemMax { get; }
		int ActivateMeasureMode { get; set; }
		_T17cMode Mode { get; }
		int BatRemaining { get; }
		string BatType { set; }
		short NumAltBatTypes { get; }
		int BatIsChanged { get; }
		string get_AltBatType(short index);
		string Password { get; }
		short MaxPasswordLen { get; }
		int NumTimeStamps { get; }
		int get_TimeStamp(int index);
		int ActiveTimeStamp { set; }
		/// <summary>IT17cacfg</summary>
		object Configuration { get; }
		/// <summary>It17caprg</summary>
		object Program { get; }
		/// <summary>IT17caSocketCollection</summary>
		object Sockets { get; }
		/// <summary>Tcddka.Toolbox: the channels with their current values</summary>
		object Toolbox { get; }
		/// <summary>Reads the memory of the active time stamp into the protocols of Toolbox</summary>
		void ReadOut();
	}

	public interface IT17cacfg
	{
		/// <summary>Unit ordinal: 1 = °C, 2 = °F</summary>
		short TempUnit { get; set; }
		short HumUnit { get; set; }
		short PresUnit { get; set; }
		_T17caDisplaySetting Display { get; set; }
	}

	public interface It17caprg
	{
		int NrOfReadings { get; set; }
		int Interval { get; set; }
		int MeasInterval { get; set; }
		string Title { get; set; }
		string Comments { get; set; }
		DateTime StartTime { get; set; }
		_TStartCond StartCondition { get; set; }
		_TStopCond StopCondition { get; set; }
		/// <summary>IT17caFormulaCollection</summary>
		object Formulas { get; }
		void Save();
		void Load();
		void Start();
		void Stop();
	}

	/// <summary>
	/// Sockets are indexed from 0; the enumerator yields IT17caSocket.
	/// </summary>
	public interface IT17caSocketCollection : IEnumerable
	{
		object this[int index] { get; }
	}

	public interface IT17caSocket
	{
		string Name { get; set; }
		string CurrentProbe { get; set; }
		float LowerLimit { get; set; }
		float UpperLimit { get; set; }
		short NumAltProbes { get; }
		string get_AltProbe(short index);
		double get_MinRange(string probe);
		double get_MaxRange(string probe);
		/// <summary>Numbered from 1</summary>
		int Number { get; }
	}

	/// <summary>
	/// The indexer throws ArgumentException for an index outside the collection.
	/// </summary>
	public interface IT17caFormulaCollection
	{
		object this[int index] { get; }
		int AllAndorOr { get; set; }
	}

	public interface IT17caFormula
	{
		int Enabled { get; set; }
		/// <summary>"&lt;" or "&gt;"</summary>
		string Comparator { get; set; }
		float Value { get; set; }
	}
}
