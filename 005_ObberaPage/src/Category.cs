using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ObberaControlLibrary;

namespace Obbera.Page
{
	/// <summary>
	/// The pages of one task bar category. Each page has a side button; all categories share one
	/// side panel, which shows the buttons of the category whose page is shown.
	/// </summary>
	public class Category
	{
		private StackPanel mSidePanel;
		private List<WeltaVia> mPages = new List<WeltaVia>();
		private List<Button> mSideButtons = new List<Button>();

		public Category(CategoryButton button, StackPanel sideButtonPanel)
		{
			mSidePanel = sideButtonPanel;
		}

		public void Clear()
		{
			mPages.Clear();
			mSideButtons.Clear();
		}

		public void Add(WeltaVia page)
		{
			Button sideButton = new ObberaButton();
			sideButton.Content = page.LocalizedName;
			sideButton.Click += delegate { page.Show(); };
			mPages.Add(page);
			mSideButtons.Add(sideButton);
			page.Category = this;
		}

		public WeltaVia GetFirstPage()
		{
			return mPages[0];
		}

		/// <summary>
		/// The page with that PageName, or null.
		/// </summary>
		public WeltaVia Page(string name)
		{
			return mPages.Find(p => p.PageName == name);
		}

		internal void ShowSideButtons()
		{
			mSidePanel.Children.Clear();
			foreach (Button sideButton in mSideButtons)
				mSidePanel.Children.Add(sideButton);
		}
	}
}
