/*
 * Cell data for ranking reward rows: RankingBonusStatCellData holds a bonus reward table entry and
 * RankerBuffCellData a ranker buff entry, each flagged when it is the player's rank.
 */
using System;

namespace PO.UI
{
    public class RankingBonusStatCellData : IReuseCellData
    {
        public bool isMyRankdata;
        public PParam3.PParamData_One.Data_RankBonusReward rankbonusRewardData;
        public int Index { get; set; }
        public bool Selected { get; set; }
    }

    public class RankerBuffCellData : IReuseCellData
    {
        public bool isMyRankdata;
        public PParam3.PParamData_One.Data_RankerBuff rankbonusRewardData;
        public int Index { get; set; }
        public bool Selected { get; set; }
    }
}
