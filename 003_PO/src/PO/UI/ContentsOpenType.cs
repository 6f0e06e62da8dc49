namespace PO.UI
{
	/// <summary>
	/// The ContentsOpenType column of a dungeon row: what opens the dungeon besides level and
	/// quests. With no condition (0) it is always open; ContentsOpenParam holds the rank to reach
	/// for COT_ClearRank.
	/// </summary>
	public enum ContentsOpenType
	{
		COT_None = 0,
		COT_ClearRank,
		COT_GuildLevel,
		COT_Event,
	}
}
