/*
 * Imports sample protocol files through ModelIEVI2 and checks the resulting measurement, the
 * open-file bookkeeping and the rejection of a file with two protocols. The fixture runs in an STA
 * thread under a WPF Application whose main window has a Grid as content, because one test checks
 * that this content is enabled after an import.
 */
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using NUnit.Framework;
using Obbera.Model;
using SydaTia;
using Tcddka;

namespace Obbera.Tests.ObberaModelVI2Tests
{
	[TestFixture]
	[Apartment( ApartmentState.STA )]
	public class ModelIEVI2ImportTest
	{
		private ModelIEVI2 mModel;

		[OneTimeSetUp]
		public void ShowMainWindow()
		{
			// WPF allows only one Application per AppDomain, so an existing one is reused.
			if ( Application.Current == null )
				new Application();
			Application.Current.MainWindow = new Window { Content = new Grid() };
		}

		[SetUp]
		public void NewModel()
		{
			mModel = new ModelIEVI2();
		}

		[Test]
		public void ImportFrom_Vi2File_GivesChannelsAndStaysOpenUntilDeleted()
		{
			string fileName = Vi2Samples.Write( "import.vi2", 2, 3 );

			var measurement = (ProtocolMeasurement)mModel.ImportFrom( fileName );

			Assert.AreEqual( 3, measurement.NumberOfRows );
			Assert.AreEqual( "no name", measurement.GetChannel( 0 ).Name );
			Assert.AreEqual( "channel 1", measurement.GetChannel( 1 ).Name );
			Assert.AreEqual( Unit.DegreeCelsius, measurement.GetChannel( 1 ).Unit );
			Assert.IsTrue( ( (UIElement)Application.Current.MainWindow.Content ).IsEnabled );
			// A second import of the same file while the first is still open throws; after
			// DeleteProtocol the same file imports again.
			Assert.Throws<FileAlreadyOpenException>( () => mModel.ImportFrom( fileName ) );
			measurement.DeleteProtocol();
			( (ProtocolMeasurement)mModel.ImportFrom( fileName ) ).DeleteProtocol();
		}

		[Test]
		public void ImportFrom_FileWithTwoProtocols_ThrowsLoggerProtocolException()
		{
			var file = new tcvi2fileClass();
			file.Add( new Protocol() );
			file.Add( new Protocol() );
			string fileName = Path.Combine( TestContext.CurrentContext.WorkDirectory, "two.vi2" );
			file.Save( fileName );

			Assert.Throws<LoggerProtocolException>( () => mModel.ImportFrom( fileName ) );
		}

		[Test]
		public void ImportFrom_OtherExtension_ConvertedAsSdCardFileWithoutKeepingItOpen()
		{
			// The test expects a file with another extension to be converted on each import
			// without staying open, so both imports give all 206 rows.
			string fileName = Vi2Samples.Write( "card.t17", 1, 206 );

			Assert.AreEqual( 206, mModel.ImportFrom( fileName ).NumberOfRows );
			Assert.AreEqual( 206, mModel.ImportFrom( fileName ).NumberOfRows );
		}
	}
}
