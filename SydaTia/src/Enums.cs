using System;
using System.Reflection;

namespace SydaTia
{
	public enum LoggerConnectionPort
	{
		USB,
		RS232,
		POST_USB = USB,
		POST_RS232 = RS232
	}
	public enum LoggerHardwareInterfaceType
	{
		USB,
		RS232
	}

	/// <summary>
	/// describes the modes a *logger* can be in,
	/// how they react on an user input
	/// are dependent on their operating mode
	/// (i.e. "stop" means "notify me at start
	/// if a measurement is running", if not this
	/// mode means: "don't record anything").
	/// if a measurement is running, this mode
	/// can also mean, that you want to interrupt
	/// the current recording or stop it at the
	/// next start.
	/// </summary>
	public enum LoggerMode
	{
		/// <summary>
		/// Numbering starts at 1, so 0, which is default(LoggerMode), matches no named mode.
		/// </summary>
		WAIT = 1,
		RECORD,
		END,
		THERMOMETER,
		RESET,
		LOW_BATTERY,
		END_ERROR,
		MAX,
		NOTCONFIGURED,
		WAITSTOP,
		Start,
		Preset,
		StartToAccu,
		ScreenScale,
		Analysis,
		Sleeping,
		Unknown,
		Wait = WAIT,
		Waiting = WAIT,
		WaitForStart = WAIT,
		IsWaitingStart = WAIT,
		Record = RECORD,
		Recording = RECORD,
		Measuring = RECORD,
		IsButtonMode = RECORD,
		AbortRecordingMode = RECORD,
		OverwritingRecordingMode = RECORD,
		End = END,
		Finished = END,
		STOP = END,
		IsStopped = END,
		FullMemory = MAX
	}

	public static class LoggerModeName
	{
		/// <summary>
		/// The mode's first-declared name (WAIT, RECORD, END, ...), not one of its aliases.
		/// </summary>
		public static string GetName(this LoggerMode mode)
		{
			foreach (FieldInfo field in typeof(LoggerMode).GetFields(BindingFlags.Public | BindingFlags.Static))
				if ((LoggerMode)field.GetValue(null) == mode)
					return field.Name;
			return mode.ToString();
		}
	}

	public enum LoggerUSBEventArgumentType
	{
		UseAsSerialNo = 0,
		ObberaInstrumentPluggedIn = UseAsSerialNo,
		ObberaInstrumentRemoved = UseAsComPortNo,
		UseAsComPortNo = 1
	}

	public enum HumidityUnit
	{
		/// <summary>
		/// Values are Unit ordinals; for example, 129 is Unit.G_per_m3 and 160 is Unit.wetBulbC.
		/// </summary>
		PerCentRH = 3,
		PercentRH = PerCentRH,
		RelativeHumidity = PerCentRH,
		DewPointC = 7,
		DewPoint = DewPointC,
		DewPointF = 8,
		mg_per_m3 = 129,
		Gpm3 = mg_per_m3,
		AbsoluteHumidity = mg_per_m3,
		Tw = WetBulb,
		Wet_Bulb = WetBulb,
		WetBulb = 160
	}

	public enum PressureUnit
	{
		/// <summary>
		/// Values are the Unit ordinals of MilliBar, HectoPascal, PSI and InchesOfWater.
		/// </summary>
		mbar = 23,
		hPa = 24,
		Hectopascal = hPa,
		psi = 25,
		// The configuration page names units 25 and 79 mmHg and inchHg.
		mmHg = psi,
		inchHg = inw,
		unitNone = 0,
		Bar = 133,
		Pascal = 137,
		inw = 79
	}


	/// <summary>In devices with current measurment (only temperature loggers),
	/// it's possible to toggle between 0..20 mA and 4..20 mA.</summary>
	public enum SmallCurrentRange
	{
		ZeroMA = 0,
		FourMA = 1
	}

	public enum ElementStateMode
	{
		Memory = 0,
		Persist = 1
	}

	public interface ISettingsChannel
	{
		String Name { get; set; }
		int Precision { get; set; }
		Type Type { get; set; }
		Unit Unit { get; set; }

	}

	public interface ISettingsMeasurand
	{
		DateTime Time { get; set; }
		object Value { get; set; }
		ISettingsChannel Channel { get; set; }

	}
}
