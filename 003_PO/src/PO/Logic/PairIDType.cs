namespace PO.Logic
{
	/// <summary>
	/// The event dungeons' Data_DungeonInfo.Type: ArkandElite is entered alone, CollaboEliteDungeon through group matching.
	/// </summary>
	public enum PairIDType
	{
		ArkandElite = 1,
		CollaboEliteDungeon = 2,
	}
}
