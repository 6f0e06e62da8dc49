using System;

namespace PO.UI
{
    /// <summary>
    /// 길드 또는 개인(MVP) 보상 리스트 셀 표시용 데이터
    /// </summary>
    public class GuildWarPointRankRewardItemCellData : IReuseCellData
    {
        /// <summary>
        /// IsGuildRankData chooses between a guild reward row and a personal row. For personal
        /// rows, an MvpRank of 0 means a normal reward and 1 or more means an MVP reward, which
        /// uses MvpRankRewardID.
        /// </summary>
        public int Index { get; set; }
        public bool Selected { get; set; }

        /// <summary>
        /// true = 길드 표시 / false = 개인(MVP) 표시
        /// </summary>
        public bool IsGuildRankData;

        /// <summary>
        /// 개인 또는 길드 표시 순위 Min
        /// </summary>
        public int RankMin;

        /// <summary>
        /// 개인 또는 길드 표시 순위 Max
        /// </summary>
        public int RankMax;

        /// <summary>
        /// 길드 또는 개인 표시용 보상 ID
        /// </summary>
        public int RewardID;

        /// <summary>
        /// 개인 보상 항목의 경우
        /// 0 이면 일반 보상
        /// 1 이상이면 MVP 보상(MVP 개인순위)
        /// </summary>
        public int MvpRank;

        /// <summary>
        /// 개인 보상 항목의 경우
        /// MVP 항목에 대한 보상 ID
        /// </summary>
        public int MvpRankRewardID;

        /// <summary>
        /// 범위 텍스트
        /// </summary>
        public string MvpTypeText;
    }
}
