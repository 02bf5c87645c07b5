using System;

namespace SydaTia
{
	public enum LoggerConnectionPort
	{
		USB,
		RS232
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
		END_ERROR
	}

	public enum LoggerUSBEventArgumentType
	{
		UseAsSerialNo = 0,
		UseAsComPortNo = 1
	}

	public enum HumidityUnit
	{
		/// <summary>
		/// Values are Unit ordinals; for example, 129 is Unit.G_per_m3 and 160 is Unit.wetBulbC.
		/// </summary>
		PerCentRH = 3,
		DewPointC = 7,
		DewPointF = 8,
		mg_per_m3 = 129,
		WetBulb = 160
	}

	public enum PressureUnit
	{
		/// <summary>
		/// Values are the Unit ordinals of MilliBar, HectoPascal, PSI and InchesOfWater.
		/// </summary>
		mbar = 23,
		hPa = 24,
		psi = 25,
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
