/*
 * Exports a single-channel protocol of 50001 rows to HTML, one row per minute holding its own
 * index. The test checks that the output breaks after row 50000 into a second file with the suffix
 * -02 and that no -03 file is written.
 */
using System;
using System.IO;
using NUnit.Framework;
using Obbera.Model;
using Obbera.Page;
using Obbera.Page.Reports;
using Tcddka;
using TeldaNor;

namespace Obbera.Tests.ObberaPageAnalyseTests
{
	[TestFixture]
	public class ReportExtensionHtmlTest
	{
		[Test]
		public void ExportToObberaHTML_OverFiftyThousandRows_ContinuesInNumberedFile()
		{
			var protocol = new Protocol();
			protocol.AddColumn( "T1", 1, 1, false, 0, 0 );
			var start = new DateTime( 2011, 3, 1 );
			for ( int i = 0; i < 50001; i++ )
				protocol.AddRow( start.AddMinutes( i ), new double[] { i }, new bool[ 1 ] );
			var measurement = new ProtocolMeasurement( protocol );
			var data = new ReportData( new ReportFunctions().CreateTableHeaderFromMeasurement( measurement ) );
			data.DVRecordCollection = new DVRecordCollection( measurement );
			string file = Path.Combine( Path.GetTempPath(), "ReportExtensionHtmlTest.html" );
			string next = Path.Combine( Path.GetTempPath(), "ReportExtensionHtmlTest-02.html" );

			using ( var report = new ReportTable() )
			{
				report.CreateDataBindings( data );
				report.ExportToObberaHTML( file, measurement, 0 );
			}

			string first = File.ReadAllText( file );
			string second = File.ReadAllText( next );
			// Both files are read and deleted before any assert runs, so a failing assert leaves
			// nothing behind in the temp folder.
			File.Delete( file );
			File.Delete( next );
			StringAssert.Contains( "<td>50000</td>", first );
			StringAssert.DoesNotContain( "<td>50001</td>", first );
			StringAssert.Contains( "<td>50001</td>", second );
			Assert.IsFalse( File.Exists( Path.Combine( Path.GetTempPath(), "ReportExtensionHtmlTest-03.html" ) ) );
		}
	}
}
