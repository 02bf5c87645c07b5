/*
 * Extension methods that convert temperatures between Celsius and Fahrenheit, for example 100 °C
 * to 212 °F.
 */
namespace SydaTia
{
	public static class ConvertCelsiusFahrenheit
	{
		public static double CelsiusToFahrenheit( this double celsius )
		{
			return celsius * 9.0 / 5.0 + 32.0;
		}

		public static double FahrenheitToCelsius( this double fahrenheit )
		{
			return ( fahrenheit - 32.0 ) * 5.0 / 9.0;
		}
	}
}
