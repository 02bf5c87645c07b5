/*
 * Tests PresenterConverter's conversions between logger values and the device settings page's
 * VMChannelSettings. Temperature units map to the integers 0 and 1. Threshold limits produce an
 * input mask. Humidity channels are clamped to 0 to 100. A channel read and stored again comes
 * back with the same settings.
 */
using System;
using NUnit.Framework;
using Obbera.Page;
using SydaTia;

namespace Obbera.Tests.ObberaPageDeviceSettingsTests
{
	[TestFixture]
	public class PresenterConverterTest
	{
		[Test]
		public void TemperatureUnit_CelsiusAndFahrenheit_LoggerValues0And1()
		{
			Assert.AreEqual( 0, PresenterConverter.TemperatureUnitToInt( Unit.DegreeCelsius ) );
			Assert.AreEqual( 1, PresenterConverter.TemperatureUnitToInt( Unit.DegreeFahrenheit ) );
			// The reverse lookup returns the same Unit instance, not an equal copy.
			Assert.AreSame( Unit.DegreeFahrenheit, PresenterConverter.IntToTemperatureUnit( 1 ) );
		}

		[Test]
		public void TemperatureUnit_OtherUnitOrValue_Throws()
		{
			// Units other than the two temperature units, and integers other than 0 and 1, raise
			// ArgumentException.
			Assert.Throws<ArgumentException>( () => PresenterConverter.TemperatureUnitToInt( Unit.Percent ) );
			Assert.Throws<ArgumentException>( () => PresenterConverter.IntToTemperatureUnit( 2 ) );
		}

		[Test]
		public void SetTresholdMinMaxValues_Limits_MaskFromLargestLimitAndSign()
		{
			var channel = new VMChannelSettings();

			PresenterConverter.SetTresholdMinMaxValues( -40f, 250f, 1, channel );
			Assert.AreEqual( -40.0, channel.MinThreshold );
			Assert.AreEqual( 250.0, channel.MaxThreshold );
			// The mask is "-" when the lower limit is negative, then a width before the point,
			// then the given number of decimals. With -40 to 250 and one decimal this gives
			// "-4.1".
			Assert.AreEqual( "{double:-4.1:c}", channel.ThresholdMask );

			PresenterConverter.SetTresholdMinMaxValues( 0f, 100f, 2, channel );
			// A lower limit of 0 drops the sign, and two decimals give "4.2".
			Assert.AreEqual( "{double:4.2:c}", channel.ThresholdMask );
		}

		[Test]
		public void ReadChannelSettings_HumidityChannel_LimitsAndThresholdsWithin0To100()
		{
			var settings = new ChannelSettings { Name = "rH", ChannelUnit = Localize.GetText( "unit_3" ), MinThreshold = -20, MaxThreshold = 120,
				LowerThreshold = -5f, UpperThreshold = 110f, Active = true, ActiveProbeType = "abgeschaltet" };
			settings.ProbeType.Add( "hum 175" );
			settings.ProbeType.Add( Localize.GetText( "switched_off" ) );

			// The humidity unit clamps the limits -20 and 120 to 0 and 100, and the thresholds -5
			// and 110 to the same range.
			VMChannelSettings channel = PresenterConverter.ReadChannelSettings( settings, 2, true );

			Assert.AreEqual( 0.0, channel.MinThreshold );
			Assert.AreEqual( 100.0, channel.MaxThreshold );
			Assert.AreEqual( 0.0, channel.LowerThreshold );
			Assert.AreEqual( 100.0, channel.UpperThreshold );
			// The active probe "abgeschaltet" matches the second list entry, which holds the
			// localized "switched_off" text.
			Assert.AreEqual( 1, channel.SelectedProbeTypeIndex, "the device's untranslated switched-off probe" );
			Assert.AreEqual( 2, channel.Number );
			Assert.IsTrue( channel.Active );
		}

		[Test]
		public void StoreChannelSettings_ReadChannel_GivesTheSettingsBack()
		{
			var settings = new ChannelSettings { Name = "T1", ChannelUnit = Localize.GetText( "unit_1" ), MinThreshold = -40, MaxThreshold = 70,
				LowerThreshold = 2f, UpperThreshold = 8f, Active = true, IsTemperatureChannel = true, ActiveProbeType = "Pt100" };
			settings.ProbeType.Add( "NTC" );
			settings.ProbeType.Add( "Pt100" );

			// Round trip: the stored result must equal the original in every field checked below.
			ChannelSettings back = PresenterConverter.StoreChannelSettings( PresenterConverter.ReadChannelSettings( settings, 1, true ) );

			Assert.AreEqual( "T1", back.Name );
			Assert.AreEqual( 2f, back.LowerThreshold );
			Assert.AreEqual( 8f, back.UpperThreshold );
			Assert.AreEqual( -40.0, back.MinThreshold );
			Assert.AreEqual( 70.0, back.MaxThreshold );
			Assert.AreEqual( "Pt100", back.ActiveProbeType );
			CollectionAssert.AreEqual( settings.ProbeType, back.ProbeType );
			Assert.IsTrue( back.Active && back.IsTemperatureChannel );
		}
	}
}
