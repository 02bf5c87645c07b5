namespace Obbera.Page
{
	/// <summary>
	/// The categories of the main window's task bar. System, Status and ANALYSE are the names other
	/// parts give to the same categories.
	/// </summary>
	public enum CategoryName
	{
		Home,
		Device,
		Analyze,
		Settings,
		System = Home,
		Status = Device,
		ANALYSE = Analyze
	}
}
