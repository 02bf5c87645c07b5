// Stands in for the Infragistics editors' value constraint: upper limits an editor's value must keep.
using System;
using System.Globalization;

namespace Infragistics.Windows.Editors
{
	/// <summary>
	/// Upper limits of a numeric value: at most MaxInclusive, below MaxExclusive. A limit left null
	/// does not apply; a value that is no number meets no set limit.
	/// </summary>
	public class ValueConstraint
	{
		public object MaxInclusive { get; set; }

		public object MaxExclusive { get; set; }

		internal bool Allows(object value)
		{
			if (MaxInclusive == null && MaxExclusive == null)
			{
				return true;
			}
			if (!(value is IConvertible) || value is string)
			{
				return false;
			}
			double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			return (MaxInclusive == null || number <= Convert.ToDouble(MaxInclusive, CultureInfo.InvariantCulture))
				&& (MaxExclusive == null || number < Convert.ToDouble(MaxExclusive, CultureInfo.InvariantCulture));
		}
	}
}
