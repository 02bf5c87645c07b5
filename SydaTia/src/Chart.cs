/*
 * Colour and line style of one chart line, kept as integers so XmlSerializer can store them.
 * ChartColor and C1ChartColor convert these to System.Drawing and WPF colours.
 */
using System.Xml.Serialization;

namespace SydaTia
{
	/// <summary>
	/// Display settings of one chart line. The colours are stored as ARGB values.
	/// </summary>
	public class Chart
	{
		public int ChartArgb { get; set; }
		public int C1ChartArgb { get; set; }
		public int LineArtIndex { get; set; }
		public int LineWidthIndex { get; set; }
		public int MarkerIndex { get; set; }

		[XmlIgnore]
		public System.Drawing.Color ChartColor
		{
			get { return System.Drawing.Color.FromArgb( ChartArgb ); }
			set { ChartArgb = value.ToArgb(); }
		}

		[XmlIgnore]
		public System.Windows.Media.Color C1ChartColor
		{
			// Unpacks ARGB: 0x80FF4000 gives A 0x80, R 0xFF, G 0x40 and B 0x00.
			get { return System.Windows.Media.Color.FromArgb( (byte)( C1ChartArgb >> 24 ), (byte)( C1ChartArgb >> 16 ), (byte)( C1ChartArgb >> 8 ), (byte)C1ChartArgb ); }
			set { C1ChartArgb = value.A << 24 | value.R << 16 | value.G << 8 | value.B; }
		}
	}
}
