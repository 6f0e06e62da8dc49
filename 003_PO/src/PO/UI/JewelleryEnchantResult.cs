namespace PO.UI
{
	/// <summary>
	/// One result byte of a jewel enchant answer: 0 is a success (the level goes up one), then a
	/// failure and a failure that destroys the jewel.
	/// </summary>
	public enum JewelleryEnchantResult : byte
	{
		Success = 0,
		Failure = 1,
		FailureAndDeath = 2,
	}
}
