namespace Obbera.Page.View
{
	/// <summary>
	/// The range of rows selected in a grid.
	/// </summary>
	public struct GridSelectionInfo
	{
		public int min;
		public int max;
		public int NumberOfSelectedValues;
	}
}
