/*
 * Tests the emulated 175 logger driver against the static EmulationInfo state. SetUp fills that
 * state with a 177-T2 whose first socket has limits 2 to 8 and whose second socket is on the probe
 * "abgeschaltet". Each test adjusts the state, builds a new ObberaLoggerEmulation175 and reads,
 * stores or imports through it. EmulationInfo is static, so SetUp replaces every part before each
 * test and one test's changes cannot reach the next.
 */
using System;
using System.IO;
using HAL_Logger;
using NUnit.Framework;
using Obbera.Model;
using SydaTia;

namespace Obbera.Tests.HAL_LoggerTests
{
	/// <summary>
	/// The emulated logger works on the state EmulationInfo holds (reading emulation175.xml into it
	/// shows message boxes on errors, so that part is tested in Obbera.Tests.Windows). The current
	/// directory is an empty folder: no file is read, and a store writes the file there.
	/// </summary>
	[TestFixture]
	public class EmulationTest
	{
		/// <summary>
		/// Working directory before the test, put back in TearDown.
		/// </summary>
		private string _oldDirectory;
		private string _directory;

		[SetUp]
		public void SetUp()
		{
			_oldDirectory = Environment.CurrentDirectory;
			// A fixed folder name under the temp path; TearDown deletes it with its contents after
			// each test.
			_directory = Path.Combine( Path.GetTempPath(), "EmulationTest" );
			Directory.CreateDirectory( _directory );
			Environment.CurrentDirectory = _directory;
			// Start by time and stop after a reading count; tests that write settings compare
			// against these values.
			EmulationInfo.Prog = new structProg { Title = "cold room", Interval = 60, MaxTitleLen = 20, NrOfReadings = 100, StartCondition = T177ALib._TStartCond.tscTime, StopCondition = T177ALib._TStopCond.tscReadings };
			EmulationInfo.Conf = new structConf { Display = 1, LedAlert = 1, TempCorF = 1 };
			EmulationInfo.Instrument = new structInstrument { BatRemaining = 80, Mode = 3, Password = "", Type = "Obbera 177-T2", VerFw = "1.07" };
			EmulationInfo.Socket0 = new structSocket { CurrentProbe = "probe_°C", Name = "T1", LowerLimit = 2, UpperLimit = 8 };
			EmulationInfo.Socket1 = new structSocket { CurrentProbe = "abgeschaltet", Name = "T2" };
		}

		[TearDown]
		public void TearDown()
		{
			// The old directory is restored before the delete, so the folder is no longer the
			// process's current directory when it is removed.
			Environment.CurrentDirectory = _oldDirectory;
			Directory.Delete( _directory, true );
		}

		[Test]
		public void StoreConfiguration_175S_LimitsReadBackAsGiven()
		{
			EmulationInfo.Instrument.Type = "Obbera 175-S1";
			// Socket 0 is replaced by a voltage input with two decimals and no limits, so the
			// thresholds read back can only come from the store below.
			EmulationInfo.Socket0 = new structSocket { CurrentProbe = "U/I-Sensor 0..1 V", Name = "U", ScaledNumDecimals = 2 };
			var logger = new ObberaLoggerEmulation175();
			LoggerSettingsBase settings = logger.ReadConfigurationDataFromLogger();
			settings.Channels[0].LowerThreshold = 1.5f;
			settings.Channels[0].UpperThreshold = 2.5f;

			// Round trip: the changed settings go into the emulation state and a fresh read must
			// return 1.5 and 2.5 unchanged.
			logger.StoreConfigurationDataToLogger( settings );
			settings = logger.ReadConfigurationDataFromLogger();

			Assert.AreEqual( 1.5f, settings.Channels[0].LowerThreshold );
			Assert.AreEqual( 2.5f, settings.Channels[0].UpperThreshold );
		}

		[Test]
		public void ReadConfiguration_176P1_MillibarChannelIsAPressureChannel()
		{
			// The model name is lower case with spaces, unlike the SetUp type, and the read still
			// has to recognise it.
			EmulationInfo.Instrument.Type = "obbera 176 P1";

			LoggerSettingsBase settings = new ObberaLoggerEmulation175().ReadConfigurationDataFromLogger();

			// Channel index 4 is the pressure channel on this model; LoggerInfoTest gives it the
			// unit mbar.
			Assert.IsTrue( settings.Channels[4].IsPressureChannel );
		}

		[Test]
		public void ImportData_EmulationHoldsNoMeasurement_Throws()
		{
			// The state holds settings only and no recorded data, so the import ends in
			// NoMeasurementDataException instead of an empty result.
			Assert.Throws<NoMeasurementDataException>( () => new ObberaLoggerEmulation175().ImportDataFromLogger() );
		}
	}
}
