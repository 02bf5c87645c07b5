using System;
using System.Collections.Generic;

namespace SydaTia
{
	/// <summary>
	/// The logger is not in a state, or not of a kind, that allows the operation.
	/// </summary>
	public class HAL_LoggerModeException : Exception
	{
		public HAL_LoggerModeException( string message )
			: base( message )
		{
		}
	}

	/// <summary>
	/// Another logger than the one opened answers now.
	/// </summary>
	public class HAL_LoggerChangedException : Exception
	{
		public HAL_LoggerChangedException( string serialAct, string serialOld )
			: base( "Logger changed from " + serialOld + " to " + serialAct )
		{
			SerialAct = serialAct;
			SerialOld = serialOld;
		}

		public string SerialAct { get; private set; }
		public string SerialOld { get; private set; }
	}

	/// <summary>
	/// The logger's battery was changed since the last read: the user picks the temperature
	/// range of the new battery before the configuration is read.
	/// </summary>
	public class LoggerBatIsChangedException : Exception
	{
		public LoggerBatIsChangedException( string message, bool showTempRange )
			: base( message )
		{
			ShowTempRange = showTempRange;
		}

		public bool ShowTempRange { get; private set; }
		public List<string> TempRangeList { get; set; }
		/// <summary>Stores the chosen range with the date of the change; null where the logger takes no date.</summary>
		public Action<string, DateTime> SetBatteryChangedDateAndTempRange { get; set; }
	}
}
