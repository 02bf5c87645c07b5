using System.Collections.Generic;

namespace SydaTia
{
	/// <summary>
	/// Settings of one logger channel.
	/// </summary>
	public class ChannelSettings
	{
		public ChannelSettings()
		{
			ProbeType = new List<string>();
			ProbeTempRangeInfos = new List<ProbeTempRangeInfo>();
		}

		public string Name { get; set; }
		public bool Active { get; set; }
		/// <summary>The probes the channel can take; the last one of several means switched off.</summary>
		public List<string> ProbeType { get; private set; }
		public string ActiveProbeType { get; set; }
		public List<ProbeTempRangeInfo> ProbeTempRangeInfos { get; private set; }
		public float LowerThreshold { get; set; }
		public float UpperThreshold { get; set; }
		/// <summary>Lowest threshold the channel allows.</summary>
		public double MinThreshold { get; set; }
		/// <summary>Highest threshold the channel allows.</summary>
		public double MaxThreshold { get; set; }
		public bool IsTemperatureChannel { get; set; }
		public bool IsHumidityChannel { get; set; }
		public bool IsPressureChannel { get; set; }
		public string ChannelUnit { get; set; }
		public bool FormulaIsDefined { get; set; }
		public bool FormulaIsEnabled { get; set; }
		/// <summary>0 is "&lt;", 1 is "&gt;".</summary>
		public int FormulaOperatorSelectedIndex { get; set; }
		public double FormulaValue { get; set; }
		public string FormulaUnit { get; set; }
	}

	/// <summary>
	/// Measuring range of one probe type.
	/// </summary>
	public class ProbeTempRangeInfo
	{
		public string ProbeTypeName { get; set; }
		public double MinValue { get; set; }
		public double MaxValue { get; set; }
	}
}
