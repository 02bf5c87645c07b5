/*
 * Tests a Repository that saves logger templates to an XML file. SetUp gives each test a new file
 * in the temp folder, and TearDown deletes it afterwards. One test stores a template and reads it
 * back. The other checks how entries are keyed by template name, template type and device.
 */
using System;
using System.IO;
using NUnit.Framework;
using REP_Logger;
using SydaTia;

namespace Obbera.Tests.REP_LoggerTests
{
	[TestFixture]
	public class RepositoryTest
	{
		const string Device = "obbera 175-T2";
		Repository mRepository;

		[SetUp]
		public void SetUp()
		{
			// A GUID file name keeps test runs from sharing or overwriting one another's file.
			mRepository = new Repository { FileName = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".xml" ) };
		}

		[TearDown]
		public void TearDown()
		{
			// File.Delete does not throw when the file is missing, so a test that never stored
			// anything still tears down cleanly.
			File.Delete( mRepository.FileName );
		}

		[Test]
		public void StoredTemplate_ReadFromTheFile_KeepsDateAndProbes()
		{
			var template = new LoggerTemplate175_177 { StartMeasureDate = new DateTime( 2024, 3, 1, 8, 30, 0 ) };
			var channel = new ChannelTemplate { Name = "T1" };
			channel.ProbeType.Add( "NTC" );
			template.Channels.Add( channel );

			Assert.IsTrue( mRepository.StoreSettingsData( template, "Cold", Device ) );

			// A second Repository on the same file does the read, so the values must come from the
			// file and not from state held by mRepository.
			var read = (LoggerTemplate175_177)new Repository { FileName = mRepository.FileName }.ReadSettingsData( typeof( LoggerTemplate175_177 ), "Cold", Device );
			Assert.AreEqual( template.StartMeasureDate, read.StartMeasureDate );
			CollectionAssert.AreEqual( new[] { "NTC" }, read.Channels[0].ProbeType );
		}

		[Test]
		public void StoreSettingsData_SameKeyReplaces_OtherTypeOrDeviceKeptApart()
		{
			// Storing under the same name, type and device twice leaves one entry "A" holding the
			// later value, 2.
			mRepository.StoreSettingsData( new LoggerTemplate174 { NrOfReadings = 1 }, "A", Device );
			mRepository.StoreSettingsData( new LoggerTemplate174 { NrOfReadings = 2 }, "A", Device );
			// A different template type or a different device with the same name "A" becomes a
			// separate entry that the earlier stores do not overwrite.
			mRepository.StoreSettingsData( new LoggerTemplate580 { NrOfReadings = 3 }, "A", Device );
			mRepository.StoreSettingsData( new LoggerTemplate174 { NrOfReadings = 4 }, "A", "obbera 174" );

			CollectionAssert.AreEqual( new[] { "A" }, mRepository.GetTemplateNames( typeof( LoggerTemplate174 ), Device ) );
			Assert.AreEqual( 2, mRepository.ReadSettingsData( typeof( LoggerTemplate174 ), "A", Device ).NrOfReadings );
			Assert.AreEqual( 3, mRepository.ReadSettingsData( typeof( LoggerTemplate580 ), "A", Device ).NrOfReadings );
			Assert.AreEqual( 4, mRepository.ReadSettingsData( typeof( LoggerTemplate174 ), "A", "obbera 174" ).NrOfReadings );
		}
	}
}
