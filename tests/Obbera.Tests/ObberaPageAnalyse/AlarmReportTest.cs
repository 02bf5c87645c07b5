/*
 * Exports a report with a header band and a detail band bound to an empty alarm collection to an
 * xls file. Only the header label should appear in the file.
 */
using System.IO;
using DevExpress.XtraReports.UI;
using NUnit.Framework;
using Obbera.Page;

namespace Obbera.Tests.ObberaPageAnalyseTests
{
	[TestFixture]
	public class AlarmReportTest
	{
		[Test]
		public void Export_MeasurementWithoutAlarms_PrintsHeaderOnly()
		{
			string file = Path.Combine( Path.GetTempPath(), "AlarmReportTest.xls" );
			var header = new ReportHeaderBand();
			header.Controls.Add( new XRLabel { Text = "Alarms" } );
			var cell = new XRLabel();
			// Binds the cell to the "id" field of the report's data source.
			cell.DataBindings.Add( "Text", null, "id" );
			var detail = new DetailBand();
			detail.Controls.Add( cell );
			// An alarm collection built from null has no records, so the detail band prints
			// nothing.
			var report = new XtraReport { DataSource = new DVAlarmRecordCollection( null ) };
			report.Bands.AddRange( new Band[] { header, detail } );

			report.ExportToXls( file );

			CollectionAssert.AreEqual( new[] { "Alarms" }, File.ReadAllLines( file ) );
			File.Delete( file );
		}
	}
}
