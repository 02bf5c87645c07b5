/*
 * Tests ModelLogger wrapped around ModelLogger175_177 and the emulated logger. It covers how the
 * emulated 177-T2 state maps to LoggerSettings175_177, which operations each instrument mode
 * allows, and when stored settings reach EmulationInfo and the emulation file. SetUp redirects the
 * current directory and XDG_CONFIG_HOME into a fresh folder and rebuilds EmulationInfo before each
 * test. Tests set the mode through Attach before anything else, because the emulated logger takes
 * the state when it is created.
 */
using System;
using System.IO;
using HAL_Logger;
using NUnit.Framework;
using Obbera.Model;
using SydaTia;

namespace Obbera.Tests.ObberaModelLoggerTests
{
	/// <summary>
	/// ModelLogger with the 175/177 model on the emulated logger, whose state is set in EmulationInfo
	/// (reading the emulation file names a message box, so connecting is tested on Windows). The
	/// emulated logger takes that state when it is made and on each read. The current directory and
	/// the application data folder of the templates are an empty temporary folder.
	/// </summary>
	[TestFixture]
	public class ModelLoggerTest
	{
		private string _oldDirectory;
		private string _oldConfigHome;
		private string _directory;
		private ModelLogger _model;

		[SetUp]
		public void SetUp()
		{
			_oldDirectory = Environment.CurrentDirectory;
			// A GUID folder keeps each test's files apart from any earlier or parallel run.
			_directory = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
			Directory.CreateDirectory( Path.Combine( _directory, "config" ) );
			Environment.CurrentDirectory = _directory;
			_oldConfigHome = Environment.GetEnvironmentVariable( "XDG_CONFIG_HOME" );
			// Points the application data folder at the empty config subfolder, so no real
			// templates are read or written.
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", Path.Combine( _directory, "config" ) );
			EmulationInfo.Prog = new structProg { Title = "cold room", Interval = 60, MaxTitleLen = 20, NrOfReadings = 100, StartCondition = T177ALib._TStartCond.tscTime, StopCondition = T177ALib._TStopCond.tscReadings };
			EmulationInfo.Conf = new structConf { TempCorF = 1 };
			// Sleep mode; Attach overwrites it with each test's mode.
			EmulationInfo.Instrument = new structInstrument { BatRemaining = 80, Mode = (int)T174ALib._TInstrMode.tMSleep, Password = "", Type = "Obbera 177-T2", VerFw = "1.07" };
			EmulationInfo.Socket0 = new structSocket { CurrentProbe = "probe_°C", Name = "T1", LowerLimit = 2, UpperLimit = 8 };
			EmulationInfo.Socket1 = new structSocket { CurrentProbe = "abgeschaltet", Name = "T2" };
			_model = new ModelLogger();
		}

		/// <summary>
		/// Sets the instrument mode first and only then creates the emulated logger, which reads
		/// the state when it is created.
		/// </summary>
		private void Attach( T174ALib._TInstrMode mode )
		{
			EmulationInfo.Instrument.Mode = (int)mode;
			_model.ChangeLoggerTo( new ModelLogger175_177( new ObberaLoggerEmulation175() ) );
		}

		[TearDown]
		public void TearDown()
		{
			Environment.CurrentDirectory = _oldDirectory;
			// Puts back the old value; a null old value removes the variable again.
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", _oldConfigHome );
			Directory.Delete( _directory, true );
		}

