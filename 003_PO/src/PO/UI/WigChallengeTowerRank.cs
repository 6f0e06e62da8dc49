/*
 * Fills the challenge tower ranking tab with a pinned row for the current hero and a scrolling
 * list of ranked entries. The pinned row starts from the hero's last rank and points, taken from
 * the my-rank data. If the hero's HIDX appears in the ranking list, that list entry's rank and
 * points replace the starting values. The scrolling list is rebuilt only when the ranking list has
 * entries; otherwise the no-ranking object is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using static PParam;

namespace PO.UI
{
    public class WigChallengeTowerRank : Widget
    {
        [SerializeField] UIReuseGrid _reuseGrid  = null;
        [SerializeField] GameObject  _prefabRankItem = null;
        [SerializeField] ChallengeTowerRankItem _myRankItem = null;
        [SerializeField] GameObject  _noRankList         = null;
        public WigChallengeTowerRank()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _reuseGrid.m_ScrollViewPrefab = _prefabRankItem;
        }

        public void Refresh(Shared.TOCData myRankData, List<Shared.TOCRankData> rankList)
        {
            Shared.TOCRankData myRankItem = new Shared.TOCRankData();
            myRankItem.Rank = myRankData.LastRank;
            myRankItem.Point = myRankData.LastPoint;
            myRankItem.AllianceType = (byte)Singleton<Account>.Instance.CurrentAlliance;
            // Hero identity and display data come from the account's current hero, not from the
            // rank data.
            myRankItem.HeroDisplayData = new Shared.HeroDisplayData() { HIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX, HeroPParamID = (int)Singleton<Account>.Instance.CurrentHeroID, HeroLevel = Singleton<Account>.Instance.CurrentHeroData.Level, HeroName = Singleton<Account>.Instance.CurrentHeroData.HeroName, SecondClassID = Singleton<Account>.Instance.CurrentHeroData.SecondClassID };
            // Matches on HIDX, so the current hero's own list entry, when present, overrides the
            // last-rank values.
            Shared.TOCRankData findRankData = rankList.Find(v => v.HeroDisplayData.HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX);
            if (findRankData != null)
            {
                myRankItem.Rank = findRankData.Rank;
                myRankItem.Point = findRankData.Point;
            }

            // 자신의 랭킹 정보
            var myCellData = new ChallengeTowerRankCellData();
            // -1 keeps the pinned row's index apart from the grid cells, whose indexes are rank
            // numbers.
            myCellData.Index = -1;
            myCellData.DungeonRankData = myRankItem;
            myCellData.IsMyItem = true;

            _myRankItem.UpdateData(myCellData);

            if (rankList.Count > 0)
            {
                _reuseGrid.RemoveCellAll();
                _reuseGrid.InitData(null);
                _reuseGrid.ClearItem();

                for (int i = 0; i < rankList.Count; ++i)
                {
                    ChallengeTowerRankCellData cellData = new ChallengeTowerRankCellData();

                    Shared.TOCRankData data = rankList[i];

                    // The cell index is the entry's rank value, not its position in the list.
                    cellData.Index = data.Rank;
                    cellData.DungeonRankData = data;
                    // Flags the current hero's own row inside the list as well as in the pinned
                    // row.
                    cellData.IsMyItem = (data.HeroDisplayData.HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX);
                    _reuseGrid.AddItem(cellData);
                }

                _reuseGrid.UpdateAllCellData();
                _noRankList.SetActive(false);
            }
            else
            {
                _noRankList.SetActive(true);
            }
        }
    } 
}
