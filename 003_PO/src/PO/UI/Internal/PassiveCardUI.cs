namespace PO.UI.Internal
{
	/// <summary>
	/// Values the passive card screens share. A card has two sides: direction 1 is the front,
	/// the Active side that a card row is built from, and direction 2 is its back.
	/// </summary>
	public static class PassiveCardUI
	{
		public enum CardDirection
		{
			Active = 1,
		}
	}
}
