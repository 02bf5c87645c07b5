using System;
using System.IO;
using HAL_Logger;
using NUnit.Framework;
using SydaTia;

namespace Obbera.Tests.HAL_LoggerTests
{
	/// <summary>
	/// The emulated 175-S stores its limits scaled; they must read back as they were given.
	/// </summary>
	[TestFixture]
	public class Emulation175LimitsTest
	{
		private string _oldDirectory;
		private string _directory;

		[SetUp]
		public void SetUp()
		{
			_oldDirectory = Environment.CurrentDirectory;
			_directory = Path.Combine( Path.GetTempPath(), "Emulation175LimitsTest" );
			Directory.CreateDirectory( _directory );
			Environment.CurrentDirectory = _directory;
			EmulationInfo.Prog = new structProg { Title = "tank", Interval = 60, MaxTitleLen = 20, NrOfReadings = 100, StartCondition = T177ALib._TStartCond.tscTime, StopCondition = T177ALib._TStopCond.tscReadings };
			EmulationInfo.Conf = new structConf();
			EmulationInfo.Instrument = new structInstrument { Mode = 3, Password = "", Type = "Obbera 175-S1", VerFw = "1.07" };
			EmulationInfo.Socket0 = new structSocket { CurrentProbe = "U/I-Sensor 0..1 V", Name = "U", ScaledNumDecimals = 2 };
		}

		[TearDown]
		public void TearDown()
		{
			Environment.CurrentDirectory = _oldDirectory;
			Directory.Delete( _directory, true );
		}

		[Test]
		public void StoreConfiguration_175S_LimitsReadBackAsGiven()
		{
			var logger = new ObberaLoggerEmulation175();
			LoggerSettingsBase settings = logger.ReadConfigurationDataFromLogger();
			settings.Channels[0].LowerThreshold = 1.5f;
			settings.Channels[0].UpperThreshold = 2.5f;

			logger.StoreConfigurationDataToLogger( settings );
			settings = logger.ReadConfigurationDataFromLogger();

			Assert.AreEqual( 1.5f, settings.Channels[0].LowerThreshold );
			Assert.AreEqual( 2.5f, settings.Channels[0].UpperThreshold );
		}
	}
}
