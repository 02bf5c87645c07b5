/*
 * Builds a PageManager that knows only the Home category, holding a HomePage and a side panel.
 * Showing the page's own category must make the page findable as "Homepage", leave "Import"
 * unknown and add one button to the side panel. WPF controls need the STA apartment.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using NUnit.Framework;
using Obbera.Page;

namespace Obbera.Tests.ObberaPageBaseTests
{
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class PageManagerTest
	{
		[Test]
		public void ShowCategory_SystemAliasOfHome_ShowsHomePageAndItsSideButton()
		{
			StackPanel sidePanel = new StackPanel();
			Category home = new Category(new CategoryButton(), sidePanel);
			Obbera.Page.HomePage.HomePage page = new Obbera.Page.HomePage.HomePage();
			page.NavService = new Frame().NavigationService;
			home.Add(page);
			PageManager manager = new PageManager(new Dictionary<CategoryName, Category> { { CategoryName.Home, home } });

			manager.ShowCategory(page.CategoryName);

			Assert.AreSame(page, manager.Page("Homepage"));
			Assert.IsNull(manager.Page("Import"));
			Assert.AreEqual(1, sidePanel.Children.Count);
		}
	}
}
