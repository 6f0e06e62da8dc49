/*
 * Fills the hero record tab with two rank lists split by team. SetRankList empties both reuse
 * grids and wraps each GreatBattle_Board_Rank in a HeadBattleReuseItemCellData. It sends records
 * with TeamCode _A to the my-team grid and every other team code to the other grid. It then
 * refreshes both grids so their HeadBattle_Result_RankItem cells render the records.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;

namespace PO.UI
{
    public class WigHeadBattle_Result_HeroRecordTab : Widget
    {
        [SerializeField] private UIReuseGrid _gridMyTeam;
        [SerializeField] private UIReuseGrid _gridOtherTeam;
        [SerializeField] UISprite _spriteMyTeamVictory;
        [SerializeField] UISprite _spriteOtherTeamVictory;

        public WigHeadBattle_Result_HeroRecordTab() : base(PO.UpdateType.None) { }

        /// <summary>
        /// The first sprite goes to the my-team image and the second to the other-team image.
        /// </summary>
        public void SetGameClearTypeImage(string spriteName_A, string spriteName_B)
        {
            _spriteMyTeamVictory.spriteName = spriteName_A;
            _spriteOtherTeamVictory.spriteName = spriteName_B;
        }
        
        /// <summary>
        /// Each grid gets its own zero-based index. With ranks ordered A, B, A, the first grid's
        /// cells get indices 0 and 1 and the second grid's cell gets 0, and input order is kept
        /// within each team.
        /// </summary>
        public void SetRankList(List<GreatBattle_Board_Rank> ranks)
        {
            _gridMyTeam.InitData(null);
            _gridMyTeam.ClearItem();

            _gridOtherTeam.InitData(null);
            _gridOtherTeam.ClearItem();
            
            var enumerator = ranks.GetEnumerator();

            int indexA = 0;
            int indexB = 0;

            while(enumerator.MoveNext() != false)
            {
                HeadBattleReuseItemCellData info = new HeadBattleReuseItemCellData();
                info.BoardRankData = enumerator.Current;
                
                if(enumerator.Current.TeamCode == TeamCode._A)
                {
                    info.Index = indexA;
                    indexA++;

                    _gridMyTeam.AddItem(info);
                }
                else
                {
                    info.Index = indexB;
                    indexB++;

                    _gridOtherTeam.AddItem(info);
                }
            }

            // The refresh runs once, after all items are added, so each grid updates its cells in
            // a single pass.
            _gridMyTeam.UpdateAllCellData();
            _gridOtherTeam.UpdateAllCellData();
        }
    }
}
