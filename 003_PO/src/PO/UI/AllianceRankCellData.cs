/*
 * Per-row data for a reusable alliance rank list, with an own-entry flag and ranker total.
 */
namespace PO.UI
{
    public class AllianceRankCellData : IReuseCellData
    {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public Shared.AllianceRankData AllianceRankData;

        public bool IsMyItem;

        public int TotalRanker;
    }
}
