/*
 * Fills one row of the scrollable end-of-battle ranking list from a GreatBattle_Board_Rank record.
 * The reuse grid hands a cell data object to UpdateData, which accepts only a
 * HeadBattleReuseItemCellData and stores its record in _boardRankData. SetData then writes the
 * rank, class icon, name, the two kill/assist pairs and a computed total into the labels.
 */
using UnityEngine;
using Shared;
using System.Globalization;

namespace PO.UI
{
	public class HeadBattle_Result_RankItem : UIReuseScrollViewCell
	{
		[SerializeField] UILabel _labelRank;
        [SerializeField] UISprite _imgIcon;
        [SerializeField] UILabel _labelNincName;
        [SerializeField] UILabel _labelKillPoint;
        [SerializeField] UILabel _labelHelpPoint;
        [SerializeField] UILabel _labelTotalPoint;

        GreatBattle_Board_Rank _boardRankData;

        /// <summary>
        /// Reads only _boardRankData, so UpdateData must assign it before this runs.
        /// </summary>
        public void SetData()
        {
            System.Globalization.CultureInfo culture = Utility.GetCultureInfo();

            _labelRank.text = _boardRankData.Rank.ToString();
            _imgIcon.spriteName = Utility.GetHeroClassIconNameByHeroID((PParam3.PParamData_One._ID_Hero)_boardRankData.HeroPParamID);
            _labelNincName.text = _boardRankData.HeroName;
            // Each count is formatted on its own with N0 under the shared culture, so 1234 kills
            // and 5 assists show as "1,234/5" in a culture that groups digits with commas.
            _labelKillPoint.text = string.Format("{0}/{1}", string.Format(culture, "{0:N0}", _boardRankData.Point.PlayerKill), string.Format(culture, "{0:N0}", _boardRankData.Point.PlayerAssist));
            _labelHelpPoint.text = string.Format("{0}/{1}", string.Format(culture, "{0:N0}", _boardRankData.Point.NpcKill), string.Format(culture, "{0:N0}", _boardRankData.Point.NpcAssist));

            // Total is each count times its fixed SharedConstants weight, plus boss damage scaled
            // by Constants.DIVIDE_VALUE and floored. Adding the float damage term makes the whole
            // sum a float before N0 formatting.
            int fKillScore = _boardRankData.Point.PlayerKill * SharedConstants.RVR_GREATBATTLE_TALION_KILL_POINT;
            int fAssistScore = _boardRankData.Point.PlayerAssist * SharedConstants.RVR_GREATBATTLE_TALION_ASSIST_POINT;
            int fNpcKillScore = _boardRankData.Point.NpcKill * SharedConstants.RVR_GREATBATTLE_ELITE_KILL_POINT;
            int fNpcAssistScore = _boardRankData.Point.NpcAssist * SharedConstants.RVR_GREATBATTLE_ELITE_ASSIST_POINT;
            float _daemageScore = _boardRankData.Point.BossDamage * Constants.DIVIDE_VALUE;
            _daemageScore = Mathf.Floor(_daemageScore);

            _labelTotalPoint.text = string.Format(culture, "{0:N0}", (fKillScore + fAssistScore + fNpcKillScore + fNpcAssistScore + _daemageScore));

            // When the row belongs to the account's current unit, the name is wrapped in an NGUI
            // color tag. This runs after the plain name is set, so the tag wraps that text.
            if (Account.Instance.CurrentUnitIdx == _boardRankData.UnitIDX)
            {
                _labelNincName.text = string.Format("[32b0d9]{0}[-]", _labelNincName.text);
            }

        }

        public override void UpdateData(IReuseCellData slotData)
        {
            // A null or different cell data type leaves the row showing whatever it last
            // displayed.
            HeadBattleReuseItemCellData info = slotData as HeadBattleReuseItemCellData;
            if (null != info)
            {
                _boardRankData = info.BoardRankData;
                SetData();
            }
        }
    }
}
