/*
 * Shows one row of the challenge tower ranking in a reusable scroll list: a rank mark, the hero's
 * portrait, level and name, the points, and an alliance icon. UpdateData fills every widget from
 * the row's TOCRankData and keeps the hero index and the own-row flag in fields. The portrait
 * click handler registered in Start reads those fields when it is clicked, so it acts on whichever
 * row this cell shows at that moment.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    public class ChallengeTowerRankItem : UIReuseScrollViewCell
    {
        [SerializeField]
        private UISprite _rankIcon = null;
        [SerializeField]
        private UILabel _rankNum = null;
        [SerializeField]
        private UITexture _heroTypeIcon = null;
        [SerializeField]
        private UILabel _heroLevel = null;
        [SerializeField]
        private UILabel _nickName = null;
        [SerializeField]
        private UILabel _point = null;
        [SerializeField]
        private UITexture _allyTypeIcon = null;

        /// <summary>
        /// Hero index of the row currently shown; the portrait click sends it with
        /// RequestOtherHeroInfo.
        /// </summary>
        long _heroIdx = 0L;
        /// <summary>
        /// Set from the cell data; when true, a portrait click does nothing.
        /// </summary>
        bool _isMyItem = false;

        protected override void Start()
        {
            base.Start();

            // The handler is registered once, but the cell is reused for many rows, so it reads
            // _heroIdx and _isMyItem at click time instead of capturing them.
            ButtonHandler.Click(_heroTypeIcon.gameObject, (ButtonHandler e) =>
            {
                if (_isMyItem == false)
                {
                    Logic.Heroes.RequestOtherHeroInfo(_heroIdx);
                }
            });
        }

        // 타워 도전 순위
        public override void UpdateData(IReuseCellData CellData)
        {
            ChallengeTowerRankCellData data = CellData as ChallengeTowerRankCellData;

            var rankData = data.DungeonRankData;
            _heroIdx = rankData.HeroDisplayData.HIDX;
            _isMyItem = data.IsMyItem;

            // A row with zero points is given rank 0 on rankData itself, so _SetRankingMark shows
            // "-" instead of a position.
            if (rankData.Point == 0)
            {
                rankData.Rank = 0;
            }

            // 랭킹 표시
            _SetRankingMark(rankData);

            // 용병 정보
            _SetHeroInfo(rankData);

            // N0 gives group separators from the culture that Utility.GetCultureInfo returns, with
            // no decimals.
            _point.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", rankData.Point);

            // Only alliance types 1 and 2 have icons; any other value leaves the texture as it
            // was.
            if (rankData.AllianceType == 1)
            {
                _allyTypeIcon.mainTexture = ResourceManager.Instance.GetIcon("ETC/Item_arkend_2");
            }
            else if (rankData.AllianceType == 2)
            {
                _allyTypeIcon.mainTexture = ResourceManager.Instance.GetIcon("ETC/Item_belzabub_2");
            }
        }

        /// <summary>
        /// Rank 0 shows "-" in the label, ranks up to 3 use a sprite (rank 2 gives
        /// "icon_number_2"), and any higher rank is shown as plain text in the label.
        /// </summary>
        void _SetRankingMark(Shared.TOCRankData rankData)
        {
            if (rankData.Rank == 0)
            {
                _rankIcon.enabled = false;
                _rankNum.enabled = true;
                _rankNum.text = "-";
            }
            else if (rankData.Rank <= 3)
            {
                _rankIcon.enabled = true;
                _rankIcon.spriteName = string.Format("icon_number_{0}", rankData.Rank);
                _rankNum.enabled = false;
            }
            else
            {
                _rankIcon.enabled = false;
                _rankNum.enabled = true;
                _rankNum.text = string.Format("{0}", rankData.Rank);
            }
        }

        void _SetHeroInfo(Shared.TOCRankData rankData)
        {
            string icon_name = Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)rankData.HeroDisplayData.HeroPParamID ,rankData.HeroDisplayData.SecondClassID);
            // If no portrait name is found, the portrait is hidden, while level and name are still
            // filled in.
            if (string.IsNullOrEmpty(icon_name))
            {
                _heroTypeIcon.enabled = false;
            }
            else
            {
                _heroTypeIcon.enabled = true;
                _heroTypeIcon.mainTexture = ResourceManager.Instance.GetIcon(icon_name);
            }
            _heroLevel.text = string.Format("{0}", rankData.HeroDisplayData.HeroLevel);
            _nickName.text = rankData.HeroDisplayData.HeroName;
        }
    }
}
