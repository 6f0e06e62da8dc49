using Shared;

namespace PO.UI
{
	/// <summary>
	/// Row model of a guild ranking cell. A row holds one kind of ranking data (occupy, battle
	/// power or war point); the own-guild row holds the rank and score pair instead.
	/// </summary>
	public class GuildContentsCellData : IReuseCellData
	{
		public GuildOccupyRankData guildRankData;
		public GuildRankData guildCpRankData;
		public GuildWarRankData guildWarPointRankData;

		public bool IsMyGuild;
		// First is the rank, Second the score.
		public IntPair myGuildValue;
	}
}
