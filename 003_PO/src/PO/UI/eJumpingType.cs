namespace PO.UI
{
	/// <summary>
	/// The JumpingType column of the Jumping_ tables; the jumping window reads the rows of ETC.
	/// </summary>
	public enum eJumpingType
	{
		NONE = 0,
		ETC = 1,
	}
}
