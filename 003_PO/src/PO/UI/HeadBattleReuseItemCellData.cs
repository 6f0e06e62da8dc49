
/*
 * Holds the state of one reusable list cell: its index, a selection flag, and the great-battle
 * board rank record it shows.
 */
namespace PO.UI
{
    public class HeadBattleReuseItemCellData : IReuseCellData
    {
        private int index;
        public int Index { get { return index; } set { this.index = value; } }
        public bool Selected { get; set; }
        
        public Shared.GreatBattle_Board_Rank BoardRankData { get; set; }
    }
}
