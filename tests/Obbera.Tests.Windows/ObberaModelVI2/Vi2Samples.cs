using System;
using System.IO;
using NUnit.Framework;
using Tcddka;

namespace Obbera.Tests.ObberaModelVI2Tests
{
	/// <summary>
	/// Sample vi2 files: channel 0 has no name, the others are "channel n"; all in °C with 2 decimals.
	/// Rows run from 2000-06-29 15:34:42 to 15:41:34 (206 rows); row 1 holds 24.3, row 205 holds 21.9.
	/// </summary>
	internal static class Vi2Samples
	{
		public static string T3 { get { return Write( "T3.vi2", 1, 206 ); } }

		public static string T4 { get { return Write( "T4.vi2", 2, 10 ); } }

		public static string Write( string name, int channels, int rows )
		{
			var protocol = new Protocol { Ident = "12345678" };
			for ( int c = 0; c < channels; c++ )
				protocol.AddColumn( c == 0 ? "" : "channel " + c, 1, 2, false, 0, 0 );
			var start = new DateTime( 2000, 6, 29, 15, 34, 42 );
			for ( int r = 0; r < rows; r++ )
			{
				var values = new double[ channels ];
				for ( int c = 0; c < channels; c++ )
					values[ c ] = Math.Round( 24.3 - ( r - 1 ) * 2.4 / 204, 2 ) + c;
				protocol.AddRow( start.AddSeconds( r * 412 / 205 ), values, new bool[ channels ] );
			}
			var file = new tcvi2fileClass();
			file.Add( protocol );
			string path = Path.Combine( TestContext.CurrentContext.WorkDirectory, name );
			file.Save( path );
			return path;
		}
	}
}
