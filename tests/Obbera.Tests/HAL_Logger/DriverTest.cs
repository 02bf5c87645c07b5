/*
 * Connecting the 175/177 driver to port 1, where no logger answers, fails and leaves it
 * disconnected with an empty device type.
 */
using HAL_Logger;
using NUnit.Framework;

namespace Obbera.Tests.HAL_LoggerTests
{
	[TestFixture]
	public class DriverTest
	{
		[Test]
		public void Connect_NoLoggerOnThePort_False()
		{
			var logger = new ObberaLogger175_177();

			Assert.IsFalse( logger.Connect( 1 ) );
			Assert.IsFalse( logger.IsConnected );
			Assert.AreEqual( string.Empty, logger.DeviceType );
		}
	}
}
