using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Controls;
using System.Windows.Navigation;
using Obbera.Model;
using Base = SydaTia;

namespace Obbera.Page
{
	/// <summary>
	/// Base of every page PageManager loads (it finds pages by this type's full name). A page's own
	/// texts come from the resources "&lt;AssemblyName&gt;.Resources" of the page's assembly.
	/// </summary>
	public abstract class WeltaVia : System.Windows.Controls.Page
	{
		private NavigationService mPreviewService;

		protected WeltaVia()
		{
			ResManager = new ResourceManager(GetType().Assembly.GetName().Name + ".Resources", GetType().Assembly);
		}

		/// <summary>
		/// The name pages are looked up by.
		/// </summary>
		public abstract string PageName { get; }

		/// <summary>
		/// Text of the page's side button; by default the page's own text under its PageName.
		/// </summary>
		public virtual string LocalizedName
		{
			get { return Base.Localize.GetText(ResManager, PageName); }
		}

		public abstract CategoryName CategoryName { get; }

		/// <summary>
		/// True for base pages that are not to be shown; concrete pages return false.
		/// </summary>
		public virtual bool IsAbstract
		{
			get { return true; }
		}

		public Dictionary<Type, ModelBase> AllModels { get; set; }

		public PageManager PageManager { get; set; }

		public NavigationService NavService { get; set; }

		public ResourceManager ResManager { get; set; }

		internal Category Category { get; set; }

		/// <summary>
		/// Called after AllModels is set; a page that returns false is not added to its category.
		/// </summary>
		public virtual bool Init()
		{
			return true;
		}

		/// <summary>
		/// Shows the page in the main frame and the side buttons of its category. A page still
		/// shown as a preview is taken out of the preview frame first.
		/// </summary>
		public virtual void Show()
		{
			if (mPreviewService != null && mPreviewService.Content == this)
				mPreviewService.Navigate(null);
			NavService.Navigate(this);
			if (Category != null)
				Category.ShowSideButtons();
		}

		public void Preview(NavigationService previewService)
		{
			mPreviewService = previewService;
			previewService.Navigate(this);
		}

		/// <summary>
		/// Translates the texts of named controls in the page's content: the control's name is the
		/// key in ResManager. A text "$Key" is the global text Key. Empty texts and texts of unnamed
		/// controls stay as they are; a missing translation throws TranslationNotFoundException.
		/// </summary>
		public void LocalizeControls()
		{
			LocalizeControl(Content);
		}

		private void LocalizeControl(object element)
		{
			if (element is Panel)
			{
				foreach (object child in ((Panel)element).Children)
					LocalizeControl(child);
			}
			else if (element is ItemsControl)
			{
				foreach (object item in ((ItemsControl)element).Items)
					LocalizeControl(item);
			}
			else if (element is ContentControl)
			{
				ContentControl control = (ContentControl)element;
				string text = control.Content as string;
				if (text == null)
					LocalizeControl(control.Content);
				else if (IsTranslated(control.Name, text))
					control.Content = Translate(control.Name, text);
			}
			else if (element is TextBlock)
			{
				TextBlock textBlock = (TextBlock)element;
				if (IsTranslated(textBlock.Name, textBlock.Text))
					textBlock.Text = Translate(textBlock.Name, textBlock.Text);
			}
		}

		private static bool IsTranslated(string name, string text)
		{
			return !String.IsNullOrEmpty(text) && (text.StartsWith("$") || !String.IsNullOrEmpty(name));
		}

		private string Translate(string name, string text)
		{
			if (text.StartsWith("$"))
				return Base.Localize.GetText(text.Substring(1));
			return Base.Localize.GetText(ResManager, name);
		}
	}
}
