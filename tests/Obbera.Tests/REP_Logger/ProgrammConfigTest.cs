/*
 * Tests ProgrammConfigManager's defaults and its save through ProgrammConfigRepository, with
 * XDG_CONFIG_HOME pointing into a temporary folder. A save must come back unchanged when the file
 * is read again through a new repository. The repository must write nothing when given no data.
 */
using System;
using System.IO;
using NUnit.Framework;
using Obbera.Model;
using REP_Logger;

namespace Obbera.Tests.REP_LoggerTests
{
	[TestFixture]
	public class ProgrammConfigTest
	{
		string mDir;
		string mOldConfigHome;

		/// <summary>
		/// Runs once for the fixture, so both tests share the same folder and environment setting.
		/// </summary>
		[OneTimeSetUp]
		public void SetUp()
		{
			mDir = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
			Directory.CreateDirectory( Path.Combine( mDir, "config" ) );
			mOldConfigHome = Environment.GetEnvironmentVariable( "XDG_CONFIG_HOME" );
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", Path.Combine( mDir, "config" ) );
		}

		[OneTimeTearDown]
		public void TearDown()
		{
			Environment.SetEnvironmentVariable( "XDG_CONFIG_HOME", mOldConfigHome );
			Directory.Delete( mDir, true );
		}

		[Test]
		public void Data_MissingFileGivesDefaults_SavedDataSurvivesNewRead()
		{
			ProgrammConfig data = ProgrammConfigManager.Instance.Data;
			Assert.IsNull( data.Language );
			Assert.AreEqual( "", data.RecentFilePath );
			Assert.Greater( data.DwTimeOutProgress, 0 );
			// The two default charts have different colors.
			Assert.AreNotEqual( data.Charts[0].C1ChartArgb, data.Charts[1].C1ChartArgb );

			data.Language = "de";
			data.RecentFilePath = "/data/vi2";
			data.ShowChartHighResolution = true;
			data.Charts[1].LineArtIndex = 2;
			// Saving through the singleton writes the changed values to the config file.
			Assert.IsTrue( ProgrammConfigManager.Instance.Save() );

			// On Unix, .NET takes ApplicationData from XDG_CONFIG_HOME, so this path leads into
			// the temporary config folder.
			string fileName = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + "\\Obbera\\ComSoftBasic\\ComSoftBasicConfig.xml";
			// A new repository reads the file itself, so the values checked come from disk and not
			// from the singleton in memory.
			ProgrammConfig read = new ProgrammConfigRepository().ReadConfigurationData( fileName );
			Assert.AreEqual( "de", read.Language );
			Assert.AreEqual( "/data/vi2", read.RecentFilePath );
			Assert.IsTrue( read.ShowChartHighResolution );
			Assert.AreEqual( data.Charts.Length, read.Charts.Length );
			Assert.AreEqual( 2, read.Charts[1].LineArtIndex );
			Assert.AreEqual( data.Charts[1].C1ChartArgb, read.Charts[1].C1ChartArgb );
		}

		[Test]
		public void WriteConfigurationData_WithoutData_WritesNothing()
		{
			string fileName = Path.Combine( mDir, "none.xml" );

			// Null data makes the write return false, and no file is created.
			Assert.IsFalse( new ProgrammConfigRepository().WriteConfigurationData( fileName, null ) );
			Assert.IsFalse( File.Exists( fileName ) );
		}
	}
}
