using SydaTia;

namespace REP_Logger
{
	/// <summary>
	/// Program settings kept between runs.
	/// </summary>
	public class ProgrammConfig
	{
		static readonly string[] DefaultColors = { "Blue", "Red", "Green", "DarkOrange", "Orchid", "DarkSlateGray", "DarkKhaki", "DeepSkyBlue" };

		/// <summary>
		/// Name of the UI culture, e.g. "de"; null until chosen.
		/// </summary>
		public string Language { get; set; }
		public string RecentFilePath { get; set; }
		public bool ShowChartHighResolution { get; set; }

		/// <summary>
		/// Longest wait in seconds between two progress reports of a logger import.
		/// </summary>
		public int DwTimeOutProgress { get; set; }

		/// <summary>
		/// Line settings per chart channel, by channel index.
		/// </summary>
		public Chart[] Charts { get; set; }

		public ProgrammConfig()
		{
			RecentFilePath = "";
			DwTimeOutProgress = 60;
			Charts = new Chart[DefaultColors.Length];
			for ( int i = 0; i < Charts.Length; i++ )
			{
				int argb = System.Drawing.Color.FromName( DefaultColors[i] ).ToArgb();
				Charts[i] = new Chart { ChartArgb = argb, C1ChartArgb = argb };
			}
		}
	}
}
