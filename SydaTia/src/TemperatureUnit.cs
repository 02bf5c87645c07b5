/*
 * Temperature units Celsius 1 and Fahrenheit 2, each also reachable under alias names.
 */
namespace SydaTia
{

	public enum TemperatureUnit
	{
		Celsius = 1,
		DegreeCelsius = Celsius,
		DegreesCelsius = Celsius,
		celsius = Celsius,
		DegreeFahrenheit = Fahrenheit,
		DegreesFahrenheit = Fahrenheit,
		fahrenheit = Fahrenheit,
		Fahrenheit = 2
	}
}
