namespace SydaTia
{
	/// <summary>
	/// Used when a unit is known but not translated.
	/// </summary>
	public class DummyUnit : Unit
	{
		public DummyUnit( int nr )
		{
			mOrdinal = nr;
		}
		public override string ToString()
		{
			// Only this overload is replaced. ToString(culture) still does the resource lookup of
			// Unit.
			return Localize.GetText( "unknown_unit" ) + ": " + mOrdinal.ToString();
		}
	}
}
