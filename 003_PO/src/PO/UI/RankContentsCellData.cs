/*
 * Carries one hero ranking row for RankContentsItem: either a ViewRankData or a guild war MVP
 * entry, with its rank type and own-row flag.
 */
using Shared;

namespace PO.UI
{
    public class RankContentsCellData : IReuseCellData
    {
        public ViewRankData ViewRankData;
        public bool IsMyItem = false;
        public int RankTypeKey = 0;
        public WarMvpData guildWarPointMvpRankData = null;
        public IntPair myGuildWarPointMvpRankingValue = null;
        public int Index { get; set; }
        public bool Selected { get; set; }
    }
}
