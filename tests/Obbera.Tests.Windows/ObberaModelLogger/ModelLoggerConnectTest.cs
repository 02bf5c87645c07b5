using HAL_Logger;
using NUnit.Framework;
using Obbera.Model;

namespace Obbera.Tests.ObberaModelLoggerTests
{
	/// <summary>
	/// The emulated logger answers Connect once it has read its state (from emulation175.xml when
	/// that file is in the current directory).
	/// </summary>
	[TestFixture]
	public class ModelLoggerConnectTest
	{
		[Test]
		public void Connect_Emulated177_ConnectedUntilDisconnect()
		{
			var model = new ModelLogger();
			model.ChangeLoggerTo( new ModelLogger175_177( new ObberaLoggerEmulation175() ) );

			Assert.IsTrue( model.Connect() );
			Assert.IsTrue( model.Connected );
			model.Disconnect();
			Assert.IsFalse( model.Connected );
		}
	}
}
