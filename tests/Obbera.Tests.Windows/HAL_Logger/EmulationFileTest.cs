/*
 * Checks that an emulated 175/177 logger takes its state from emulation175.xml. SetUp makes a
 * scratch temp folder the current directory and writes the XML there; the test creates the
 * emulated logger and reads its mode and settings back; TearDown deletes the file and restores the
 * directory. The file is looked up by name in the current directory, so the directory swap must
 * happen first and be undone afterwards.
 */
using System;
using System.IO;
using HAL_Logger;
using NUnit.Framework;
using SydaTia;

namespace Obbera.Tests.HAL_LoggerTests
{
	/// <summary>
	/// emulation175.xml in the current directory switches the emulation on; the emulated logger
	/// reads it when created and on every configuration read.
	/// </summary>
	[TestFixture]
	public class EmulationFileTest
	{
		/// <summary>
		/// TempCorF 0 means °F, and Mode 4 is the fifth _T177Mode value, T177_MODE_WAIT, so the
		/// asserts expect Fahrenheit and LoggerMode.WAIT.
		/// </summary>
		private const string File177T2 =
			"<EmulationInfoStruct>" +
			"<Prog><Title>cold room</Title><Interval>60</Interval><MaxTitleLen>20</MaxTitleLen></Prog>" +
			"<Conf><TempCorF>0</TempCorF></Conf>" +
			"<Instrument><Mode>4</Mode><Password>0815</Password><Type>Obbera 177-T2</Type></Instrument>" +
			"<Socket0><CurrentProbe>probe_°C</CurrentProbe><Name>T1</Name></Socket0>" +
			"</EmulationInfoStruct>";

		private string _oldDirectory;

		[SetUp]
		public void SetUp()
		{
			_oldDirectory = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "EmulationFileTest" ) ).FullName;
			File.WriteAllText( Emulation.EmulationFileName, File177T2 );
		}

		[TearDown]
		public void TearDown()
		{
			File.Delete( Emulation.EmulationFileName );
			Environment.CurrentDirectory = _oldDirectory;
		}

		[Test]
		public void Connect_FileThere_ReadsTheLoggerOfTheFile()
		{
			var logger = new ObberaLoggerEmulation175();

			Assert.IsTrue( EmulationInfo.IsActive );
			Assert.IsTrue( logger.Connect( 999 ) );
			Assert.AreEqual( "obbera 175/177", EmulationInfo.DeviceFamilyType );
			Assert.AreEqual( LoggerMode.WAIT, logger.Mode );
			var settings = (LoggerSettings175_177)logger.ReadConfigurationDataFromLogger();
			Assert.AreEqual( "cold room", settings.DeviceName );
			Assert.AreEqual( TemperatureUnit.Fahrenheit, settings.TempUnit );
			Assert.IsFalse( settings.IsNotPasswordProtected );
		}
	}
}
