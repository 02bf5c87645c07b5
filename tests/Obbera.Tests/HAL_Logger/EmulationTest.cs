using System;
using System.IO;
using System.Xml.Serialization;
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
		private string _oldDirectory;
		private string _directory;

		[SetUp]
		public void SetUp()
		{
			_oldDirectory = Environment.CurrentDirectory;
			_directory = Path.Combine( Path.GetTempPath(), "EmulationTest" );
			Directory.CreateDirectory( _directory );
			Environment.CurrentDirectory = _directory;
			EmulationInfo.Prog = new structProg { Title = "cold room", Interval = 60, MaxTitleLen = 20, NrOfReadings = 100, StartCondition = T177ALib._TStartCond.tscTime, StopCondition = T177ALib._TStopCond.tscReadings };
			EmulationInfo.Conf = new structConf { Display = 1, LedAlert = 1, TempCorF = 1 };
			EmulationInfo.Instrument = new structInstrument { BatRemaining = 80, Mode = 3, Password = "", Type = "Obbera 177-T2", VerFw = "1.07" };
			EmulationInfo.Socket0 = new structSocket { CurrentProbe = "probe_°C", Name = "T1", LowerLimit = 2, UpperLimit = 8 };
			EmulationInfo.Socket1 = new structSocket { CurrentProbe = "abgeschaltet", Name = "T2" };
		}

		[TearDown]
		public void TearDown()
		{
			Environment.CurrentDirectory = _oldDirectory;
			Directory.Delete( _directory, true );
		}

		[Test]
		public void ReadConfiguration_177T2_GivesSettings175_177()
		{
			var logger = new ObberaLoggerEmulation175();
			var settings = (LoggerSettings175_177)logger.ReadConfigurationDataFromLogger();

			Assert.AreEqual( LoggerMode.RECORD, logger.Mode );
			Assert.AreEqual( "cold room", settings.DeviceName );
			Assert.AreEqual( "99999999", settings.DeviceIdent );
			Assert.AreEqual( StartConditionValue.Immediately, settings.StartCondition );
			Assert.AreEqual( StopConditionValue.FixedPeriod, settings.StopCondition );
			Assert.AreEqual( 2, settings.Channels.Count );
			Assert.IsTrue( settings.Channels[0].Active );
			Assert.AreEqual( 8f, settings.Channels[0].UpperThreshold );
			Assert.IsFalse( settings.Channels[1].Active, "the last of several probes is switched off" );
			Assert.AreEqual( 48771, settings.CapacityPerChannel, "one active channel" );
			Assert.IsTrue( settings.IsNotPasswordProtected );
		}

		[Test]
		public void StoreConfiguration_ChangedSettings_WrittenToTheFile()
		{
			var logger = new ObberaLoggerEmulation175();
			LoggerSettingsBase settings = logger.ReadConfigurationDataFromLogger();
			settings.DeviceName = "freezer";
			settings.Channels[0].UpperThreshold = -18f;
			settings.StopCondition = StopConditionValue.AfterDate;
			settings.StartMeasureDate = DateTime.Now.AddHours( 1 );
			settings.StopMeasureDate = settings.StartMeasureDate.AddHours( 10 );

			logger.StoreConfigurationDataToLogger( settings );

			EmulationInfoStruct file;
			using ( var reader = new StreamReader( Emulation.EmulationFileName ) )
				file = (EmulationInfoStruct)new XmlSerializer( typeof( EmulationInfoStruct ) ).Deserialize( reader );
			Assert.AreEqual( "freezer", file.Prog.Title );
			Assert.AreEqual( -18f, file.Socket0.UpperLimit );
			Assert.AreEqual( T177ALib._TStopCond.tscDate, file.Prog.StopCondition );
			Assert.AreEqual( 601, file.Prog.NrOfReadings, "10 h at 60 s, counting the start" );
		}

		[Test]
		public void ImportData_EmulationHoldsNoMeasurement_Throws()
		{
			Assert.Throws<NoMeasurementDataException>( () => new ObberaLoggerEmulation175().ImportDataFromLogger() );
		}
	}
}
