// Stands in for the Tcddka measurement-data library.
namespace Tcddka
{
	/// <summary>
	/// Live view of a logger: its channels, the current value of each channel (the last row added)
	/// and the protocols read out of the logger.
	/// </summary>
	public class Toolbox : Protocol
	{
		public Toolbox()
		{
			Protocols = new ProtocolCollection();
		}

		public ProtocolCollection Protocols { get; private set; }

		/// <summary>True if there is no current value or the current value of the column is not numeric.</summary>
		public bool get_IsNonNumeric(short column)
		{
			return NumRows == 0 || nonNumeric[(NumRows - 1) * NumCols + column];
		}

		public double get_Val(short column)
		{
			return values[(NumRows - 1) * NumCols + column];
		}
	}
}
