/*
 * Fills one deathmatch ranking row from a DeathmatchRankCellData: rank badge or number, alliance
 * and class icons, hero portrait, level, name, win rate and league points. UpdateData stores the
 * cell data, draws it through SetRankData and fires the static LastRankItemUpdateCallback when the
 * row is the last one in the account's rank list. The current hero's own row gets an orange text
 * colour and a different frame. Clicking the hero menu button opens the other hero's menu for any
 * row except one's own.
 */
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
    public class DeathmatchRankItem : UIReuseScrollViewCell
    {
        [SerializeField] private UISprite _frame = null;
        [SerializeField] private UISprite RankIcon = null;
        [SerializeField] private UILabel RankNumber = null;
        [SerializeField] private UITexture UnionIcon = null;
        [SerializeField] private UITexture ClassRankIcon = null;
        [SerializeField] private UITexture HeroPortrait = null;
        [SerializeField] private UILabel HeroLevel = null;
        [SerializeField] private UILabel HeroName = null;
        [SerializeField] private UILabel WinRate = null;
        [SerializeField] private UILabel LeaguePoint = null;
        [SerializeField] private GameObject Btn_HeroMenu = null;

        protected DeathmatchRankCellData _rankCellData = null;

        /// <summary>
        /// Must be assigned before a last row is drawn, since UpdateData invokes it without a null
        /// check.
        /// </summary>
        public static System.Action LastRankItemUpdateCallback = null;

        private void Awake()
        {
            ButtonHandler.Click(Btn_HeroMenu, e =>
            {
                _onClick();
            });
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            var cellData = CellData as DeathmatchRankCellData;
            if (cellData == null)
                return;

            _rankCellData = cellData;
            SetRankData(_rankCellData.RankData);

            // With 20 ranks in RankContainer, the row with Index 19 satisfies 19 + 1 >= 20 and
            // fires the callback.
            if (cellData.Index + 1 >= (Singleton<Account>.Instance.RankContainer.GetRankListCount()))
                LastRankItemUpdateCallback();
        }

        public void SetRankData(Shared.DeathMatchRankData rankData)
        {
            int rank = rankData.Rank;
            // Ranks of 3 or less use the sprite icon_number_{rank}, for example icon_number_2,
            // while higher ranks show the number as text.
            if (rank <= 3)
            {
                RankIcon.enabled = true;
                RankNumber.enabled = false;

                RankIcon.spriteName = string.Format("icon_number_{0}", rank);
            }
            else
            {
                RankIcon.enabled = false;
                RankNumber.enabled = true;
                RankNumber.text = string.Format("{0}", rank);
            }
            
            if (rankData.AllianceType == (int)AllianceType.Arkand)
            {
                UnionIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_2");
            }
            else
            {
                UnionIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_2");
            }

            var classInfo = PParam.Instance.GetData_AllianceClasses(rankData.ClassesPParamID);
            // When no class data matches, the texture is left as it was, which on a reused cell is
            // the previous row's icon.
            if (classInfo != null)
            {
                ClassRankIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(classInfo.IconName);
            }

            string portraitIconName = Logic.Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)rankData.HeroDisplayData.HeroPParamID, rankData.HeroDisplayData.SecondClassID);
            HeroPortrait.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(portraitIconName);

            var color = Color.white;
           var frameSpriteName = "window_12";

            // Colour and frame are reassigned on every call, so a reused cell does not keep the
            // highlight from an earlier row.
            if(rankData.HeroDisplayData.HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX)
            {
                color = Utility.hexToColor("FF8A00");
                frameSpriteName = "window_21";
            }

            _frame.spriteName = frameSpriteName;

            HeroLevel.text = rankData.HeroDisplayData.HeroLevel.ToString();
            HeroName.text = rankData.HeroDisplayData.HeroName;
            HeroName.color = color;

            // Seven wins out of 7 + 2 + 1 = 10 games give the ratio 0.7, which is then scaled by
            // DIVIDE_VALUE_HUNDRED_INT. Zero wins or zero games leave 0, and zero games prints a
            // dash instead.
            float winRate = 0.0f;
            int gameCount = rankData.Win + rankData.Lose + rankData.Draw;
            if (rankData.Win != 0 && gameCount != 0)
                winRate = ((float)rankData.Win / gameCount) * Constants.DIVIDE_VALUE_HUNDRED_INT;

            WinRate.text = (gameCount == 0) ? "-" : string.Format("{0:F2}%", winRate);
            WinRate.color = color;


            int leaguePoint = PO.Logic.Deathmatch.CalcRankPoint(rankData.Win, rankData.Lose, rankData.Draw, rankData.Point);
            string pointWord = StringTable.GetString(PParamData_One._ID_TextTable.T_DEATHMATCH_LEAGUEINFO_POINT);
            LeaguePoint.text = string.Format("{0} {1}", leaguePoint, pointWord);
            LeaguePoint.color = color;
        }
        
        private void _onClick()
        {
            // Clicking one's own row does nothing.
            if (Singleton<Account>.Instance.CurrentHeroData.HIDX == _rankCellData.RankData.HeroDisplayData.HIDX)
                return;

            Logic.RefreshUI.OtherHeroMenu(_rankCellData.RankData.HeroDisplayData.HIDX, _rankCellData.RankData.HeroDisplayData.HeroName, OtherHeroMenu.Pivot.Center);
        }
    }
}
