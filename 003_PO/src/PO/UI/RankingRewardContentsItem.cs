/*
 * Shows one reused ranking reward row, built from either a rank bonus reward entry or a ranker
 * buff entry. UpdateData first hides the bonus stat widget and every stat slot so nothing from the
 * previous row remains. It then tries each cell data type with an as cast and uses the first one
 * that matches. Each path sets the rank display, the stat widgets and the rank text color. The
 * player's own row is drawn in a highlight color and other rows in white.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;

using PO.Logic;

namespace PO.UI
{
    public class RankingRewardContentsItem : UIReuseScrollViewCell
    {
        #region IN UNITY SETTINGS
#pragma warning disable 649
        //순위변경 Mark
        [SerializeField]
        private UISprite _rankIcon;
        [SerializeField]
        private UILabel _rankNum;
        [SerializeField]
        private BonusStatInfo _bonusStatInfo;
        [SerializeField]
        private List<StatInfoSlot> _statInfo;
#pragma warning restore
        #endregion

        /// <summary>
        /// Highest rank drawn as a numbered sprite; larger ranks are shown as text.
        /// </summary>
        private const int MIN_ICON_RANKING_NUM = 3;

        public override void UpdateData(IReuseCellData CellData)
        {
            _bonusStatInfo.gameObject.SetActive(false);

            foreach (StatInfoSlot target in _statInfo)
            {
                target.gameObject.SetActive(false);
            }

            // A cell of neither type is left with all stat widgets hidden.
            RankingBonusStatCellData rankdata = CellData as RankingBonusStatCellData;

            if (rankdata != null)
            {
                _SetRankNumber(rankdata.rankbonusRewardData);
                _SetStatInfo(rankdata.rankbonusRewardData, rankdata.isMyRankdata);
                _SetColor(rankdata.isMyRankdata);
                return;
            }


            RankerBuffCellData buffdata = CellData as RankerBuffCellData;
            
            if(buffdata != null)
            {
                _SetRankNumber(buffdata.rankbonusRewardData);
                _SetStatInfo(buffdata.rankbonusRewardData, buffdata.isMyRankdata);
                _SetColor(buffdata.isMyRankdata);
                return;
            }
        }

        private void _SetRankNumber(PParam3.PParamData_One.Data_RankBonusReward rankingBonusData) //보상계산방식
        {        
            // Rank-based entries cover the range MinValue to MaxValue. A range starting at 1 to 3
            // shows that start as a sprite, so MinValue 2 selects "icon_number_2". MinValue 4 with
            // MaxValue 10 shows the table text formatted with 4 and 10.
            if (rankingBonusData.RewardCalcMeans == (int)PParam3.PParamData_One.RewardCalcMeans.RCM_Rank)
            {
                if (rankingBonusData.MinValue <= MIN_ICON_RANKING_NUM)
                {
                    _rankIcon.gameObject.SetActive(true);
                    _rankIcon.spriteName = string.Format("icon_number_{0}", rankingBonusData.MinValue);
                    _rankNum.gameObject.SetActive(false);
                }
                else
                {
                    _rankIcon.gameObject.SetActive(false);
                    _rankNum.gameObject.SetActive(true);
                    _rankNum.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RANK_REWARD_RANKING_01, rankingBonusData.MinValue, rankingBonusData.MaxValue);
                }
            }
            else if(rankingBonusData.RewardCalcMeans == (int)PParam3.PParamData_One.RewardCalcMeans.RCM_Percentage)
            {
                // Percentage entries show only MaxValue through the table text; entries with any
                // other calculation means leave both rank widgets as they were.
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RANK_REWARD_RANKING_02, rankingBonusData.MaxValue);
            }
        }

        private void _SetRankNumber(PParam3.PParamData_One.Data_RankerBuff rankerBuffData) //보상계산방식
        {
            // A ranker buff names a single rank: 1 to 3 use the sprite, and larger ranks print the
            // number.
            if (rankerBuffData.Ranker_Number <= MIN_ICON_RANKING_NUM)
            {
                _rankIcon.gameObject.SetActive(true);
                _rankIcon.spriteName = string.Format("icon_number_{0}", rankerBuffData.Ranker_Number);
                _rankNum.gameObject.SetActive(false);
            }     
            else
            {
                _rankIcon.gameObject.SetActive(false);
                _rankNum.gameObject.SetActive(true);
                _rankNum.text = rankerBuffData.Ranker_Number.ToString();             
            }
        }

        private void _SetStatInfo(PParam3.PParamData_One.Data_RankBonusReward rankingBonusData, bool isMyRanking)
        {
            _bonusStatInfo.gameObject.SetActive(true);
            // Passes the bonus type together with the entry's Index.
            _bonusStatInfo.SetInfo(rankingBonusData.BattlePowerBonusType
                                , rankingBonusData.Index);
            _bonusStatInfo.SetApplyColor(isMyRanking);
        }

        /// <summary>
        /// Uses the first two stat slots, so _statInfo must hold at least two entries, and a buff
        /// type of 0 hides its slot. For a set buff type, the skill is looked up, then the effect
        /// named by its Effect_1_1. That effect's EffectParam_4 is cast to the stat id and its
        /// EffectParam_5 is passed as the value.
        /// </summary>
        private void _SetStatInfo(PParam3.PParamData_One.Data_RankerBuff rankerBuffData, bool isMyRanking)
        {
            //버프슬롯 
            if (this._statInfo[0] != null && rankerBuffData.BuffType01 != 0)
            {
                this._statInfo[0].gameObject.SetActive(true);

                PParam3.PParamData_One.Data_Skill data_Skill_1 = PParam.Instance.GetData_Skill(rankerBuffData.BuffType01);
                PParam3.PParamData_One.Data_SkillEffect data_SkillEffect1 = PParam.Instance.GetData_SkillEffect(data_Skill_1.Effect_1_1);

                this._statInfo[0].SetInfo((PParam3.PParamData_One._ID_StatInfo)data_SkillEffect1.EffectParam_4, data_SkillEffect1.EffectParam_5);

                // The own row's label gets the highlight color; other rows get white.
                if (!isMyRanking) _statInfo[0].SetLabelColor(Color.white);
                else _statInfo[0].SetLabelColor(Utility.hexToColor("41B98F"));
            }
            else if (this._statInfo[0] != null)
            {
                this._statInfo[0].gameObject.SetActive(false);
            }

            // The second slot follows the same rules using BuffType02.
            if (this._statInfo[1] != null && rankerBuffData.BuffType02 != 0)
            {
                this._statInfo[1].gameObject.SetActive(true);

                PParam3.PParamData_One.Data_Skill data_Skill_2 = PParam.Instance.GetData_Skill(rankerBuffData.BuffType02);
                PParam3.PParamData_One.Data_SkillEffect data_SkillEffect2 = PParam.Instance.GetData_SkillEffect(data_Skill_2.Effect_1_1);

                this._statInfo[1].SetInfo((PParam3.PParamData_One._ID_StatInfo)data_SkillEffect2.EffectParam_4, data_SkillEffect2.EffectParam_5);

                if (!isMyRanking) _statInfo[1].SetLabelColor(Color.white);
                else _statInfo[1].SetLabelColor(Utility.hexToColor("41B98F"));
            }
            else if (this._statInfo[1] != null)
            {
                this._statInfo[1].gameObject.SetActive(false);
            }
        }

        private void _SetColor(bool isMyRanking)
        {
            // Color changes only when the label holds text; in the sprite case the label is hidden
            // anyway.
            if (_rankNum.text != string.Empty) { 
                if (!isMyRanking) _rankNum.color = Color.white;
                else _rankNum.color = Utility.hexToColor("41B98F");
            }
        }
    }
}
