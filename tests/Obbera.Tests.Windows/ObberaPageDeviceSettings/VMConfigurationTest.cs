/*
 * Checks VMConfiguration in three areas: the duration text built from interval, stop condition and
 * number of logs; the log limit and default thresholds when a channel is switched on; and the
 * conversion of pressure channels when the pressure unit changes.
 */
using System.Windows;
using NUnit.Framework;
using Obbera.Page;
using SydaTia;

namespace Obbera.Tests.ObberaPageDeviceSettingsTests
{
	[TestFixture]
	public class VMConfigurationTest
	{
		private VMConfiguration _configuration;

		[SetUp]
		public void SetUp()
		{
			_configuration = new VMConfiguration();
			_configuration.VmIs175S = Visibility.Collapsed;
		}

		[Test]
		public void Duration_NumberOfLogs_OneIntervalFewerThanLogs()
		{
			_configuration.StopConditionValue = StopConditionValue.WhenNumberOfValuesIsReached;
			_configuration.SelectedMinutes = 1;
			_configuration.SelectedSeconds = 30;
			_configuration.NumberOfLogs = 5;

			// Five logs at 1 min 30 s span four intervals: 4 × 90 s = 360 s, shown as 6 minutes.
			Assert.AreEqual( Localize.GetText( "Duration" ) + ":6 m ", _configuration.Duration );
		}

		[Test]
		public void Duration_MemoryFullWithoutActiveChannel_Empty()
		{
			_configuration.StopConditionValue = StopConditionValue.WhenMemoryIsFull;

			Assert.AreEqual( "", _configuration.Duration );
		}

		[Test]
		public void ChannelActivated_MaxNumberOfLogsOfActiveChannelsAndThresholdsFromLimits()
		{
			ContextInfo.GetInstance().DeviceType = "Obbera 177-T1";
			_configuration.StopConditionValue = StopConditionValue.WhenMemoryIsFull;
			_configuration.SelectedHour = 1;
			var first = new VMChannelSettings { Number = 1, MinThreshold = -40, MaxThreshold = 70, LowerThreshold = double.NaN, UpperThreshold = double.NaN };
			_configuration.VmChannelSettings.Add( first );
			_configuration.VmChannelSettings.Add( new VMChannelSettings { Number = 2, Active = true } );

			// Activating the first channel recomputes the limit for two active channels and, as
			// the asserts expect, replaces its NaN thresholds with its min and max range.
			first.Active = true;

			Assert.AreEqual( 24385, _configuration.MaxNumberOfLogs, "two active channels" );
			Assert.AreEqual( -40.0, first.LowerThreshold );
			Assert.AreEqual( 70.0, first.UpperThreshold );
			// 24385 logs at one hour span 24384 h, which is exactly 1016 days.
			Assert.AreEqual( Localize.GetText( "Duration" ) + ":1016 d ", _configuration.Duration, "24384 intervals of one hour" );
		}

		[Test]
		public void PresUnit_Changed_PressureChannelConverted()
		{
			_configuration.PresUnit = PressureUnit.hPa;
			var channel = new VMChannelSettings { IsPressureChannel = true, ChannelUnit = Localize.GetText( "unit_24" ),
				MinThreshold = 600, MaxThreshold = 1100, LowerThreshold = 900, UpperThreshold = 1000 };
			_configuration.VmChannelSettings.Add( channel );

			// Switching from hPa to psi changes the unit label and converts the thresholds. The
			// expected values come from PressureUnitConverter itself and are compared within 1e-9.
			_configuration.PresUnit = PressureUnit.psi;

			Assert.AreEqual( Localize.GetText( "unit_25" ), channel.ChannelUnit );
			Assert.AreEqual( PressureUnitConverter.Convert( 1100, PressureUnit.hPa, PressureUnit.psi ), channel.MaxThreshold, 1e-9 );
			Assert.AreEqual( PressureUnitConverter.Convert( 900, PressureUnit.hPa, PressureUnit.psi ), channel.LowerThreshold, 1e-9 );
		}
	}
}
