namespace PO.UI
{
	/// <summary>
	/// Quick slot ids. _0 is the basic attack, _0 to _5 also index the item quick slots,
	/// _1 to _4 hold the first skills, _10 to _13 the secondary (charge) skills, _20 the party
	/// skill and _22 to _25 the infinity tower skills of the four heroes. Each id is its number.
	/// </summary>
	public enum QuickslotID
	{
		None = -1,

		_0 = 0,
		_1 = 1,
		_2 = 2,
		_3 = 3,
		_4 = 4,
		_5 = 5,

		_10 = 10,
		_11 = 11,
		_12 = 12,
		_13 = 13,

		_20 = 20,

		_22 = 22,
		_23 = 23,
		_24 = 24,
		_25 = 25,
	}
}
