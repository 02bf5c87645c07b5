/*
 * Checks that GetName on LoggerMode members STOP, AbortRecordingMode and FullMemory returns END,
 * RECORD and MAX.
 */
using NUnit.Framework;
using SydaTia;

namespace Obbera.Tests.SydaTiaTests
{
	[TestFixture]
	public class LoggerModeTest
	{
		[Test]
		public void GetName_AliasedMode_GivesFirstDeclaredName()
		{
			Assert.AreEqual( "END", LoggerMode.STOP.GetName() );
			Assert.AreEqual( "RECORD", LoggerMode.AbortRecordingMode.GetName() );
			Assert.AreEqual( "MAX", LoggerMode.FullMemory.GetName() );
		}
	}
}
