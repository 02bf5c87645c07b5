/*
 * Checks the static LoggerInfo lookups keyed by model name, which arrives in several spellings:
 * mixed case, hyphens or spaces, and extra words. The lookups give log capacity per channel,
 * minimum measuring interval, unit per channel and the probe list per channel. Unknown models and
 * unlisted channel counts fall back to defaults.
 */
using System.Collections.Generic;
using HAL_Logger;
using NUnit.Framework;

namespace Obbera.Tests.HAL_LoggerTests
{
	[TestFixture]
	public class LoggerInfoTest
	{
		[Test]
		public void GetMaxNumberOfLogs_MemoryIsSharedByTheActiveChannels()
		{
			// Only the first of five channels is active, so it gets the whole memory, 48771 logs.
			Assert.AreEqual( 48771, LoggerInfo.GetMaxNumberOfLogs( "Obbera 177-T4", new[] { true, false, false, false, false } ) );
			// Three channels are active, so each gets a third: 48771 / 3 = 16257.
			Assert.AreEqual( 16257, LoggerInfo.GetMaxNumberOfLogs( "Obbera 177-T4", new[] { false, true, true, false, true } ) );
		}

		[Test]
		public void GetMaxNumberOfLogs_ChannelCountNotListed_GivesDefault()
		{
			Assert.AreEqual( 400000, LoggerInfo.GetMaxNumberOfLogs( "Obbera 175-T1", new[] { true, true, true, true } ) );
			// An empty channel array still gives a number, the model's default of 408800.
			Assert.AreEqual( 408800, LoggerInfo.GetMaxNumberOfLogs( "obbera 176 T4", new bool[0] ) );
		}

		[Test]
		public void GetMinMeasuringInterval_PerModel_UnknownModelTwoSeconds()
		{
			// A model name without "obbera" gets 60 s, while unmatched names such as "Obbera
			// 177-H1" get the 2 s default.
			Assert.AreEqual( 60, LoggerInfo.GetMinMeasuringInterval( "174h" ) );
			Assert.AreEqual( 10, LoggerInfo.GetMinMeasuringInterval( "obbera 175 T2 2010" ) );
			Assert.AreEqual( 1, LoggerInfo.GetMinMeasuringInterval( "obbera 176 H2" ) );
			Assert.AreEqual( 2, LoggerInfo.GetMinMeasuringInterval( "Obbera 177-H1" ) );
		}

		[Test]
		public void GetChannelUnit_PerModelAndChannel()
		{
			Assert.AreEqual( "%rH", LoggerInfo.GetChannelUnit( "Obbera 177-H1", 0 ) );
			Assert.AreEqual( "mbar", LoggerInfo.GetChannelUnit( "obbera 176 P1", 4 ) );
			Assert.AreEqual( "?", LoggerInfo.GetChannelUnit( "174", 0 ), "unknown model, first channels" );
			// An unknown model gives "?" for its first channels and "-" beyond them; channel 2
			// already falls in the second group.
			Assert.AreEqual( "-", LoggerInfo.GetChannelUnit( "174", 2 ), "unknown model, further channels" );
		}

		[Test]
		public void GetChannelProbes_SwitchedOffComesLast()
		{
			// The humidity model's list ends with the switched-off probe, "abgeschaltet".
			CollectionAssert.AreEqual( new List<string> { "Humidity probe", "abgeschaltet" }, LoggerInfo.GetChannelProbes( "obbera 176 H1", 2 ) );
			// For an unknown logger, channel 0 still gets one temperature probe while channel 1
			// gets none.
			CollectionAssert.AreEqual( new List<string> { "probe1_°C" }, LoggerInfo.GetChannelProbes( "no such logger", 0 ) );
			CollectionAssert.IsEmpty( LoggerInfo.GetChannelProbes( "no such logger", 1 ) );
		}
	}
}
