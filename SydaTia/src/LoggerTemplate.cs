/*
 * LoggerTemplateBase is the stored form of a logger configuration. Its subclasses add no members;
 * a template's runtime type tells which logger family it belongs to. The XmlInclude attributes
 * list every subclass, so XmlSerializer working through the abstract base can write and read them
 * with a type marker. A new subclass must be added to that list as well.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SydaTia
{
	/// <summary>
	/// Configuration of a logger stored under a name, to be loaded into a logger of the same family.
	/// </summary>
	[XmlInclude(typeof(LoggerTemplate174))]
	[XmlInclude(typeof(LoggerTemplate174_2010))]
	[XmlInclude(typeof(LoggerTemplate175_176))]
	[XmlInclude(typeof(LoggerTemplate175_177))]
	[XmlInclude(typeof(LoggerTemplate580))]
	public abstract class LoggerTemplateBase
	{
		public string Name { get; set; }
		public string DeviceType { get; set; }
		public bool DisplayActive { get; set; }
		public DisplayActiveTriState DisplayActiveTriState { get; set; }
		public bool AlarmLEDActive { get; set; }
		public bool OperationLEDActive { get; set; }
		public StartConditionValue StartCondition { get; set; }
		public StopConditionValue StopCondition { get; set; }
		public DateTime StartMeasureDate { get; set; }
		public DateTime StopMeasureDate { get; set; }
		public TemperatureUnit TempUnit { get; set; }
		public int HumRForRH { get; set; }
		public int HumidityUnit { get; set; }
		public int PressureUnit { get; set; }
		public int NrOfReadings { get; set; }
		public int MeasuringInterval { get; set; }
		public int MeasInterval { get; set; }
		public List<ChannelTemplate> Channels { get; set; }

		/// <summary>
		/// Runs for every subclass, including when XmlSerializer creates one while reading. A file
		/// without TempUnit or Channels therefore gives Celsius and an empty list.
		/// </summary>
		protected LoggerTemplateBase()
		{
			TempUnit = TemperatureUnit.Celsius;
			Channels = new List<ChannelTemplate>();
		}
	}

	public class LoggerTemplate174 : LoggerTemplateBase
	{
	}

	public class LoggerTemplate174_2010 : LoggerTemplateBase
	{
	}

	public class LoggerTemplate175_176 : LoggerTemplateBase
	{
	}

	public class LoggerTemplate175_177 : LoggerTemplateBase
	{
	}

	public class LoggerTemplate580 : LoggerTemplateBase
	{
	}
}
