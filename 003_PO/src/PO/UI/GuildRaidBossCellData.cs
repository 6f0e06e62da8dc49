namespace PO.UI
{
    /// <summary>
    /// 길드 레이드 보스 셀 데이터
    /// </summary>
    public class GuildRaidBossCellData : IReuseCellData
    {
        /// <summary>
        /// Position in the grid list, rewritten on every Refresh.
        /// </summary>
        public int Index { get; set; }
        public bool Selected { get; set; }


        /// <summary>
        /// 길드 레이드 보스 정보
        /// </summary>
        public GuildRaidBossInfo BossInfo { get; set; }
    }
}
