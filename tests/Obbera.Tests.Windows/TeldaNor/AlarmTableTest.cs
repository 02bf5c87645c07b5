/*
 * Checks the columns AlarmTable builds from a two-channel protocol measurement. The table starts
 * with an ID column and a localized date-time column. Each channel then gets a value column
 * followed by a difference column, whose name ends with the localized "Diff" in parentheses. The
 * protocol's one row does not appear in the table.
 */
using System;
using System.Linq;
using NUnit.Framework;
using Obbera.Model;
using SydaTia;
using Tcddka;
using TeldaNor;

namespace Obbera.Tests.TeldaNorTests
{
	[TestFixture]
	public class AlarmTableTest
	{
		[Test]
		public void Columns_OfProtocolMeasurement_AreIdDateTimeAndValueWithDiffPerChannel()
		{
			var protocol = new Protocol();
			protocol.AddColumn( "T", 1, 1, false, 0, 0 );
			protocol.AddColumn( "T", 3, 1, false, 0, 0 );
			// One timestamp with one value per channel (4 and 60) and a flag array of the same
			// length, two entries.
			protocol.AddRow( new DateTime( 2011, 3, 1 ), new double[] { 4, 60 }, new bool[ 2 ] );
			var measurement = new ProtocolMeasurement( protocol );
			measurement.InitChannels();

			var table = new AlarmTable( measurement );

			string diff = "(" + Localize.GetText( "Diff" ) + ")";
			CollectionAssert.AreEqual( new[] { "ID", Localize.GetText( "DateTime" ), "T[1]", "T[1]" + diff, "T[2]", "T[2]" + diff },
				table.Columns.Cast<System.Data.DataColumn>().Select( c => c.ColumnName ) );
			Assert.AreEqual( 0, table.Rows.Count );
		}
	}
}
