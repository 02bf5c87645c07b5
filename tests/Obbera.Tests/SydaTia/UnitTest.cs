/*
 * Tests Unit and Localize. It covers finding units by ordinal, their culture-specific text and the
 * fallback text for ordinals with no translation. It also checks how the two Equals overloads
 * differ, and resource lookups with a missing key or a missing German entry.
 */
using System;
using System.Globalization;
using NUnit.Framework;
using SydaTia;

namespace Obbera.Tests.SydaTiaTests
{
	[TestFixture]
	public class UnitTest
	{
		[Test]
		public void KnownIsoUnits_Ordinal_GivesRegisteredUnitWithItsText()
		{
			// Ordinal 23 must give back the MilliBar instance itself, which AreSame checks by
			// reference.
			Unit unit = Unit.KnownIsoUnits[ 23 ];

			Assert.AreSame( Unit.MilliBar, unit );
			Assert.IsTrue( unit.IsPressureUnit );
			Assert.AreEqual( "mbar", unit.ToString( new CultureInfo( "en" ) ) );
			Assert.AreEqual( "°C", Unit.DegreeCelsius.ToString( "de" ) );
		}

		[Test]
		public void ToString_UntranslatedOrdinal_GivesKeyOrEmptyForAbsoluteAndInvalid()
		{
			// An ordinal with no text is expected to render as "unit_" followed by the number,
			// while Invalid and Absolute render as an empty string.
			Assert.AreEqual( "unit_209", new DummyUnit( 209 ).ToString( CultureInfo.InvariantCulture ) );
			Assert.AreEqual( "", Unit.Invalid.ToString( CultureInfo.InvariantCulture ) );
			Assert.AreEqual( "", Unit.Absolute.ToString( CultureInfo.InvariantCulture ) );
		}

		[Test]
		public void Equals_ComparesOrdinalOnlyForUnitsButExactTypeForObjects()
		{
			var dummy = new DummyUnit( 23 );

			// The Unit overload compares ordinals only, so a DummyUnit with ordinal 23 counts as
			// equal. The object overload also requires the same runtime type, so the same value
			// cast to object does not.
			Assert.IsTrue( Unit.MilliBar.Equals( dummy ) );
			Assert.IsFalse( Unit.MilliBar.Equals( (object)dummy ) );
			Assert.IsTrue( Unit.MilliBar.Equals( (object)Unit.KnownIsoUnits[ 23 ] ) );
		}

		[Test]
		public void Localize_MissingKey_ThrowsTranslationNotFound()
		{
			Assert.Throws<TranslationNotFoundException>( () => Localize.GetText( "NoSuchKey" ) );
		}

		[Test]
		public void Localize_GermanCulture_FallsBackToNeutralWhereUntranslated()
		{
			// The ResourceManager reads the "SydaTia.SydaTia" resources from the assembly that
			// holds Unit.
			var rm = new System.Resources.ResourceManager( "SydaTia.SydaTia", typeof( Unit ).Assembly );

			Assert.AreEqual( "Abbrechen", Localize.GetText( rm, "Cancel", new CultureInfo( "de" ) ) );
			// "Date" is expected to return its neutral text for German culture, unlike "Cancel",
			// which has a German entry.
			Assert.AreEqual( "Date", Localize.GetText( rm, "Date", new CultureInfo( "de" ) ) );
			CollectionAssert.Contains( Localize.GetAllLanguages(), new CultureInfo( "de" ) );
		}
	}
}