		[Test]
		public void ReadConfiguration_Emulated177_SettingsOfItsFamily()
		{
			Attach( T174ALib._TInstrMode.tMSleep );
			LoggerSettingsBase settings = _model.ReadConfigurationDataFromLogger();

			Assert.IsInstanceOf<LoggerSettings175_177>( settings );
			Assert.AreEqual( "obbera 175/177", _model.DeviceFamilyType );
			Assert.AreEqual( "cold room", settings.DeviceName );
			Assert.AreEqual( "99999999", settings.DeviceIdent );
			// Sleep mode maps to WAIT, start by time to Immediately, and stop after a reading
			// count to FixedPeriod.
			Assert.AreEqual( LoggerMode.WAIT, settings.Mode );
			Assert.AreEqual( StartConditionValue.Immediately, settings.StartCondition );
			Assert.AreEqual( StopConditionValue.FixedPeriod, settings.StopCondition );
			Assert.AreEqual( Unit.Percent.ToString(), settings.BatRemainingUnit );
			Assert.AreEqual( 2, settings.Channels.Count );
			Assert.AreEqual( 8f, settings.Channels[0].UpperThreshold );
			// Socket 1 uses the probe "abgeschaltet", which makes the channel inactive.
			Assert.IsFalse( settings.Channels[1].Active, "the last of several probes is switched off" );
			// With one of the two channels active, that channel has the full capacity.
			Assert.AreEqual( 48771, settings.CapacityPerChannel, "one active channel" );
			Assert.IsTrue( settings.IsNotPasswordProtected );
			Assert.IsFalse( settings.CanMeasurementNumber, "the 175/177 counts no protocols" );
		}

		/// <summary>
		/// Only sleep allows a start, only record allows a stop, and writing is refused only while
		/// recording.
		/// </summary>
		[TestCase( T174ALib._TInstrMode.tMSleep, true, false, true )]
		[TestCase( T174ALib._TInstrMode.tMRecord, false, true, false )]
		[TestCase( T174ALib._TInstrMode.tMStop, false, false, true )]
		[TestCase( T174ALib._TInstrMode.tMLogger, false, false, true )]
		public void CanStartStopWrite_FollowTheMode( T174ALib._TInstrMode mode, bool canStart, bool canStop, bool canWrite )
		{
			Attach( mode );

			Assert.AreEqual( canStart, _model.CanStartMeasuring() );
			Assert.AreEqual( canStop, _model.CanStopMeasuring() );
			Assert.AreEqual( canWrite, _model.CanWriteData() );
		}

		[Test]
		public void StoreConfiguration_Waiting_WrittenToTheEmulatedLogger()
		{
			Attach( T174ALib._TInstrMode.tMSleep );
			LoggerSettingsBase settings = _model.ReadConfigurationDataFromLogger();
			settings.DeviceName = "freezer";
			settings.Channels[0].LowerThreshold = -25f;
			settings.StopCondition = StopConditionValue.AfterDate;
			// StoreConfigurationDataToLogger turns the date period into a count of readings at the
			// 60 s interval.
			settings.StartMeasureDate = DateTime.Now.AddHours( 1 );
			settings.StopMeasureDate = settings.StartMeasureDate.AddHours( 10 );

			Assert.IsTrue( _model.StoreConfigurationDataToLogger( settings ) );
			Assert.AreEqual( "freezer", EmulationInfo.Prog.Title );
			Assert.AreEqual( -25f, EmulationInfo.Socket0.LowerLimit );
			Assert.AreEqual( T177ALib._TStopCond.tscDate, EmulationInfo.Prog.StopCondition );
			// 10 h = 36000 s, and 36000 / 60 = 600 intervals, plus the reading at the start gives
			// 601.
			Assert.AreEqual( 601, EmulationInfo.Prog.NrOfReadings, "10 h at 60 s, counting the start" );
			// Storing also writes the emulation file into the current directory.
			Assert.IsTrue( File.Exists( Emulation.EmulationFileName ) );
		}

		[Test]
		public void StoreConfiguration_Recording_RefusedAndNothingWritten()
		{
			Attach( T174ALib._TInstrMode.tMRecord );
			LoggerSettingsBase settings = _model.ReadConfigurationDataFromLogger();
			settings.DeviceName = "freezer";

			// While recording the store returns false, the title keeps its SetUp value and no file
			// is created.
			Assert.IsFalse( _model.StoreConfigurationDataToLogger( settings ) );
			Assert.AreEqual( "cold room", EmulationInfo.Prog.Title );
			Assert.IsFalse( File.Exists( Emulation.EmulationFileName ) );
		}

		[Test]
		public void StartMeasuring_Recording_ThrowsModeException()
		{
			Attach( T174ALib._TInstrMode.tMRecord );

			// Starting while already recording is refused with an exception rather than a false
			// return.
			Assert.Throws<HAL_LoggerModeException>( () => _model.StartMeasuring() );
		}
	}
}
