/*
 * Converts pressures by way of pascals: the value times the source unit's pascals, divided by the
 * target unit's, so 2 bar gives 2 × 100000 / 100 = 2000 hPa. A unit with no case in the switch
 * throws.
 */
using System;

namespace SydaTia
{
	public static class PressureUnitConverter
	{
		public static double Convert( double value, PressureUnit from, PressureUnit to )
		{
			return value * PascalPerUnit( from ) / PascalPerUnit( to );
		}

		static double PascalPerUnit( PressureUnit unit )
		{
			switch ( unit )
			{
				case PressureUnit.Pascal:
					return 1.0;
				case PressureUnit.mbar:
				case PressureUnit.hPa:
					return 100.0;
				case PressureUnit.Bar:
					return 100000.0;
				case PressureUnit.psi:
					return 6894.757293168;
				case PressureUnit.inw:
					return 249.08891;
				default:
					throw new ArgumentOutOfRangeException( "unit", unit, "Not a pressure unit" );
			}
		}
	}
}
