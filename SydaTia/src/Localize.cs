using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Controls;

namespace SydaTia
{
	/// <summary>
	/// Translation lookup. Without a resource manager the texts come from the SydaTia resources.
	/// </summary>
	public static class Localize
	{
		static readonly ResourceManager ResMan = new ResourceManager( "SydaTia.SydaTia", typeof( Localize ).Assembly );

		public static string GetText( string key )
		{
			return GetText( ResMan, key );
		}

		public static string GetText( ResourceManager rm, string key )
		{
			return GetText( rm, key, System.Threading.Thread.CurrentThread.CurrentUICulture );
		}

		public static string GetText( ResourceManager rm, string key, CultureInfo culture )
		{
			string text = rm.GetString( key, culture );
			if ( text == null )
				throw new TranslationNotFoundException( key );
			return text;
		}

		/// <summary>
		/// The cultures the SydaTia resources are translated to; the neutral resources are English.
		/// </summary>
		public static IEnumerable<CultureInfo> GetAllLanguages()
		{
			var languages = new List<CultureInfo> { new CultureInfo( "en" ) };
			foreach ( CultureInfo culture in CultureInfo.GetCultures( CultureTypes.NeutralCultures ) )
			{
				if ( culture.Name.Length == 0 || culture.Name == "en" )
					continue;
				try
				{
					if ( ResMan.GetResourceSet( culture, true, false ) != null )
						languages.Add( culture );
				}
				catch ( CultureNotFoundException )
				{
				}
			}
			return languages;
		}

		/// <summary>
		/// Translates the named controls of a window: the control name is the key. Controls without
		/// a translation keep their content.
		/// </summary>
		public static void FillWPFControls( Window window )
		{
			FillWPFControls( (DependencyObject)window );
		}

		static void FillWPFControls( DependencyObject element )
		{
			var frameworkElement = element as FrameworkElement;
			if ( frameworkElement != null && !String.IsNullOrEmpty( frameworkElement.Name ) )
			{
				string text = ResMan.GetString( frameworkElement.Name );
				if ( text != null )
				{
					if ( element is TextBlock )
						( (TextBlock)element ).Text = text;
					else if ( element is HeaderedContentControl )
						( (HeaderedContentControl)element ).Header = text;
					else if ( element is ContentControl && !( ( (ContentControl)element ).Content is DependencyObject ) )
						( (ContentControl)element ).Content = text;
				}
			}
			foreach ( object child in LogicalTreeHelper.GetChildren( element ) )
			{
				if ( child is DependencyObject )
					FillWPFControls( (DependencyObject)child );
			}
		}
	}
}
