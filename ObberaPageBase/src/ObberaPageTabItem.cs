/*
 * Base control for a page's tab content, holding the page, tab item and resource manager given at
 * construction. Only ContainingTabItem may be reassigned, and only by derived classes.
 */
using System.Resources;
using System.Windows.Controls;
using ObberaControlLibrary;

namespace Obbera.Page
{
	/// <summary>
	/// The content of one tab of a page.
	/// </summary>
	public class ObberaPageTabItem : UserControl
	{
		public ObberaPageTabItem(ObberaPageBase containingPage, ObberaTabItem containingTabItem, ResourceManager rm)
		{
			ContainingPage = containingPage;
			ContainingTabItem = containingTabItem;
			ResManager = rm;
		}

		public ObberaPageBase ContainingPage { get; private set; }

		public ObberaTabItem ContainingTabItem { get; protected set; }

		public ResourceManager ResManager { get; private set; }
	}
}
