/*
 * Tests how the selected probe sets a channel's Active flag when it is stored through
 * PresenterConverter.
 */
using NUnit.Framework;
using Obbera.Page;
using SydaTia;

namespace Obbera.Tests.ObberaPageDeviceSettingsTests
{
	/// <summary>
	/// The probe list switches a channel on and off; the page shows the last entry as "switched
	/// off" except on a 175-S.
	/// </summary>
	[TestFixture]
	public class ChannelSettingsTest
	{
		/// <summary>
		/// Converts a two-probe channel as number 2. The display list is then filled in by hand, so
		/// each test decides how the last entry is shown.
		/// </summary>
		private static VMChannelSettings Channel( string lastProbe, string lastProbeShown )
		{
			var settings = new ChannelSettings { Name = "T2", ChannelUnit = Localize.GetText( "unit_1" ), Active = true, ActiveProbeType = "probe_°C" };
			settings.ProbeType.Add( "probe_°C" );
			settings.ProbeType.Add( lastProbe );
			VMChannelSettings channel = PresenterConverter.ReadChannelSettings( settings, 2, true );
			channel.ProbeTypesDisplay.Add( "probe_°C" );
			channel.ProbeTypesDisplay.Add( lastProbeShown );
			return channel;
		}

		[Test]
		public void SelectedProbeType_SwitchedOffAndBack_ChannelStoredInactiveThenActive()
		{
			VMChannelSettings channel = Channel( "abgeschaltet", Localize.GetText( "switched_off" ) );

			// Index 1 is the entry shown as switched off, so storing gives an inactive channel;
			// going back to index 0 makes it active again.
			channel.SelectedProbeTypeIndex = 1;
			Assert.IsFalse( PresenterConverter.StoreChannelSettings( channel ).Active );
			channel.SelectedProbeTypeIndex = 0;
			Assert.IsTrue( PresenterConverter.StoreChannelSettings( channel ).Active );
		}

		[Test]
		public void SelectedProbeType_LastProbeNotShownAsSwitchedOff_ChannelStaysActive()
		{
			// The last entry is shown under its own probe name, so choosing it keeps the channel
			// active.
			VMChannelSettings channel = Channel( "U/I-Sensor 0..20 mA", "U/I-Sensor 0..20 mA" );

			channel.SelectedProbeTypeIndex = 1;

			Assert.IsTrue( PresenterConverter.StoreChannelSettings( channel ).Active );
		}
	}
}
