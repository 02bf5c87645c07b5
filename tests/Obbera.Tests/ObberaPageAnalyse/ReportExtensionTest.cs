/*
 * Tests the ExportToObberaCSV report extension on reports built from DVRecord lists. Rows are
 * written semicolon-separated under a localized header, with missing values as dashes. When the
 * rows exceed one block, a second ".MultiColumn.csv" file is also written, placing the blocks side
 * by side.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraReports.UI;
using NUnit.Framework;
using Obbera.Page.Reports;
using SydaTia;
using TeldaNor;

namespace Obbera.Tests.ObberaPageAnalyseTests
{
	[TestFixture]
	public class ReportExtensionTest
	{
		private string mFile;

		[SetUp]
		public void Init()
		{
			mFile = Path.Combine( Path.GetTempPath(), "ReportExtensionTest.csv" );
		}

		[TearDown]
		public void Cleanup()
		{
			File.Delete( mFile );
			File.Delete( MultiColumnFile() );
		}

		private string MultiColumnFile()
		{
			// Companion file beside mFile, named "<name>.MultiColumn.csv", joined with a
			// backslash.
			return Path.GetDirectoryName( mFile ) + @"\" + Path.GetFileNameWithoutExtension( mFile ) + ".MultiColumn.csv";
		}

		/// <summary>
		/// Exports rows of the values 4.5 and the row index, the latter missing in the first row.
		/// </summary>
		private void Export( DateTime start, int rows )
		{
			var records = new List<DVRecord>();
			for ( int i = 0; i < rows; i++ )
				records.Add( new DVRecord { id = i + 1, time = start.AddMinutes( i ), value1 = 4.5, value2 = i == 0 ? double.NaN : i } );
			var report = new XtraReport { DataSource = records };
			report.ExportToObberaCSV( mFile, new FakeMeasurement { ReturnNumberOfChannels = 2 } );
		}

		[Test]
		public void ExportToObberaCSV_WritesSemicolonSeparatedRowsAndDashesForMissingValues()
		{
			var start = new DateTime( 2011, 3, 1, 8, 0, 0 );
			Export( start, 2 );

			string[] lines = File.ReadAllLines( mFile );
			// One header line plus the two data rows.
			Assert.AreEqual( 3, lines.Length );
			StringAssert.StartsWith( Localize.GetText( "LineID" ) + ";" + Localize.GetText( "Date" ) + ";channel #", lines[ 0 ] );
			// NaN is written as "----", each line ends with ";", and 4.5 uses the current
			// culture's number format.
			Assert.AreEqual( "1;" + start.ToString( "G" ) + ";" + 4.5 + ";----;", lines[ 1 ] );
			Assert.AreEqual( "2;" + start.AddMinutes( 1 ).ToString( "G" ) + ";" + 4.5 + ";1;", lines[ 2 ] );
		}

		[Test]
		public void ExportToObberaCSV_OverSixtyFiveThousandRows_AlsoWritesBlocksSideBySide()
		{
			Export( new DateTime( 2011, 3, 1 ), 65001 );

			string[] lines = File.ReadAllLines( mFile );
			string[] blocks = File.ReadAllLines( MultiColumnFile() );
			// 65001 data rows plus the header give 65002 lines in the plain file.
			Assert.AreEqual( 65002, lines.Length );
			Assert.AreEqual( 65001, blocks.Length );
			// Each side-by-side line joins its parts with ";|;" and ends with ";|".
			Assert.AreEqual( lines[ 0 ] + ";|;" + lines[ 0 ] + ";|", blocks[ 0 ] );
			// The first block holds data rows 1 to 65000, so the one leftover row, lines[65001],
			// sits beside row 1.
			Assert.AreEqual( lines[ 1 ] + ";|;" + lines[ 65001 ] + ";|", blocks[ 1 ] );
			// Past the second block's single row, only the first block's part is left, followed by
			// ";|;".
			Assert.AreEqual( lines[ 2 ] + ";|;", blocks[ 2 ] );
		}
	}
}
