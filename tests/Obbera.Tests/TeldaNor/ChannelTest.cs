using System;
using NUnit.Framework;
using SydaTia;
using TeldaNor;

namespace Obbera.Tests.TeldaNorTests
{
	[TestFixture]
	public class ChannelTest
	{
		[Test]
		public void Channel_RefusesMissingTypeOrUnit()
		{
			Assert.Throws<ArgumentNullException>( () => new Channel( "T", null, Unit.DegreeCelsius, false, 0, 0 ) );
			Assert.Throws<ArgumentNullException>( () => new Channel( "T", typeof( double ), null, false, 0, 0 ) );

			var channel = new Channel( "T", typeof( double ), Unit.DegreeCelsius, true, -10, 40 );
			Assert.Throws<ArgumentNullException>( () => channel.Unit = null );
			Assert.AreSame( Unit.DegreeCelsius, channel.Unit );
		}
	}
}
