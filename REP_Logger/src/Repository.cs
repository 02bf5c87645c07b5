/*
 * Stores logger templates in one XML file under a Templates root element. Each entry carries a
 * name, a device type and a template. Every public call loads the whole file and works on the list
 * in memory; when it changes something, it writes the whole list back. No state besides FileName
 * is kept between calls. An entry is identified by the template's runtime type, name and device
 * type together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SydaTia;

namespace REP_Logger
{
	/// <summary>
	/// One stored template with the name and device type it was stored under.
	/// </summary>
	public class RepositoryEntry
	{
		public string Name { get; set; }
		public string DeviceType { get; set; }
		public LoggerTemplateBase Template { get; set; }
	}

	/// <summary>
	/// Keeps all templates in the XML file FileName.
	/// </summary>
	public class Repository : IRepository
	{
		/// <summary>
		/// The XmlInclude attributes on LoggerTemplateBase let this serializer write and read the
		/// derived template types.
		/// </summary>
		static readonly XmlSerializer Serializer = new XmlSerializer( typeof( List<RepositoryEntry> ), new XmlRootAttribute( "Templates" ) );

		public string FileName { get; set; }

		public LoggerTemplateBase ReadSettingsData( Type type, string name, string deviceType )
		{
			List<RepositoryEntry> entries = Load();
			int index = IndexOf( entries, type, name, deviceType );
			// Returns null when nothing matches, which includes the case where the file does not
			// exist.
			return index < 0 ? null : entries[index].Template;
		}

		public bool StoreSettingsData( LoggerTemplateBase settings, string name, string deviceType )
		{
			List<RepositoryEntry> entries = Load();
			RepositoryEntry entry = new RepositoryEntry { Name = name, DeviceType = deviceType, Template = settings };
			// Matching uses the runtime type of settings, so storing a LoggerTemplate174 never
			// replaces a LoggerTemplate580 of the same name.
			int index = IndexOf( entries, settings.GetType(), name, deviceType );
			if ( index < 0 )
				entries.Add( entry );
			else
				entries[index] = entry;
			Save( entries );
			return true;
		}

		public bool RemoveSettingsData( Type type, string name, string deviceType )
		{
			List<RepositoryEntry> entries = Load();
			int index = IndexOf( entries, type, name, deviceType );
			// Returns false without rewriting the file when nothing matched.
			if ( index < 0 )
				return false;
			entries.RemoveAt( index );
			Save( entries );
			return true;
		}

		public List<string> GetTemplateNames( Type type, string deviceType )
		{
			// Names come back in file order, and only for templates of exactly that type, not
			// subclasses.
			return Load().Where( e => e.Template.GetType() == type && e.DeviceType == deviceType ).Select( e => e.Name ).ToList();
		}

		static int IndexOf( List<RepositoryEntry> entries, Type type, string name, string deviceType )
		{
			return entries.FindIndex( e => e.Template.GetType() == type && e.Name == name && e.DeviceType == deviceType );
		}

		List<RepositoryEntry> Load()
		{
			if ( !File.Exists( FileName ) )
				return new List<RepositoryEntry>();
			using ( FileStream stream = File.OpenRead( FileName ) )
				return (List<RepositoryEntry>)Serializer.Deserialize( stream );
		}

		void Save( List<RepositoryEntry> entries )
		{
			// File.Create truncates any existing file before the list is written.
			using ( FileStream stream = File.Create( FileName ) )
				Serializer.Serialize( stream, entries );
		}
	}
}
