using ObberaControlLibrary;

namespace Obbera.Page
{
	/// <summary>
	/// Task bar button that opens the first page of its category.
	/// </summary>
	public class CategoryButton : ObberaButton
	{
		public CategoryName CategoryName { get; set; }
	}
}
