/*
 * Checks that Autoscale widens a value range to round bounds, and that even a single value gets a
 * span of at least a hundred times the precision.
 */
using NUnit.Framework;
using Obbera.Page.Graph;

namespace Obbera.Tests.ObberaPageAnalyseTests
{
	[TestFixture]
	public class AutoscaleTest
	{
		[Test]
		public void Autoscale_CoversValuesWithRoundBounds()
		{
			var scale = new Autoscale( 18.2, 23.7, 0.1 );
			// 18.2 to 23.7 becomes 15 to 25, and -5.2 to 4.1 becomes -10 to 10.
			Assert.AreEqual( 15, scale.Min, 1e-9 );
			Assert.AreEqual( 25, scale.Max, 1e-9 );

			scale = new Autoscale( -5.2, 4.1, 0.1 );
			Assert.AreEqual( -10, scale.Min, 1e-9 );
			Assert.AreEqual( 10, scale.Max, 1e-9 );
		}

		[Test]
		public void Autoscale_SpansAtLeastHundredTimesThePrecision()
		{
			// A zero-width range at 20 still needs at least 100 × 0.1 = 10, giving 15 to 25.
			var scale = new Autoscale( 20, 20, 0.1 );
			Assert.AreEqual( 15, scale.Min, 1e-9 );
			Assert.AreEqual( 25, scale.Max, 1e-9 );
		}
	}
}
