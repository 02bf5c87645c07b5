/*
 * Tests TemplateService running over a ModelLogger on the emulated 175/177 logger. A template is
 * stored, listed under its device type, read back and deleted. XDG_CONFIG_HOME points into a fresh
 * temporary folder.
 */
using System;
using System.IO;
using HAL_Logger;
using NUnit.Framework;
using Obbera.Model;
using Obbera.Page;
using SydaTia;

namespace Obbera.Tests.ObberaPageDeviceSettingsTests
{
	/// <summary>
	/// Templates go through ModelLogger to the template file in the application data folder, which
	/// here is an empty folder of its own.
	/// </summary>
	[TestFixture]
	public class TemplateServiceTest
	{
		private string _directory;
		private string _oldConfigHome;

		[SetUp]
		public void SetUp()
		{
			_directory = Path.Combine( Path.GetTempPath(), "TemplateServiceTest" );
			Directory.CreateDirectory( _directory );
			_oldConfigHome = Environment.GetEnvironmentVariable( "XDG_CONFIG_HOME" );
			// The config subfolder is not created here, so the first store starts without that
			// folder.
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", Path.Combine( _directory, "config" ) );
		}

		[TearDown]
		public void TearDown()
		{
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", _oldConfigHome );
			Directory.Delete( _directory, true );
		}

		[Test]
		public void Template_StoredListedReadAndDeleted_ThroughModelLogger()
		{
			var model = new ModelLogger();
			model.ChangeLoggerTo( new ModelLogger175_177( new ObberaLoggerEmulation175() ) );
			var service = new TemplateService( model );
			// The model supplies an empty template of its family; the test adds a reading count
			// and one channel.
			LoggerTemplateBase template = model.GetLoggerTemplate();
			template.NrOfReadings = 500;
			template.Channels.Add( new ChannelTemplate { Name = "T1", UpperThreshold = 8f } );

			Assert.IsTrue( service.StoreTemplate( template, "cold room", "Obbera 177-T2" ) );
			CollectionAssert.AreEqual( new[] { "cold room" }, service.ReadTemplateNames( "Obbera 177-T2" ) );
			// A template stored for the 177-T2 is not listed for the 177-T1.
			CollectionAssert.IsEmpty( service.ReadTemplateNames( "Obbera 177-T1" ), "templates belong to one device type" );

			LoggerTemplateBase read = service.ReadTemplate( "cold room", "Obbera 177-T2" );
			// Reading back gives the 175/177 template type, with the reading count and the channel
			// threshold kept.
			Assert.IsInstanceOf<LoggerTemplate175_177>( read );
			Assert.AreEqual( 500, read.NrOfReadings );
			Assert.AreEqual( 8f, read.Channels[0].UpperThreshold );

			Assert.IsTrue( service.DeleteTemplate( "cold room", "Obbera 177-T2" ) );
			CollectionAssert.IsEmpty( service.ReadTemplateNames( "Obbera 177-T2" ) );
			// A second delete of the same name returns false.
			Assert.IsFalse( service.DeleteTemplate( "cold room", "Obbera 177-T2" ), "nothing left to delete" );
		}
	}
}
