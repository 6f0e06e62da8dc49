/*
 * Carries one deathmatch rank record plus the Index and Selected values a reuse grid keeps per
 * cell.
 */
namespace PO.UI
{
    public class DeathmatchRankCellData : IReuseCellData
    {
        public Shared.DeathMatchRankData RankData = null;

        #region IReuseCellData멤버
        public int Index
        {
            get;
            set;
        }

        public bool Selected
        {
            get;
            set;
        }
        #endregion
    }
}
