/*
 * Tests DVRecordCollection built from a ProtocolMeasurement that wraps a Protocol with two columns
 * and two rows. Each row is expected to become a DVRecord with a one-based id, the row's time and
 * one value per column.
 */
using System;
using NUnit.Framework;
using Obbera.Model;
using Tcddka;
using TeldaNor;

namespace Obbera.Tests.TeldaNorTests
{
	[TestFixture]
	public class DVRecordCollectionTest
	{
		[Test]
		public void Rows_OfProtocolMeasurement_HaveRowPlusOneTimeAndChannelValues()
		{
			var protocol = new Protocol();
			protocol.AddColumn( "T1", 1, 1, false, 0, 0 );
			protocol.AddColumn( "T2", 1, 1, false, 0, 0 );
			var start = new DateTime( 2011, 3, 1, 8, 0, 0 );
			protocol.AddRow( start, new double[] { 4.25, 5.5 }, new bool[ 2 ] );
			// The true flag on T2 in this row is expected to turn its value2 into NaN.
			protocol.AddRow( start.AddMinutes( 1 ), new double[] { 4.5, 0 }, new bool[] { false, true } );

			var records = new DVRecordCollection( new ProtocolMeasurement( protocol ) );
			var second = (DVRecord)records[ 1 ];

			Assert.AreEqual( 2, records.Count );
			Assert.AreEqual( 2, second.id );
			Assert.AreEqual( start.AddMinutes( 1 ), second.time );
			Assert.AreEqual( 4.5, second.value1 );
			Assert.IsNaN( second.value2 );
			// There is no third column, so value3 stays at 0.
			Assert.AreEqual( 0, second.value3 );
			Assert.AreEqual( 5.5, ( (DVRecord)records[ 0 ] ).value2 );
		}
	}
}
