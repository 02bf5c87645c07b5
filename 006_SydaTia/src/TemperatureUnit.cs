namespace SydaTia
{

	public enum TemperatureUnit
	{
		/// <summary>
		/// Values equal the ordinals of Unit.DegreeCelsius and Unit.DegreeFahrenheit.
		/// </summary>
		Celsius = 1,
		Fahrenheit = 2
	}
}
