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
			mRepository = new Repository { FileName = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".xml" ) };
		}

		[TearDown]
		public void TearDown()
		{
			File.Delete( mRepository.FileName );
		}

		[Test]
		public void StoredTemplate_IsListedReadBackAndRemoved()
		{
			var template = new LoggerTemplate175_177 { Name = "Cold", StopCondition = StopConditionValue.NrOfReadings, NrOfReadings = 500, StartMeasureDate = new DateTime( 2024, 3, 1, 8, 30, 0 ) };
			var channel = new ChannelTemplate { Name = "T1", LowerThreshold = -20.5f, FormulaValue = 1.5 };
			channel.ProbeType.Add( "NTC" );
			template.Channels.Add( channel );

			Assert.IsTrue( mRepository.StoreSettingsData( template, "Cold", Device ) );
			CollectionAssert.AreEqual( new[] { "Cold" }, mRepository.GetTemplateNames( typeof( LoggerTemplate175_177 ), Device ) );

			var read = (LoggerTemplate175_177)new Repository { FileName = mRepository.FileName }.ReadSettingsData( typeof( LoggerTemplate175_177 ), "Cold", Device );
			Assert.AreEqual( StopConditionValue.NrOfReadings, read.StopCondition );
			Assert.AreEqual( 500, read.NrOfReadings );
			Assert.AreEqual( template.StartMeasureDate, read.StartMeasureDate );
			Assert.AreEqual( "T1", read.Channels[0].Name );
			Assert.AreEqual( -20.5f, read.Channels[0].LowerThreshold );
			Assert.AreEqual( 1.5, read.Channels[0].FormulaValue );
			CollectionAssert.AreEqual( new[] { "NTC" }, read.Channels[0].ProbeType );

			Assert.IsTrue( mRepository.RemoveSettingsData( typeof( LoggerTemplate175_177 ), "Cold", Device ) );
			Assert.IsEmpty( mRepository.GetTemplateNames( typeof( LoggerTemplate175_177 ), Device ) );
			Assert.IsNull( mRepository.ReadSettingsData( typeof( LoggerTemplate175_177 ), "Cold", Device ) );
			Assert.IsFalse( mRepository.RemoveSettingsData( typeof( LoggerTemplate175_177 ), "Cold", Device ) );
		}

		[Test]
		public void StoreSettingsData_SameKeyReplaces_OtherTypeOrDeviceKeptApart()
		{
			mRepository.StoreSettingsData( new LoggerTemplate174 { NrOfReadings = 1 }, "A", Device );
			mRepository.StoreSettingsData( new LoggerTemplate174 { NrOfReadings = 2 }, "A", Device );
			mRepository.StoreSettingsData( new LoggerTemplate580 { NrOfReadings = 3 }, "A", Device );
			mRepository.StoreSettingsData( new LoggerTemplate174 { NrOfReadings = 4 }, "A", "obbera 174" );

			CollectionAssert.AreEqual( new[] { "A" }, mRepository.GetTemplateNames( typeof( LoggerTemplate174 ), Device ) );
			Assert.AreEqual( 2, mRepository.ReadSettingsData( typeof( LoggerTemplate174 ), "A", Device ).NrOfReadings );
			Assert.AreEqual( 3, mRepository.ReadSettingsData( typeof( LoggerTemplate580 ), "A", Device ).NrOfReadings );
			Assert.AreEqual( 4, mRepository.ReadSettingsData( typeof( LoggerTemplate174 ), "A", "obbera 174" ).NrOfReadings );
		}
	}
}
