/*
 * Stored settings of one channel inside a logger template. It mirrors most ChannelSettings fields
 * but adds DecimalPlaces and a settable ProbeType list. It leaves out the probe ranges and the
 * humidity and pressure flags.
 */
using System.Collections.Generic;

namespace SydaTia
{
	/// <summary>
	/// Stored settings of one channel within a logger template.
	/// </summary>
	public class ChannelTemplate
	{
		public string Name { get; set; }
		public bool Active { get; set; }
		public List<string> ProbeType { get; set; }
		public string ActiveProbeType { get; set; }
		public float LowerThreshold { get; set; }
		public float UpperThreshold { get; set; }
		public double MinThreshold { get; set; }
		public double MaxThreshold { get; set; }
		public int DecimalPlaces { get; set; }
		public bool IsTemperatureChannel { get; set; }
		public string ChannelUnit { get; set; }
		public bool FormulaIsDefined { get; set; }
		public bool FormulaIsEnabled { get; set; }
		public int FormulaOperatorSelectedIndex { get; set; }
		public string FormulaUnit { get; set; }
		public double FormulaValue { get; set; }

		public ChannelTemplate()
		{
			// Starts as an empty list, so a template with no probes never holds null here.
			ProbeType = new List<string>();
		}
	}
}
