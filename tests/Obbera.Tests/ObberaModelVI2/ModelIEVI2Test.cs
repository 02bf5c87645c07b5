/*
 * Writes a two-channel protocol with ModelIEVI2.ExportTo, loads the file back through
 * tcvi2fileClass and compares channels, times and values. Further tests check that empty
 * measurements are refused with the right exception, that Copy rejects rows outside the protocol,
 * and that UTC protocols give local DateArray entries while StartTime keeps the stored time.
 */
using System;
using System.Collections;
using System.IO;
using NUnit.Framework;
using Obbera.Model;
using Tcddka;

namespace Obbera.Tests.ObberaModelVI2Tests
{
	[TestFixture]
	public class ModelIEVI2Test
	{
		private static readonly DateTime Start = new DateTime( 2011, 3, 1, 8, 0, 0 );

		/// <summary>
		/// Row r holds 4 + r / 8 and 60 + r, so three rows give 4.0, 4.125 and 4.25 in the first
		/// channel; only the second channel in row 1 is flagged non-numeric.
		/// </summary>
		private static Protocol TwoChannels( int rows )
		{
			var protocol = new Protocol { Title = "cold room" };
			protocol.AddColumn( "T1", 1, 1, true, 2, 8 );
			protocol.AddColumn( "H1", 3, 0, false, 0, 0 );
			for ( int r = 0; r < rows; r++ )
				protocol.AddRow( Start.AddMinutes( r ), new double[] { 4.0 + r / 8.0, 60 + r }, new bool[] { false, r == 1 } );
			return protocol;
		}

		/// <summary>
		/// Follows the same enumerator path as ImportFrom but registers no handle and does not call
		/// InitChannels.
		/// </summary>
		private static ProtocolMeasurement LoadBack( string fileName )
		{
			var file = new tcvi2fileClass();
			Assert.IsTrue( file.Load( fileName ) );
			IEnumerator protocols = (IEnumerator)file._NewEnum;
			protocols.MoveNext();
			return new ProtocolMeasurement( (Protocol)protocols.Current );
		}

		[Test]
		public void ExportTo_LoadedBack_GivesSameChannelsTimesAndValues()
		{
			var written = new ProtocolMeasurement( TwoChannels( 3 ) );
			string fileName = Path.Combine( Path.GetTempPath(), "ModelIEVI2Test.vi2" );

			new ModelIEVI2().ExportTo( fileName, written );
			ProtocolMeasurement read = LoadBack( fileName );

			Assert.AreEqual( 2, read.NumberOfChannels );
			Assert.AreEqual( "H1", read.Protocol.get_LongName( 1 ) );
			Assert.AreEqual( 3, read.Protocol.get_UnitId( 1 ) );
			Assert.AreEqual( 8, read.Protocol.get_UpperLimit( 0 ) );
			CollectionAssert.AreEqual( written.DateArray, read.DateArray );
			Assert.AreEqual( Start.AddMinutes( 2 ), read.EndTime );
			CollectionAssert.AreEqual( written.MeasurementValueArray, read.MeasurementValueArray );
			CollectionAssert.AreEqual( new double[] { 4.0, 4.125, 4.25 }, read.MeasurementValueArrayAsDoubleArrays[ 0 ] );
			// Row 1 of channel 1 was flagged non-numeric, so the per-channel array holds NaN
			// there.
			Assert.IsNaN( read.MeasurementValueArrayAsDoubleArrays[ 1 ][ 1 ] );
		}

		[Test]
		public void ExportTo_EmptyMeasurement_RefusedAsNoDataOrInvalidSignature()
		{
			var empty = TwoChannels( 0 );
			var model = new ModelIEVI2();
			string fileName = Path.Combine( Path.GetTempPath(), "ModelIEVI2Empty.vi2" );

			Assert.Throws<NoMeasurementDataException>( () => model.ExportTo( fileName, new ProtocolMeasurement( empty ) ) );
			// The same empty protocol is reused; only the certificate text switches the exception
			// type.
			empty.ErrorInfo = "Security certificate validation failed";
			Assert.Throws<InvalidMeasurementSignatureException>( () => model.ExportTo( fileName, new ProtocolMeasurement( empty ) ) );
		}

		[Test]
		public void Copy_RowsBeyondTheEnd_Refused()
		{
			var measurement = new ProtocolMeasurement( TwoChannels( 3 ) );

			// With 3 rows the last valid index is 2, so to = 3 fails; -1 fails as a negative
			// start.
			Assert.Throws<ArgumentOutOfRangeException>( () => measurement.Copy( 1, 3 ) );
			Assert.Throws<ArgumentOutOfRangeException>( () => measurement.Copy( -1, 2 ) );
		}

		[Test]
		public void DateArray_UtcProtocol_InLocalTimeWhileStartTimeKeepsTheStoredTime()
		{
			var protocol = TwoChannels( 2 );
			protocol.IsUtc = true;

			var measurement = new ProtocolMeasurement( protocol );

			Assert.AreEqual( Start.ToLocalTime(), measurement.DateArray[ 0 ] );
			Assert.AreEqual( Start, measurement.StartTime );
			Assert.AreEqual( DateTimeKind.Utc, measurement.StartTime.Kind );
		}
	}
}
