using System;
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
		private CategoryButton mButton;
		private StackPanel mSidePanel;
		private List<WeltaVia> mPages = new List<WeltaVia>();
		private List<Button> mSideButtons = new List<Button>();

		public Category(CategoryButton button, StackPanel sideButtonPanel)
		{
			mButton = button;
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

		/// <summary>
		/// The page named after the category (e.g. "Analyze"), else the page added first.
		/// </summary>
		public WeltaVia GetFirstPage()
		{
			CategoryName name;
			return mPages.Find(p => Enum.TryParse(p.PageName, out name) && name == mButton.CategoryName) ?? mPages[0];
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
