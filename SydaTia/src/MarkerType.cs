namespace SydaTia
{
	/// <summary> These are all the marker types for the graphs.
	///</summary>
	public enum MarkerType
	{
		/// <summary>
		/// None is 0 and therefore the value of any MarkerType left unset.
		/// </summary>
		None = 0,
		Plus = 1,
		Asterik = 2,
		X = 3,
		HollowSquare = 4,
		FilledSquare = 5,
		HollowTriangle = 6,
		FilledTriangle = 7,
		HollowDiamond = 8,
		FilledDiamond = 9,
		DiamondPlus = 10,
		SquareX = 11,
		SquarePlus = 12,
		HollowCircle = 13,
		FilledCircle = 14,
		CircleX = 15,
		Hexagon = 17,
		Dot = FilledCircle,
		Square = FilledSquare,
		Cross = Plus,
		Diamond = FilledDiamond,
		Star = Asterik,
		Triangle = FilledTriangle,
		CirclePlus = 16


	};
}
