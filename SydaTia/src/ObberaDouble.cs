namespace SydaTia
{
	/// <summary>
	/// A measured value; non-numeric values are NaN.
	/// </summary>
	public interface IObberaDouble
	{
	}

	public struct ObberaDouble : IObberaDouble
	{
		private readonly double mValue;

		public ObberaDouble( double value )
		{
			mValue = value;
		}

		public static implicit operator double( ObberaDouble value )
		{
			return value.mValue;
		}

		public override string ToString()
		{
			return mValue.ToString();
		}
	}
}
