// Stand-in for the NValidate argument-checking library, which no registry serves.
// Only the checks the program calls; each throws the matching ArgumentException when it fails.
using System;

namespace NValidate.Framework
{
	public static class Demand
	{
		public static Demand<T> That<T>( T value, string name )
		{
			return new Demand<T>( value, name );
		}
	}

	public class Demand<T>
	{
		readonly T mValue;
		readonly string mName;

		public Demand( T value, string name )
		{
			mValue = value;
			mName = name;
		}

		public Demand<T> IsNotNull()
		{
			if ( mValue == null )
				throw new ArgumentNullException( mName );
			return this;
		}

		public Demand<T> IsNotNullOrEmpty()
		{
			IsNotNull();
			if ( mValue is string s && s.Length == 0 )
				throw new ArgumentException( mName + " must not be empty", mName );
			return this;
		}

		public Demand<T> IsPositive()
		{
			if ( Convert.ToDouble( mValue ) <= 0 )
				throw new ArgumentOutOfRangeException( mName, mValue, mName + " must be positive" );
			return this;
		}

		public Demand<T> IsLessThan( IComparable limit )
		{
			if ( Compare( limit ) >= 0 )
				throw new ArgumentOutOfRangeException( mName, mValue, mName + " must be less than " + limit );
			return this;
		}

		public Demand<T> IsLessThanOrEqualTo( IComparable limit )
		{
			if ( Compare( limit ) > 0 )
				throw new ArgumentOutOfRangeException( mName, mValue, mName + " must not exceed " + limit );
			return this;
		}

		public Demand<T> IsInRange( IComparable min, IComparable max )
		{
			if ( Compare( min ) < 0 || Compare( max ) > 0 )
				throw new ArgumentOutOfRangeException( mName, mValue, mName + " must lie between " + min + " and " + max );
			return this;
		}

		int Compare( IComparable limit )
		{
			return -limit.CompareTo( Convert.ChangeType( mValue, limit.GetType() ) );
		}
	}
}
