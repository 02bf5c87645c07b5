/*
 * LoggerSettingsBase holds a logger's configuration and state as one flat set of properties; the
 * subclasses only change feature flags in their constructors. The base turns
 * CurrentValuesSupported and NumberMeasurementSupported on and leaves the display, LED and
 * stop-date flags false. LoggerSettings174 turns those first two off. Both 175 classes turn on
 * display and stop date, and LoggerSettings175_177 also turns on the alarm and operation LEDs.
 * Base constructors run first, so each subclass assignment overrides the base default.
 */
using System;
using System.Collections.Generic;

namespace SydaTia
{
	/// <summary>
	/// Configuration and state of a logger as read from it, and as written back to it.
	/// </summary>
	public class LoggerSettingsBase
	{
		public LoggerSettingsBase()
		{
			// Channels has a private setter, so this list is the only one it holds and callers
			// fill it rather than replace it. CurrentValues, by contrast, is settable.
			Channels = new List<ChannelSettings>();
			CurrentValues = new List<ISettingsMeasurand>();
			CurrentValuesSupported = true;
			NumberMeasurementSupported = true;
		}

		public string DeviceName { get; set; }
		public string DeviceIdent { get; set; }
		public string DeviceComments { get; set; }
		public string DeviceType { get; set; }
		public string FirmwareVersion { get; set; }
		public string DeliveryAdress { get; set; }
		public DateTime DeviceTime { get; set; }
		public LoggerMode Mode { get; set; }
		public bool IsNotPasswordProtected { get; set; }
		public bool LoggerInFactoryState { get; set; }

		public bool DisplaySupported { get; set; }
		public bool DisplayActive { get; set; }
		public DisplayActiveTriState DisplayActiveTriState { get; set; }
		public bool AlarmLEDSupported { get; set; }
		public bool AlarmLEDActive { get; set; }
		public bool OperationLEDSupported { get; set; }
		public bool OperationLEDActive { get; set; }

		public int BatRemaining { get; set; }
		public int BatRemainingInPercent { get; set; }
		public string BatRemainingUnit { get; set; }
		public bool BatteryTypeSupported { get; set; }
		/// <summary>
		/// BatteryTypeList is not created by the constructor and stays null until assigned.
		/// </summary>
		public List<string> BatteryTypeList { get; set; }
		public int BatteryTypeIndex { get; set; }

		/// <summary>Storage interval in seconds.</summary>
		public int MeasuringInterval { get; set; }
		/// <summary>Measuring interval in seconds (door contact interval on the 177-T3).</summary>
		public int MeasInterval { get; set; }
		public int MinInterval { get; set; }
		public int MaxInterval { get; set; }
		/// <summary>
		/// ChkInterval likewise stays null until a caller assigns it.
		/// </summary>
		public List<int> ChkInterval { get; set; }
		public bool DoorContactSupported { get; set; }

		public StartConditionValue StartCondition { get; set; }
		public StopConditionValue StopCondition { get; set; }
		public DateTime StartMeasureDate { get; set; }
		public DateTime StopMeasureDate { get; set; }
		public bool StopDateTimeSupported { get; set; }
		public int NrOfReadings { get; set; }

		/// <summary>
		/// The temperature unit is a typed enum, while the humidity and pressure units below are
		/// plain int ordinals.
		/// </summary>
		public TemperatureUnit TempUnit { get; set; }
		/// <summary>Unit ordinal, see <see cref="HumidityUnit"/>.</summary>
		public int HumUnit { get; set; }
		public bool HumUnitSupported { get; set; }
		/// <summary>Unit ordinal, see <see cref="PressureUnit"/>.</summary>
		public int PresUnit { get; set; }
		public bool PresUnitSupported { get; set; }
		public int HumRForRH { get; set; }
		public bool HumRForRHSupported { get; set; }
		public bool WetBulbSupported { get; set; }

		public int NumberMeasurementValues { get; set; }
		public bool NumberMeasurementSupported { get; set; }
		public bool CanMeasurementNumber { get; set; }
		public int CapacityPerChannel { get; set; }
		public int NumberOfProtocols { get; set; }

		public IList<ISettingsMeasurand> CurrentValues { get; set; }
		public bool CurrentValuesSupported { get; set; }

		public List<ChannelSettings> Channels { get; private set; }
		public bool CombineChannels { get; set; }
		public bool ActiveSupported { get; set; }
		public bool FormulaSupported { get; set; }
		/// <summary>
		/// Uses the same encoding as VMFormulaSettings: 0 means all formulas must hold, 1 means any
		/// one of them.
		/// </summary>
		public int FormulaCombinationSelectedIndex { get; set; }

		public double ScalingLowValue { get; set; }
		public double ScalingHighValue { get; set; }
		public int ScaledNumDecimals { get; set; }
		public bool IsSmallCurrentRange { get; set; }
		public int SelectedUnitIndex { get; set; }
	}

	public class LoggerSettings174 : LoggerSettingsBase
	{
		public LoggerSettings174()
		{
			// Runs after the base constructor, so these false values replace the base's true
			// defaults.
			CurrentValuesSupported = false;
			NumberMeasurementSupported = false;
		}
	}

	public class LoggerSettings175_176 : LoggerSettingsBase
	{
		public LoggerSettings175_176()
		{
			DisplaySupported = true;
			StopDateTimeSupported = true;
		}
	}

	public class LoggerSettings175_177 : LoggerSettingsBase
	{
		public LoggerSettings175_177()
		{
			DisplaySupported = true;
			AlarmLEDSupported = true;
			OperationLEDSupported = true;
			StopDateTimeSupported = true;
		}
	}
}
