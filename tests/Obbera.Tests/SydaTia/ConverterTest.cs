using System;
using NUnit.Framework;
using SydaTia;

namespace Obbera.Tests.SydaTiaTests
{
	[TestFixture]
	public class ConverterTest
	{
		[Test]
		public void CelsiusFahrenheit_StaticAndExtensionForm_ConvertBothWays()
		{
			Assert.AreEqual( 212.0, ConvertCelsiusFahrenheit.CelsiusToFahrenheit( 100.0 ), 1e-9 );
			Assert.AreEqual( -40.0, ( -40.0 ).CelsiusToFahrenheit(), 1e-9 );
			Assert.AreEqual( 37.0, ConvertCelsiusFahrenheit.FahrenheitToCelsius( 98.6 ), 1e-9 );
		}

		[Test]
		public void PressureConvert_DeviceUnitsAndAliases_UsePascalFactors()
		{
			Assert.AreEqual( 60000.0, PressureUnitConverter.Convert( 600.0, PressureUnit.Hectopascal, PressureUnit.Pascal ), 1e-6 );
			Assert.AreEqual( 1.01325, PressureUnitConverter.Convert( 1013.25, PressureUnit.mbar, PressureUnit.Bar ), 1e-9 );
			Assert.AreEqual( 68.9476, PressureUnitConverter.Convert( 1.0, PressureUnit.psi, PressureUnit.hPa ), 1e-4 );
			Assert.AreEqual( 2.49089, PressureUnitConverter.Convert( 1.0, PressureUnit.inw, PressureUnit.mbar ), 1e-5 );
		}

		[Test]
		public void PressureConvert_NoUnit_Throws()
		{
			Assert.Throws<ArgumentOutOfRangeException>( () => PressureUnitConverter.Convert( 1.0, PressureUnit.unitNone, PressureUnit.hPa ) );
		}
	}
}
