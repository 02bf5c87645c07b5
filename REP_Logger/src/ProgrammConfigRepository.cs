using System.IO;
using System.Xml.Serialization;

namespace REP_Logger
{
	/// <summary>
	/// Reads and writes the program configuration as XML.
	/// </summary>
	public class ProgrammConfigRepository
	{
		static readonly XmlSerializer Serializer = new XmlSerializer( typeof( ProgrammConfig ) );

		/// <summary>
		/// A missing file gives the default configuration.
		/// </summary>
		public ProgrammConfig ReadConfigurationData( string fileName )
		{
			if ( !File.Exists( fileName ) )
				return new ProgrammConfig();
			using ( FileStream stream = File.OpenRead( fileName ) )
				return (ProgrammConfig)Serializer.Deserialize( stream );
		}

		/// <summary>
		/// Writes nothing and returns false when there is no data.
		/// </summary>
		public bool WriteConfigurationData( string fileName, ProgrammConfig data )
		{
			if ( data == null )
				return false;
			using ( FileStream stream = File.Create( fileName ) )
				Serializer.Serialize( stream, data );
			return true;
		}
	}
}
