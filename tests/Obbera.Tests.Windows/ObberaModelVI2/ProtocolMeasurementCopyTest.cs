/*
 * Loads a two-channel, ten-row sample file, wraps its first protocol in a ProtocolMeasurement and
 * checks Copy.
 */
using System;
using NUnit.Framework;
using Obbera.Model;
using Tcddka;

namespace Obbera.Tests.ObberaModelVI2Tests
{
	[TestFixture]
	public class ProtocolMeasurementCopyTest
	{
		[Test]
		public void Copy_FromAfterTo_KeepsJustThoseRowsWithTheChannels()
		{
			var file = new tcvi2fileClass();
			file.Load( Vi2Samples.Write( "copy.vi2", 2, 10 ) );
			var enumerator = (System.Collections.IEnumerator)file._NewEnum;
			enumerator.MoveNext();
			var measurement = new ProtocolMeasurement( (Protocol)enumerator.Current );

			// Copy(5, 2) gives rows 2 to 5, which is four rows; with two values per row they start
			// at flat index 2 × 2 = 4 and span 4 × 2 = 8 values.
			ProtocolMeasurement copy = measurement.Copy( 5, 2 );

			Assert.AreEqual( 4, copy.NumberOfRows );
			Assert.AreEqual( measurement.DateArray[ 2 ], copy.StartTime );
			Assert.AreEqual( measurement.DateArray[ 5 ], copy.EndTime );
			CollectionAssert.AreEqual( new ArraySegment<double>( measurement.MeasurementValueArray, 4, 8 ), copy.MeasurementValueArray );
			Assert.AreEqual( "channel 1", copy.GetChannel( 1 ).Name );
		}
	}
}
